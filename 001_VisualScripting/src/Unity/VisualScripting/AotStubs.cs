/*
 * Declares parameterless static methods, each marked Preserve, that apply one UnityEngine.Object
 * operator (equality, inequality or the implicit conversion to bool) to default-valued operands.
 * Each method then builds a StaticFunctionInvoker closed over the matching operand and result
 * types and calls two of its Invoke overloads. The methods share no state and need no call order,
 * and every operand is null because it comes from default. Their value lies in what they
 * reference: the operators, the closed generic invoker types and the Invoke overloads appear in
 * compiled code, where an ahead-of-time build can include them. Only three method shapes recur,
 * differing by name.
 */
namespace Unity.VisualScripting
{
	using System;
	using UnityEngine;
	using UnityEngine.Events;
	using UnityEngine.Serialization;
	using Unity.VisualScripting.FullSerializer;

	namespace Generated.Aot
	{
		using UnityEngine.EventSystems;
		using UnityEngine.InputSystem;
		using UnityEngine.Localization.Events;
		using UnityEngine.Rendering;
		using UnityEngine.Scripting;
		using UnityEngine.UI;
		using Object = UnityEngine.Object;

		public partial class AotStubs
		{
			/// <summary>
			/// Preserve keeps this method through managed code stripping, so the operator and the
			/// generic invoker it references remain in the player build.
			/// </summary>
			[UnityEngine.Scripting.Preserve]
			public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_EventSystems_EventTrigger_TriggerEvent_op_Equality()
			{
				// Both locals are class-typed, so default makes them null; no scene object is
				// needed and the outcome is the same on every call.
				UnityEngine.Object prev = default;
				UnityEngine.Object next = default;
				// UnityEngine.Object overloads ==, and two null operands compare equal, so this
				// evaluates to true.
				bool __input0 = (prev == next);
				// The type arguments read left to right as the two operand types and then the
				// result type, mirroring an (Object, Object) to bool operator.
				var invoker = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
				// Passes the operands in the same order as the expression above; if the first two
				// type arguments change, these arguments must change with them.
				invoker.Invoke(null, prev, next);
				// The call with only the leading argument resolves to a second Invoke overload, so
				// that overload of the closed type is referenced as well.
				invoker.Invoke(null);
			}

			/// <summary>
			/// Same shape as the equality stub above, but the expression uses != so the inequality
			/// operator is the member referenced.
			/// </summary>
			[UnityEngine.Scripting.Preserve]
			public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_EventSystems_EventTrigger_TriggerEvent_op_Inequality()
			{
				UnityEngine.Object prev = default;
				UnityEngine.Object next = default;
				// With both operands null, Unity's != returns false, the inverse of the equality
				// result.
				bool __input0 = (prev != next);
				// The closed type matches the equality stub's; each method builds its own
				// instance, so removing one method does not drop the reference held by another.
				var invoker = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
				invoker.Invoke(null, prev, next);
				invoker.Invoke(null);
			}

			/// <summary>
			/// A single operand here exercises UnityEngine.Object's implicit conversion to bool
			/// instead of a comparison.
			/// </summary>
			[UnityEngine.Scripting.Preserve]
			public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_Events_UnityEvent_op_Implicit()
			{
				UnityEngine.Object exists = default;
				// The conversion reports false for a null Object, so this assignment yields false.
				bool __input0 = exists;
				// Only two type arguments: one operand and the bool result, the shape of a
				// one-parameter conversion.
				var invoker = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, bool>(null);
				// One operand follows the leading null, matching the single operand type in the
				// invoker's type arguments.
				invoker.Invoke(null, exists);
				invoker.Invoke(null);
			}

			/// <summary>
			/// The name mentions UnityEvent, but the operands are typed UnityEngine.Object, so the
			/// operator used is Object's own equality.
			/// </summary>
			[UnityEngine.Scripting.Preserve]
			public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_Events_UnityEvent_op_Equality()
			{
				UnityEngine.Object prev = default;
				UnityEngine.Object next = default;
				// Evaluates to true because both sides are null.
				bool __input0 = (prev == next);
				var invoker = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
				invoker.Invoke(null, prev, next);
				invoker.Invoke(null);
			}

			/// <summary>
			/// Inequality counterpart for the same named type; the body is unchanged apart from the
			/// operator.
			/// </summary>
			[UnityEngine.Scripting.Preserve]
			public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_Events_UnityEvent_op_Inequality()
			{
				UnityEngine.Object prev = default;
				UnityEngine.Object next = default;
				bool __input0 = (prev != next);
				// Both Invoke calls below go through the same instance, so one construction serves
				// both references.
				var invoker = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
				invoker.Invoke(null, prev, next);
				invoker.Invoke(null);
			}

			/// <summary>
			/// Conversion stub for the UnityEventBase name; the operand is still
			/// UnityEngine.Object.
			/// </summary>
			[UnityEngine.Scripting.Preserve]
			public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_Events_UnityEventBase_op_Implicit()
			{
				UnityEngine.Object exists = default;
				// Yields false for the null operand, as in every conversion stub here.
				bool __input0 = exists;
				var invoker = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, bool>(null);
				invoker.Invoke(null, exists);
				invoker.Invoke(null);
			}

			/// <summary>
			/// Equality stub; the instantiation &lt;Object, Object, bool&gt; is the same one used
			/// by every comparison stub.
			/// </summary>
			[UnityEngine.Scripting.Preserve]
			public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_Events_UnityEventBase_op_Equality()
			{
				UnityEngine.Object prev = default;
				UnityEngine.Object next = default;
				// Evaluates to true: Unity's equality treats two nulls as equal.
				bool __input0 = (prev == next);
				var invoker = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
				invoker.Invoke(null, prev, next);
				invoker.Invoke(null);
			}

			/// <summary>
			/// Inequality stub for UnityEventBase; the operands and invoker match the equality stub
			/// above.
			/// </summary>
			[UnityEngine.Scripting.Preserve]
			public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_Events_UnityEventBase_op_Inequality()
			{
				UnityEngine.Object prev = default;
				UnityEngine.Object next = default;
				// Evaluates to false because both operands are null.
				bool __input0 = (prev != next);
				var invoker = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
				invoker.Invoke(null, prev, next);
				invoker.Invoke(null);
			}

			/// <summary>
			/// The InputSystem name aside, this conversion stub references the same Object operator
			/// and &lt;Object, bool&gt; invoker as the others.
			/// </summary>
			[UnityEngine.Scripting.Preserve]
			public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_InputSystem_InputAction_op_Implicit()
			{
				UnityEngine.Object exists = default;
				bool __input0 = exists;
				// The constructor receives null for its only argument here and in every stub.
				var invoker = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, bool>(null);
				invoker.Invoke(null, exists);
				invoker.Invoke(null);
			}

			/// <summary>
			/// Equality stub named for InputAction; operands and invoker are UnityEngine.Object
			/// based.
			/// </summary>
			[UnityEngine.Scripting.Preserve]
			public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_InputSystem_InputAction_op_Equality()
			{
				UnityEngine.Object prev = default;
				UnityEngine.Object next = default;
				bool __input0 = (prev == next);
				// A new instance per method keeps each stub independent of the others.
				var invoker = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
				invoker.Invoke(null, prev, next);
				invoker.Invoke(null);
			}

			/// <summary>
			/// Inequality stub; the result is false for the two null operands.
			/// </summary>
			[UnityEngine.Scripting.Preserve]
			public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_InputSystem_InputAction_op_Inequality()
			{
				UnityEngine.Object prev = default;
				UnityEngine.Object next = default;
				bool __input0 = (prev != next);
				// Same three-type instantiation as the equality stub, with the same argument
				// order.
				var invoker = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
				invoker.Invoke(null, prev, next);
				invoker.Invoke(null);
			}

			/// <summary>
			/// Conversion stub named for InputActionMap; the null operand converts to false.
			/// </summary>
			[UnityEngine.Scripting.Preserve]
			public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_InputSystem_InputActionMap_op_Implicit()
			{
				UnityEngine.Object exists = default;
				bool __input0 = exists;
				// Keep the invoker's type arguments equal to the operand types passed to Invoke
				// below: one Object operand, one bool result.
				var invoker = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, bool>(null);
				invoker.Invoke(null, exists);
				invoker.Invoke(null);
			}

			/// <summary>
			/// Equality stub for InputActionMap; evaluates to true on the null operands.
			/// </summary>
			[UnityEngine.Scripting.Preserve]
			public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_InputSystem_InputActionMap_op_Equality()
			{
				UnityEngine.Object prev = default;
				UnityEngine.Object next = default;
				// The comparison itself references the operator member directly, separately from
				// the invoker.
				bool __input0 = (prev == next);
				var invoker = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
				invoker.Invoke(null, prev, next);
				invoker.Invoke(null);
			}

			/// <summary>
			/// Inequality stub for InputActionMap; evaluates to false.
			/// </summary>
			[UnityEngine.Scripting.Preserve]
			public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_InputSystem_InputActionMap_op_Inequality()
			{
				UnityEngine.Object prev = default;
				UnityEngine.Object next = default;
				bool __input0 = (prev != next);
				// The two-operand invoker here matches the comparison's two Object operands.
				var invoker = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
				invoker.Invoke(null, prev, next);
				invoker.Invoke(null);
			}

			/// <summary>
			/// Conversion stub named for InputActionProperty; the operand type is still
			/// UnityEngine.Object.
			/// </summary>
			[UnityEngine.Scripting.Preserve]
			public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_InputSystem_InputActionProperty_op_Implicit()
			{
				UnityEngine.Object exists = default;
				// Null converts to false.
				bool __input0 = exists;
				var invoker = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, bool>(null);
				invoker.Invoke(null, exists);
				invoker.Invoke(null);
			}

			/// <summary>
			/// Equality stub for InputActionProperty; two nulls compare equal.
			/// </summary>
			[UnityEngine.Scripting.Preserve]
			public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_InputSystem_InputActionProperty_op_Equality()
			{
				UnityEngine.Object prev = default;
				UnityEngine.Object next = default;
				bool __input0 = (prev == next);
				// Operand types first, result type last, as in every comparison stub.
				var invoker = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
				invoker.Invoke(null, prev, next);
				invoker.Invoke(null);
			}

			/// <summary>
			/// Inequality stub for InputActionProperty; the expression yields false.
			/// </summary>
			[UnityEngine.Scripting.Preserve]
			public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_InputSystem_InputActionProperty_op_Inequality()
			{
				UnityEngine.Object prev = default;
				UnityEngine.Object next = default;
				bool __input0 = (prev != next);
				var invoker = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
				invoker.Invoke(null, prev, next);
				invoker.Invoke(null);
			}

			/// <summary>
			/// Conversion stub named for the PlayerJoinedEvent type; its body matches every other
			/// conversion stub.
			/// </summary>
			[UnityEngine.Scripting.Preserve]
			public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_InputSystem_PlayerInputManager_PlayerJoinedEvent_op_Implicit()
			{
				UnityEngine.Object exists = default;
				// False, since the default operand is null.
				bool __input0 = exists;
				var invoker = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, bool>(null);
				invoker.Invoke(null, exists);
				invoker.Invoke(null);
			}

			/// <summary>
			/// Equality stub for PlayerJoinedEvent; the expression gives true.
			/// </summary>
			[UnityEngine.Scripting.Preserve]
			public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_InputSystem_PlayerInputManager_PlayerJoinedEvent_op_Equality()
			{
				UnityEngine.Object prev = default;
				UnityEngine.Object next = default;
				bool __input0 = (prev == next);
				// The leading null of the first Invoke call is followed by prev and next in the
				// operator's operand order.
				var invoker = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
				invoker.Invoke(null, prev, next);
				invoker.Invoke(null);
			}

			/// <summary>
			/// Inequality stub for PlayerJoinedEvent; the expression gives false.
			/// </summary>
			[UnityEngine.Scripting.Preserve]
			public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_InputSystem_PlayerInputManager_PlayerJoinedEvent_op_Inequality()
			{
				UnityEngine.Object prev = default;
				UnityEngine.Object next = default;
				bool __input0 = (prev != next);
				var invoker = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
				invoker.Invoke(null, prev, next);
				invoker.Invoke(null);
			}

			/// <summary>
			/// Conversion stub named for PlayerLeftEvent; null yields false.
			/// </summary>
			[UnityEngine.Scripting.Preserve]
			public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_InputSystem_PlayerInputManager_PlayerLeftEvent_op_Implicit()
			{
				UnityEngine.Object exists = default;
				bool __input0 = exists;
				// Closed over one operand type and the bool result.
				var invoker = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, bool>(null);
				invoker.Invoke(null, exists);
				invoker.Invoke(null);
			}

			/// <summary>
			/// Equality stub for PlayerLeftEvent; result true.
			/// </summary>
			[UnityEngine.Scripting.Preserve]
			public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_InputSystem_PlayerInputManager_PlayerLeftEvent_op_Equality()
			{
				UnityEngine.Object prev = default;
				UnityEngine.Object next = default;
				bool __input0 = (prev == next);
				var invoker = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
				invoker.Invoke(null, prev, next);
				invoker.Invoke(null);
			}

			/// <summary>
			/// Inequality stub for PlayerLeftEvent; result false.
			/// </summary>
			[UnityEngine.Scripting.Preserve]
			public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_InputSystem_PlayerInputManager_PlayerLeftEvent_op_Inequality()
			{
				UnityEngine.Object prev = default;
				UnityEngine.Object next = default;
				bool __input0 = (prev != next);
				// Same instantiation as the matching equality stub; each method still constructs
				// its own instance.
				var invoker = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
				invoker.Invoke(null, prev, next);
				invoker.Invoke(null);
			}

			/// <summary>
			/// Conversion stub named for the PlayerInput ActionEvent type.
			/// </summary>
			[UnityEngine.Scripting.Preserve]
			public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_InputSystem_PlayerInput_ActionEvent_op_Implicit()
			{
				UnityEngine.Object exists = default;
				// Yields false for the null operand.
				bool __input0 = exists;
				var invoker = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, bool>(null);
				invoker.Invoke(null, exists);
				invoker.Invoke(null);
			}

			/// <summary>
			/// Equality stub for ActionEvent; result true.
			/// </summary>
			[UnityEngine.Scripting.Preserve]
			public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_InputSystem_PlayerInput_ActionEvent_op_Equality()
			{
				UnityEngine.Object prev = default;
				UnityEngine.Object next = default;
				bool __input0 = (prev == next);
				var invoker = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
				invoker.Invoke(null, prev, next);
				invoker.Invoke(null);
			}

			/// <summary>
			/// Inequality stub for ActionEvent; result false.
			/// </summary>
			[UnityEngine.Scripting.Preserve]
			public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_InputSystem_PlayerInput_ActionEvent_op_Inequality()
			{
				UnityEngine.Object prev = default;
				UnityEngine.Object next = default;
				bool __input0 = (prev != next);
				var invoker = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
				invoker.Invoke(null, prev, next);
				invoker.Invoke(null);
			}

			/// <summary>
			/// Conversion stub named for ControlsChangedEvent; null converts to false.
			/// </summary>
			[UnityEngine.Scripting.Preserve]
			public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_InputSystem_PlayerInput_ControlsChangedEvent_op_Implicit()
			{
				UnityEngine.Object exists = default;
				bool __input0 = exists;
				var invoker = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, bool>(null);
				invoker.Invoke(null, exists);
				invoker.Invoke(null);
			}

			/// <summary>
			/// Equality stub for ControlsChangedEvent; the null operands compare equal.
			/// </summary>
			[UnityEngine.Scripting.Preserve]
			public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_InputSystem_PlayerInput_ControlsChangedEvent_op_Equality()
			{
				UnityEngine.Object prev = default;
				UnityEngine.Object next = default;
				bool __input0 = (prev == next);
				var invoker = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
				invoker.Invoke(null, prev, next);
				invoker.Invoke(null);
			}

			/// <summary>
			/// Inequality stub for ControlsChangedEvent; the null operands are not unequal, so
			/// false.
			/// </summary>
			[UnityEngine.Scripting.Preserve]
			public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_InputSystem_PlayerInput_ControlsChangedEvent_op_Inequality()
			{
				UnityEngine.Object prev = default;
				UnityEngine.Object next = default;
				bool __input0 = (prev != next);
				var invoker = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
				invoker.Invoke(null, prev, next);
				invoker.Invoke(null);
			}

			/// <summary>
			/// Conversion stub named for DeviceLostEvent; the body matches the other conversion
			/// stubs.
			/// </summary>
			[UnityEngine.Scripting.Preserve]
			public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_InputSystem_PlayerInput_DeviceLostEvent_op_Implicit()
			{
				UnityEngine.Object exists = default;
				bool __input0 = exists;
				var invoker = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, bool>(null);
				invoker.Invoke(null, exists);
				invoker.Invoke(null);
			}

			/// <summary>
			/// Equality stub for DeviceLostEvent; true for two nulls.
			/// </summary>
			[UnityEngine.Scripting.Preserve]
			public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_InputSystem_PlayerInput_DeviceLostEvent_op_Equality()
			{
				UnityEngine.Object prev = default;
				UnityEngine.Object next = default;
				bool __input0 = (prev == next);
				var invoker = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
				invoker.Invoke(null, prev, next);
				invoker.Invoke(null);
			}

			/// <summary>
			/// Inequality stub for DeviceLostEvent; false for two nulls.
			/// </summary>
			[UnityEngine.Scripting.Preserve]
			public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_InputSystem_PlayerInput_DeviceLostEvent_op_Inequality()
			{
				UnityEngine.Object prev = default;
				UnityEngine.Object next = default;
				bool __input0 = (prev != next);
				var invoker = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
				invoker.Invoke(null, prev, next);
				invoker.Invoke(null);
			}

			/// <summary>
			/// Conversion stub named for DeviceRegainedEvent; null yields false.
			/// </summary>
			[UnityEngine.Scripting.Preserve]
			public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_InputSystem_PlayerInput_DeviceRegainedEvent_op_Implicit()
			{
				UnityEngine.Object exists = default;
				bool __input0 = exists;
				var invoker = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, bool>(null);
				invoker.Invoke(null, exists);
				invoker.Invoke(null);
			}

			/// <summary>
			/// Equality stub for DeviceRegainedEvent; result true.
			/// </summary>
			[UnityEngine.Scripting.Preserve]
			public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_InputSystem_PlayerInput_DeviceRegainedEvent_op_Equality()
			{
				UnityEngine.Object prev = default;
				UnityEngine.Object next = default;
				bool __input0 = (prev == next);
				var invoker = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
				invoker.Invoke(null, prev, next);
				invoker.Invoke(null);
			}

			/// <summary>
			/// Inequality stub for DeviceRegainedEvent; result false.
			/// </summary>
			[UnityEngine.Scripting.Preserve]
			public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_InputSystem_PlayerInput_DeviceRegainedEvent_op_Inequality()
			{
				UnityEngine.Object prev = default;
				UnityEngine.Object next = default;
				bool __input0 = (prev != next);
				var invoker = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
				invoker.Invoke(null, prev, next);
				invoker.Invoke(null);
			}

			/// <summary>
			/// Conversion stub named for the localization UnityEventAudioClip type; the operand is
			/// UnityEngine.Object, not an audio clip.
			/// </summary>
			[UnityEngine.Scripting.Preserve]
			public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_Localization_Events_UnityEventAudioClip_op_Implicit()
			{
				UnityEngine.Object exists = default;
				// False for the null operand.
				bool __input0 = exists;
				var invoker = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, bool>(null);
				invoker.Invoke(null, exists);
				invoker.Invoke(null);
			}

			/// <summary>
			/// Equality stub for UnityEventAudioClip; result true.
			/// </summary>
			[UnityEngine.Scripting.Preserve]
			public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_Localization_Events_UnityEventAudioClip_op_Equality()
			{
				UnityEngine.Object prev = default;
				UnityEngine.Object next = default;
				bool __input0 = (prev == next);
				var invoker = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
				invoker.Invoke(null, prev, next);
				invoker.Invoke(null);
			}

			/// <summary>
			/// Inequality stub for UnityEventAudioClip; result false.
			/// </summary>
			[UnityEngine.Scripting.Preserve]
			public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_Localization_Events_UnityEventAudioClip_op_Inequality()
			{
				UnityEngine.Object prev = default;
				UnityEngine.Object next = default;
				bool __input0 = (prev != next);
				var invoker = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
				invoker.Invoke(null, prev, next);
				invoker.Invoke(null);
			}

			/// <summary>
			/// Conversion stub named for UnityEventGameObject; null converts to false.
			/// </summary>
			[UnityEngine.Scripting.Preserve]
			public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_Localization_Events_UnityEventGameObject_op_Implicit()
			{
				UnityEngine.Object exists = default;
				bool __input0 = exists;
				var invoker = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, bool>(null);
				invoker.Invoke(null, exists);
				invoker.Invoke(null);
			}

			/// <summary>
			/// Equality stub for UnityEventGameObject; two nulls compare equal.
			/// </summary>
			[UnityEngine.Scripting.Preserve]
			public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_Localization_Events_UnityEventGameObject_op_Equality()
			{
				UnityEngine.Object prev = default;
				UnityEngine.Object next = default;
				bool __input0 = (prev == next);
				var invoker = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
				invoker.Invoke(null, prev, next);
				invoker.Invoke(null);
			}

			/// <summary>
			/// Inequality stub for UnityEventGameObject; result false.
			/// </summary>
			[UnityEngine.Scripting.Preserve]
			public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_Localization_Events_UnityEventGameObject_op_Inequality()
			{
				UnityEngine.Object prev = default;
				UnityEngine.Object next = default;
				bool __input0 = (prev != next);
				var invoker = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
				invoker.Invoke(null, prev, next);
				invoker.Invoke(null);
			}

			/// <summary>
			/// Conversion stub named for UnityEventSprite; result false.
			/// </summary>
			[UnityEngine.Scripting.Preserve]
			public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_Localization_Events_UnityEventSprite_op_Implicit()
			{
				UnityEngine.Object exists = default;
				bool __input0 = exists;
				var invoker = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, bool>(null);
				invoker.Invoke(null, exists);
				invoker.Invoke(null);
			}

			/// <summary>
			/// Equality stub for UnityEventSprite; result true.
			/// </summary>
			[UnityEngine.Scripting.Preserve]
			public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_Localization_Events_UnityEventSprite_op_Equality()
			{
				UnityEngine.Object prev = default;
				UnityEngine.Object next = default;
				bool __input0 = (prev == next);
				var invoker = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
				invoker.Invoke(null, prev, next);
				invoker.Invoke(null);
			}

			/// <summary>
			/// Inequality stub for UnityEventSprite; result false.
			/// </summary>
			[UnityEngine.Scripting.Preserve]
			public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_Localization_Events_UnityEventSprite_op_Inequality()
			{
				UnityEngine.Object prev = default;
				UnityEngine.Object next = default;
				bool __input0 = (prev != next);
				var invoker = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
				invoker.Invoke(null, prev, next);
				invoker.Invoke(null);
			}

			/// <summary>
			/// Conversion stub named for UnityEventString; despite the name, the operand is an
			/// Object, not a string.
			/// </summary>
			[UnityEngine.Scripting.Preserve]
			public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_Localization_Events_UnityEventString_op_Implicit()
			{
				UnityEngine.Object exists = default;
				bool __input0 = exists;
				var invoker = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, bool>(null);
				invoker.Invoke(null, exists);
				invoker.Invoke(null);
			}

			/// <summary>
			/// Equality stub for UnityEventString; result true.
			/// </summary>
			[UnityEngine.Scripting.Preserve]
			public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_Localization_Events_UnityEventString_op_Equality()
			{
				UnityEngine.Object prev = default;
				UnityEngine.Object next = default;
				bool __input0 = (prev == next);
				var invoker = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
				invoker.Invoke(null, prev, next);
				invoker.Invoke(null);
			}

			/// <summary>
			/// Inequality stub for UnityEventString; result false.
			/// </summary>
			[UnityEngine.Scripting.Preserve]
			public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_Localization_Events_UnityEventString_op_Inequality()
			{
				UnityEngine.Object prev = default;
				UnityEngine.Object next = default;
				bool __input0 = (prev != next);
				var invoker = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
				invoker.Invoke(null, prev, next);
				invoker.Invoke(null);
			}

			/// <summary>
			/// Conversion stub named for UnityEventTexture; the null operand converts to false.
			/// </summary>
			[UnityEngine.Scripting.Preserve]
			public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_Localization_Events_UnityEventTexture_op_Implicit()
			{
				UnityEngine.Object exists = default;
				bool __input0 = exists;
				var invoker = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, bool>(null);
				invoker.Invoke(null, exists);
				invoker.Invoke(null);
			}

			/// <summary>
			/// Equality stub for UnityEventTexture; as in every comparison stub, both operands are
			/// null and the result is true.
			/// </summary>
			[UnityEngine.Scripting.Preserve]
			public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_Localization_Events_UnityEventTexture_op_Equality()
			{
				UnityEngine.Object prev = default;
				UnityEngine.Object next = default;
				bool __input0 = (prev == next);
				var invoker = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
				invoker.Invoke(null, prev, next);
				invoker.Invoke(null);
			}
		}
	}
}
