/*
 * Holds static stub methods that each write out one use of a UnityEngine.Object operator (==, !=
 * or the conversion to bool) and then build and invoke a StaticFunctionInvoker whose generic
 * arguments match that operator's signature. Every method carries Unity's Preserve attribute, so
 * managed code stripping keeps the method and the operator calls and generic instantiations it
 * references. No method touches a field. Every value is a local set to default, which for
 * UnityEngine.Object is null, so no shared state or call order ties the methods together. The
 * methods are grouped and named after UI and asset types, but every operand is typed
 * UnityEngine.Object.
 */
namespace Unity.VisualScripting.Generated.Aot
{
	using Unity.VisualScripting;
	using System;
	using System.Reflection.Emit;
	using UnityEngine;
	using UnityEngine.UI;
	using UnityEngine.EventSystems;
	using Unity.Mathematics;
	using UnityEngine.Experimental.AI;
	using Unity.VisualScripting.FullSerializer;
	using Unity.VisualScripting.FullSerializer.Internal;

	public partial class AotStubs
	{
		/// <summary>
		/// Equality stub: a direct == between two UnityEngine.Object locals, followed by the
		/// two-operand invoker with the same (Object, Object) to bool shape. Preserve keeps the
		/// method from being stripped, and with it every reference inside the body.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_UI_ColorBlock_op_Equality()
		{

			// UnityEngine.Object is a reference type, so default gives null and both operands
			// start out null.
			UnityEngine.Object unityEngine_UI_ColorBlock_cs_arg0 = default(UnityEngine.Object);
			UnityEngine.Object unityEngine_UI_ColorBlock_cs_arg1 = default(UnityEngine.Object);
			// The operands are statically typed UnityEngine.Object, so C# binds this to Unity's ==
			// overload rather than plain reference equality. For two nulls, as here, the overload
			// returns true.
			var unityEngine_UI_ColorBlock_cs_op_Equality = unityEngine_UI_ColorBlock_cs_arg0 == unityEngine_UI_ColorBlock_cs_arg1;
			// The type arguments mirror the operator: two UnityEngine.Object operands followed by
			// the bool it returns.
			var unityEngine_UI_ColorBlock_cs_staticInvoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);

			// The leading null, then both operands, reference the argument-taking Invoke shape for
			// this closed generic type.
			unityEngine_UI_ColorBlock_cs_staticInvoker.Invoke(null, unityEngine_UI_ColorBlock_cs_arg0, unityEngine_UI_ColorBlock_cs_arg1);
			// A second call shape with only the leading argument is referenced too, so both Invoke
			// forms appear for this instantiation.
			unityEngine_UI_ColorBlock_cs_staticInvoker.Invoke(null);
		}


		/// <summary>
		/// Inequality stub. != compiles to its own operator method, op_Inequality, so it gets its
		/// own reference even though it shares the invoker type with the equality stub.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_UI_ColorBlock_op_Inequality()
		{

			UnityEngine.Object unityEngine_UI_ColorBlock_cs_arg0 = default(UnityEngine.Object);
			UnityEngine.Object unityEngine_UI_ColorBlock_cs_arg1 = default(UnityEngine.Object);
			// Unity's != is the negation of its == check, so two null operands give false here.
			var unityEngine_UI_ColorBlock_cs_op_Inequality = unityEngine_UI_ColorBlock_cs_arg0 != unityEngine_UI_ColorBlock_cs_arg1;
			// This is the same closed generic type as in the equality stub, since both operators
			// take two UnityEngine.Object values and return bool.
			var unityEngine_UI_ColorBlock_cs_staticInvoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);

			unityEngine_UI_ColorBlock_cs_staticInvoker.Invoke(null, unityEngine_UI_ColorBlock_cs_arg0, unityEngine_UI_ColorBlock_cs_arg1);
			unityEngine_UI_ColorBlock_cs_staticInvoker.Invoke(null);
		}


		/// <summary>
		/// op_Implicit is the metadata name C# gives an implicit conversion operator. Here that is
		/// UnityEngine.Object's conversion to bool, paired with a one-operand invoker.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_UI_Dropdown_DropdownEvent_op_Implicit()
		{
			UnityEngine.Object unityEngine_UI_Dropdown_DropdownEvent_cs_arg0 = default(UnityEngine.Object);
			// The cast syntax invokes the implicit conversion. Unity's operator returns false for
			// a null or destroyed object, so this null local converts to false without throwing.
			var unityEngine_UI_Dropdown_DropdownEvent_cs_op_Implicit = (bool)unityEngine_UI_Dropdown_DropdownEvent_cs_arg0;
			// Only one operand type comes before bool, matching the single-parameter conversion.
			var unityEngine_UI_Dropdown_DropdownEvent_cs_staticInvoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);

			// Null leads, then the single operand, which references the one-argument Invoke shape.
			unityEngine_UI_Dropdown_DropdownEvent_cs_staticInvoker.Invoke(null, unityEngine_UI_Dropdown_DropdownEvent_cs_arg0);
			// The call with only the leading argument is the second shape referenced for this
			// one-operand instantiation.
			unityEngine_UI_Dropdown_DropdownEvent_cs_staticInvoker.Invoke(null);
		}


		/// <summary>
		/// Equality stub for this group. Apart from local names its body matches the ColorBlock
		/// equality stub line for line, so it references the same instantiations again.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_UI_Dropdown_DropdownEvent_op_Equality()
		{

			UnityEngine.Object unityEngine_UI_Dropdown_DropdownEvent_cs_arg0 = default(UnityEngine.Object);
			UnityEngine.Object unityEngine_UI_Dropdown_DropdownEvent_cs_arg1 = default(UnityEngine.Object);
			// Worked case: arg0 and arg1 are both null, and Unity's == counts two nulls as equal,
			// so the stored result is true.
			var unityEngine_UI_Dropdown_DropdownEvent_cs_op_Equality = unityEngine_UI_Dropdown_DropdownEvent_cs_arg0 == unityEngine_UI_Dropdown_DropdownEvent_cs_arg1;
			var unityEngine_UI_Dropdown_DropdownEvent_cs_staticInvoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);

			unityEngine_UI_Dropdown_DropdownEvent_cs_staticInvoker.Invoke(null, unityEngine_UI_Dropdown_DropdownEvent_cs_arg0, unityEngine_UI_Dropdown_DropdownEvent_cs_arg1);
			unityEngine_UI_Dropdown_DropdownEvent_cs_staticInvoker.Invoke(null);
		}


		/// <summary>
		/// Inequality stub. The operands are UnityEngine.Object, not the type in the method name,
		/// so the call reaches UnityEngine.Object's != overload.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_UI_Dropdown_DropdownEvent_op_Inequality()
		{

			UnityEngine.Object unityEngine_UI_Dropdown_DropdownEvent_cs_arg0 = default(UnityEngine.Object);
			UnityEngine.Object unityEngine_UI_Dropdown_DropdownEvent_cs_arg1 = default(UnityEngine.Object);
			// With both sides null, != evaluates to false.
			var unityEngine_UI_Dropdown_DropdownEvent_cs_op_Inequality = unityEngine_UI_Dropdown_DropdownEvent_cs_arg0 != unityEngine_UI_Dropdown_DropdownEvent_cs_arg1;
			var unityEngine_UI_Dropdown_DropdownEvent_cs_staticInvoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);

			unityEngine_UI_Dropdown_DropdownEvent_cs_staticInvoker.Invoke(null, unityEngine_UI_Dropdown_DropdownEvent_cs_arg0, unityEngine_UI_Dropdown_DropdownEvent_cs_arg1);
			unityEngine_UI_Dropdown_DropdownEvent_cs_staticInvoker.Invoke(null);
		}


		/// <summary>
		/// Conversion-to-bool stub built like the other op_Implicit stubs: one null local, a cast
		/// to bool, then a one-operand invoker called in both shapes.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_UI_Dropdown_OptionDataList_op_Implicit()
		{
			UnityEngine.Object unityEngine_UI_Dropdown_OptionDataList_cs_arg0 = default(UnityEngine.Object);
			// Unity's operator handles null itself, so a null reference gives false here rather
			// than an exception.
			var unityEngine_UI_Dropdown_OptionDataList_cs_op_Implicit = (bool)unityEngine_UI_Dropdown_OptionDataList_cs_arg0;
			var unityEngine_UI_Dropdown_OptionDataList_cs_staticInvoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);

			// The argument order is the same as in the two-operand stubs, with one operand fewer.
			unityEngine_UI_Dropdown_OptionDataList_cs_staticInvoker.Invoke(null, unityEngine_UI_Dropdown_OptionDataList_cs_arg0);
			unityEngine_UI_Dropdown_OptionDataList_cs_staticInvoker.Invoke(null);
		}


		/// <summary>
		/// Equality stub. The method is static and takes no parameters, so nothing has to be
		/// created or set up before it runs.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_UI_Dropdown_OptionDataList_op_Equality()
		{

			UnityEngine.Object unityEngine_UI_Dropdown_OptionDataList_cs_arg0 = default(UnityEngine.Object);
			UnityEngine.Object unityEngine_UI_Dropdown_OptionDataList_cs_arg1 = default(UnityEngine.Object);
			var unityEngine_UI_Dropdown_OptionDataList_cs_op_Equality = unityEngine_UI_Dropdown_OptionDataList_cs_arg0 == unityEngine_UI_Dropdown_OptionDataList_cs_arg1;
			// Each stub builds its own invoker in a local rather than sharing one, which keeps the
			// methods independent of each other.
			var unityEngine_UI_Dropdown_OptionDataList_cs_staticInvoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);

			unityEngine_UI_Dropdown_OptionDataList_cs_staticInvoker.Invoke(null, unityEngine_UI_Dropdown_OptionDataList_cs_arg0, unityEngine_UI_Dropdown_OptionDataList_cs_arg1);
			unityEngine_UI_Dropdown_OptionDataList_cs_staticInvoker.Invoke(null);
		}


		/// <summary>
		/// Inequality stub for this group. Its body matches the other != stubs apart from local
		/// names.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_UI_Dropdown_OptionDataList_op_Inequality()
		{

			UnityEngine.Object unityEngine_UI_Dropdown_OptionDataList_cs_arg0 = default(UnityEngine.Object);
			UnityEngine.Object unityEngine_UI_Dropdown_OptionDataList_cs_arg1 = default(UnityEngine.Object);
			// If either local were retyped as System.Object, overload resolution would pick
			// reference inequality and Unity's operator would no longer be referenced.
			var unityEngine_UI_Dropdown_OptionDataList_cs_op_Inequality = unityEngine_UI_Dropdown_OptionDataList_cs_arg0 != unityEngine_UI_Dropdown_OptionDataList_cs_arg1;
			var unityEngine_UI_Dropdown_OptionDataList_cs_staticInvoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);

			unityEngine_UI_Dropdown_OptionDataList_cs_staticInvoker.Invoke(null, unityEngine_UI_Dropdown_OptionDataList_cs_arg0, unityEngine_UI_Dropdown_OptionDataList_cs_arg1);
			unityEngine_UI_Dropdown_OptionDataList_cs_staticInvoker.Invoke(null);
		}


		/// <summary>
		/// Bool-conversion stub. The result is kept only in a local because the method returns
		/// void.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_UI_FontData_op_Implicit()
		{
			UnityEngine.Object unityEngine_UI_FontData_cs_arg0 = default(UnityEngine.Object);
			// A destroyed UnityEngine.Object would also convert to false even though the reference
			// is not null. Here the reference is simply null, so the result is false.
			var unityEngine_UI_FontData_cs_op_Implicit = (bool)unityEngine_UI_FontData_cs_arg0;
			// One operand and a bool result, in that order, as in every op_Implicit stub.
			var unityEngine_UI_FontData_cs_staticInvoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);

			unityEngine_UI_FontData_cs_staticInvoker.Invoke(null, unityEngine_UI_FontData_cs_arg0);
			unityEngine_UI_FontData_cs_staticInvoker.Invoke(null);
		}


		/// <summary>
		/// Equality stub. Removing the Preserve attribute would leave the method open to stripping,
		/// and the references it holds would go with it.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_UI_FontData_op_Equality()
		{

			UnityEngine.Object unityEngine_UI_FontData_cs_arg0 = default(UnityEngine.Object);
			UnityEngine.Object unityEngine_UI_FontData_cs_arg1 = default(UnityEngine.Object);
			// Unity's == also treats a destroyed object as equal to null. In this stub both sides
			// are null, so the answer is true.
			var unityEngine_UI_FontData_cs_op_Equality = unityEngine_UI_FontData_cs_arg0 == unityEngine_UI_FontData_cs_arg1;
			var unityEngine_UI_FontData_cs_staticInvoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);

			unityEngine_UI_FontData_cs_staticInvoker.Invoke(null, unityEngine_UI_FontData_cs_arg0, unityEngine_UI_FontData_cs_arg1);
			unityEngine_UI_FontData_cs_staticInvoker.Invoke(null);
		}


		/// <summary>
		/// Inequality stub, with two null operands and the two-operand invoker.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_UI_FontData_op_Inequality()
		{

			UnityEngine.Object unityEngine_UI_FontData_cs_arg0 = default(UnityEngine.Object);
			UnityEngine.Object unityEngine_UI_FontData_cs_arg1 = default(UnityEngine.Object);
			var unityEngine_UI_FontData_cs_op_Inequality = unityEngine_UI_FontData_cs_arg0 != unityEngine_UI_FontData_cs_arg1;
			// The generic arguments must stay in step with the operand types above: if the locals
			// changed type, this instantiation would no longer match the operator used.
			var unityEngine_UI_FontData_cs_staticInvoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);

			unityEngine_UI_FontData_cs_staticInvoker.Invoke(null, unityEngine_UI_FontData_cs_arg0, unityEngine_UI_FontData_cs_arg1);
			unityEngine_UI_FontData_cs_staticInvoker.Invoke(null);
		}


		/// <summary>
		/// Conversion stub. Every statement is straight-line code with no branches, so each
		/// reference is reached whenever the method body runs.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_UI_InputField_EndEditEvent_op_Implicit()
		{
			UnityEngine.Object unityEngine_UI_InputField_EndEditEvent_cs_arg0 = default(UnityEngine.Object);
			// Null converts to false through Unity's bool operator.
			var unityEngine_UI_InputField_EndEditEvent_cs_op_Implicit = (bool)unityEngine_UI_InputField_EndEditEvent_cs_arg0;
			var unityEngine_UI_InputField_EndEditEvent_cs_staticInvoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);

			// The leading null fills the same position in every Invoke call in this class.
			unityEngine_UI_InputField_EndEditEvent_cs_staticInvoker.Invoke(null, unityEngine_UI_InputField_EndEditEvent_cs_arg0);
			unityEngine_UI_InputField_EndEditEvent_cs_staticInvoker.Invoke(null);
		}


		/// <summary>
		/// Equality stub built like the others: two null locals, ==, then the invoker in both call
		/// shapes.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_UI_InputField_EndEditEvent_op_Equality()
		{

			UnityEngine.Object unityEngine_UI_InputField_EndEditEvent_cs_arg0 = default(UnityEngine.Object);
			UnityEngine.Object unityEngine_UI_InputField_EndEditEvent_cs_arg1 = default(UnityEngine.Object);
			// null == null under Unity's overload gives true.
			var unityEngine_UI_InputField_EndEditEvent_cs_op_Equality = unityEngine_UI_InputField_EndEditEvent_cs_arg0 == unityEngine_UI_InputField_EndEditEvent_cs_arg1;
			var unityEngine_UI_InputField_EndEditEvent_cs_staticInvoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);

			unityEngine_UI_InputField_EndEditEvent_cs_staticInvoker.Invoke(null, unityEngine_UI_InputField_EndEditEvent_cs_arg0, unityEngine_UI_InputField_EndEditEvent_cs_arg1);
			unityEngine_UI_InputField_EndEditEvent_cs_staticInvoker.Invoke(null);
		}


		/// <summary>
		/// Inequality stub for this group.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_UI_InputField_EndEditEvent_op_Inequality()
		{

			UnityEngine.Object unityEngine_UI_InputField_EndEditEvent_cs_arg0 = default(UnityEngine.Object);
			UnityEngine.Object unityEngine_UI_InputField_EndEditEvent_cs_arg1 = default(UnityEngine.Object);
			// Both operands are null, so != yields false.
			var unityEngine_UI_InputField_EndEditEvent_cs_op_Inequality = unityEngine_UI_InputField_EndEditEvent_cs_arg0 != unityEngine_UI_InputField_EndEditEvent_cs_arg1;
			var unityEngine_UI_InputField_EndEditEvent_cs_staticInvoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);

			unityEngine_UI_InputField_EndEditEvent_cs_staticInvoker.Invoke(null, unityEngine_UI_InputField_EndEditEvent_cs_arg0, unityEngine_UI_InputField_EndEditEvent_cs_arg1);
			unityEngine_UI_InputField_EndEditEvent_cs_staticInvoker.Invoke(null);
		}


		/// <summary>
		/// op_Implicit stub. Within the body, the only required order is that each local is
		/// declared before it is used.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_UI_InputField_OnChangeEvent_op_Implicit()
		{
			UnityEngine.Object unityEngine_UI_InputField_OnChangeEvent_cs_arg0 = default(UnityEngine.Object);
			// This bool conversion is the same Unity operator that `if (obj)` relies on, and for
			// this null reference it returns false.
			var unityEngine_UI_InputField_OnChangeEvent_cs_op_Implicit = (bool)unityEngine_UI_InputField_OnChangeEvent_cs_arg0;
			var unityEngine_UI_InputField_OnChangeEvent_cs_staticInvoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);

			// The one-operand argument-taking shape is referenced here.
			unityEngine_UI_InputField_OnChangeEvent_cs_staticInvoker.Invoke(null, unityEngine_UI_InputField_OnChangeEvent_cs_arg0);
			unityEngine_UI_InputField_OnChangeEvent_cs_staticInvoker.Invoke(null);
		}


		/// <summary>
		/// Equality stub. The stored comparison result is a local, so the method has no observable
		/// output beyond the calls it makes.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_UI_InputField_OnChangeEvent_op_Equality()
		{

			UnityEngine.Object unityEngine_UI_InputField_OnChangeEvent_cs_arg0 = default(UnityEngine.Object);
			UnityEngine.Object unityEngine_UI_InputField_OnChangeEvent_cs_arg1 = default(UnityEngine.Object);
			// Two default operands are both null, so Unity's == returns true.
			var unityEngine_UI_InputField_OnChangeEvent_cs_op_Equality = unityEngine_UI_InputField_OnChangeEvent_cs_arg0 == unityEngine_UI_InputField_OnChangeEvent_cs_arg1;
			var unityEngine_UI_InputField_OnChangeEvent_cs_staticInvoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);

			unityEngine_UI_InputField_OnChangeEvent_cs_staticInvoker.Invoke(null, unityEngine_UI_InputField_OnChangeEvent_cs_arg0, unityEngine_UI_InputField_OnChangeEvent_cs_arg1);
			unityEngine_UI_InputField_OnChangeEvent_cs_staticInvoker.Invoke(null);
		}


		/// <summary>
		/// Inequality stub, referencing op_Inequality and the two-operand invoker.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_UI_InputField_OnChangeEvent_op_Inequality()
		{

			UnityEngine.Object unityEngine_UI_InputField_OnChangeEvent_cs_arg0 = default(UnityEngine.Object);
			UnityEngine.Object unityEngine_UI_InputField_OnChangeEvent_cs_arg1 = default(UnityEngine.Object);
			// This is the negation of the equality case: null != null gives false.
			var unityEngine_UI_InputField_OnChangeEvent_cs_op_Inequality = unityEngine_UI_InputField_OnChangeEvent_cs_arg0 != unityEngine_UI_InputField_OnChangeEvent_cs_arg1;
			var unityEngine_UI_InputField_OnChangeEvent_cs_staticInvoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);

			unityEngine_UI_InputField_OnChangeEvent_cs_staticInvoker.Invoke(null, unityEngine_UI_InputField_OnChangeEvent_cs_arg0, unityEngine_UI_InputField_OnChangeEvent_cs_arg1);
			unityEngine_UI_InputField_OnChangeEvent_cs_staticInvoker.Invoke(null);
		}


		/// <summary>
		/// Conversion stub, shaped like every op_Implicit stub in this class.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_UI_InputField_SubmitEvent_op_Implicit()
		{
			UnityEngine.Object unityEngine_UI_InputField_SubmitEvent_cs_arg0 = default(UnityEngine.Object);
			// The explicit cast syntax still resolves to the implicit operator bool. For null the
			// result is false.
			var unityEngine_UI_InputField_SubmitEvent_cs_op_Implicit = (bool)unityEngine_UI_InputField_SubmitEvent_cs_arg0;
			// A single UnityEngine.Object parameter type precedes the bool result.
			var unityEngine_UI_InputField_SubmitEvent_cs_staticInvoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);

			unityEngine_UI_InputField_SubmitEvent_cs_staticInvoker.Invoke(null, unityEngine_UI_InputField_SubmitEvent_cs_arg0);
			unityEngine_UI_InputField_SubmitEvent_cs_staticInvoker.Invoke(null);
		}


		/// <summary>
		/// Equality stub for this group.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_UI_InputField_SubmitEvent_op_Equality()
		{

			UnityEngine.Object unityEngine_UI_InputField_SubmitEvent_cs_arg0 = default(UnityEngine.Object);
			UnityEngine.Object unityEngine_UI_InputField_SubmitEvent_cs_arg1 = default(UnityEngine.Object);
			// Unity's overloaded == on two nulls yields true.
			var unityEngine_UI_InputField_SubmitEvent_cs_op_Equality = unityEngine_UI_InputField_SubmitEvent_cs_arg0 == unityEngine_UI_InputField_SubmitEvent_cs_arg1;
			var unityEngine_UI_InputField_SubmitEvent_cs_staticInvoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);

			unityEngine_UI_InputField_SubmitEvent_cs_staticInvoker.Invoke(null, unityEngine_UI_InputField_SubmitEvent_cs_arg0, unityEngine_UI_InputField_SubmitEvent_cs_arg1);
			unityEngine_UI_InputField_SubmitEvent_cs_staticInvoker.Invoke(null);
		}


		/// <summary>
		/// Inequality stub for this group.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_UI_InputField_SubmitEvent_op_Inequality()
		{

			UnityEngine.Object unityEngine_UI_InputField_SubmitEvent_cs_arg0 = default(UnityEngine.Object);
			UnityEngine.Object unityEngine_UI_InputField_SubmitEvent_cs_arg1 = default(UnityEngine.Object);
			var unityEngine_UI_InputField_SubmitEvent_cs_op_Inequality = unityEngine_UI_InputField_SubmitEvent_cs_arg0 != unityEngine_UI_InputField_SubmitEvent_cs_arg1;
			// This is the two-operand bool invoker, identical in type to the one in the paired
			// equality stub.
			var unityEngine_UI_InputField_SubmitEvent_cs_staticInvoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);

			unityEngine_UI_InputField_SubmitEvent_cs_staticInvoker.Invoke(null, unityEngine_UI_InputField_SubmitEvent_cs_arg0, unityEngine_UI_InputField_SubmitEvent_cs_arg1);
			unityEngine_UI_InputField_SubmitEvent_cs_staticInvoker.Invoke(null);
		}


		/// <summary>
		/// Conversion-to-bool stub. The method name carries a nested type name, but the body only
		/// ever touches UnityEngine.Object.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_UI_MaskableGraphic_CullStateChangedEvent_op_Implicit()
		{
			UnityEngine.Object unityEngine_UI_MaskableGraphic_CullStateChangedEvent_cs_arg0 = default(UnityEngine.Object);
			// A null operand converts to false.
			var unityEngine_UI_MaskableGraphic_CullStateChangedEvent_cs_op_Implicit = (bool)unityEngine_UI_MaskableGraphic_CullStateChangedEvent_cs_arg0;
			var unityEngine_UI_MaskableGraphic_CullStateChangedEvent_cs_staticInvoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);

			// The leading null, then one operand.
			unityEngine_UI_MaskableGraphic_CullStateChangedEvent_cs_staticInvoker.Invoke(null, unityEngine_UI_MaskableGraphic_CullStateChangedEvent_cs_arg0);
			unityEngine_UI_MaskableGraphic_CullStateChangedEvent_cs_staticInvoker.Invoke(null);
		}


		/// <summary>
		/// Equality stub. Both operands are typed UnityEngine.Object, so Unity's == is the operator
		/// bound here.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_UI_MaskableGraphic_CullStateChangedEvent_op_Equality()
		{

			UnityEngine.Object unityEngine_UI_MaskableGraphic_CullStateChangedEvent_cs_arg0 = default(UnityEngine.Object);
			UnityEngine.Object unityEngine_UI_MaskableGraphic_CullStateChangedEvent_cs_arg1 = default(UnityEngine.Object);
			// Worked case: null == null gives true.
			var unityEngine_UI_MaskableGraphic_CullStateChangedEvent_cs_op_Equality = unityEngine_UI_MaskableGraphic_CullStateChangedEvent_cs_arg0 == unityEngine_UI_MaskableGraphic_CullStateChangedEvent_cs_arg1;
			var unityEngine_UI_MaskableGraphic_CullStateChangedEvent_cs_staticInvoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);

			unityEngine_UI_MaskableGraphic_CullStateChangedEvent_cs_staticInvoker.Invoke(null, unityEngine_UI_MaskableGraphic_CullStateChangedEvent_cs_arg0, unityEngine_UI_MaskableGraphic_CullStateChangedEvent_cs_arg1);
			unityEngine_UI_MaskableGraphic_CullStateChangedEvent_cs_staticInvoker.Invoke(null);
		}


		/// <summary>
		/// Inequality stub for this group.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_UI_MaskableGraphic_CullStateChangedEvent_op_Inequality()
		{

			UnityEngine.Object unityEngine_UI_MaskableGraphic_CullStateChangedEvent_cs_arg0 = default(UnityEngine.Object);
			UnityEngine.Object unityEngine_UI_MaskableGraphic_CullStateChangedEvent_cs_arg1 = default(UnityEngine.Object);
			// null != null gives false under Unity's overload.
			var unityEngine_UI_MaskableGraphic_CullStateChangedEvent_cs_op_Inequality = unityEngine_UI_MaskableGraphic_CullStateChangedEvent_cs_arg0 != unityEngine_UI_MaskableGraphic_CullStateChangedEvent_cs_arg1;
			var unityEngine_UI_MaskableGraphic_CullStateChangedEvent_cs_staticInvoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);

			unityEngine_UI_MaskableGraphic_CullStateChangedEvent_cs_staticInvoker.Invoke(null, unityEngine_UI_MaskableGraphic_CullStateChangedEvent_cs_arg0, unityEngine_UI_MaskableGraphic_CullStateChangedEvent_cs_arg1);
			unityEngine_UI_MaskableGraphic_CullStateChangedEvent_cs_staticInvoker.Invoke(null);
		}


		/// <summary>
		/// Conversion stub following the same pattern: a null local, a cast to bool, then both
		/// Invoke shapes on a one-operand invoker.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_UI_Navigation_op_Implicit()
		{
			UnityEngine.Object unityEngine_UI_Navigation_cs_arg0 = default(UnityEngine.Object);
			// This yields false for the null local, as Unity's operator does for any missing
			// object.
			var unityEngine_UI_Navigation_cs_op_Implicit = (bool)unityEngine_UI_Navigation_cs_arg0;
			var unityEngine_UI_Navigation_cs_staticInvoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);

			unityEngine_UI_Navigation_cs_staticInvoker.Invoke(null, unityEngine_UI_Navigation_cs_arg0);
			unityEngine_UI_Navigation_cs_staticInvoker.Invoke(null);
		}


		/// <summary>
		/// Equality stub for this group.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_UI_Navigation_op_Equality()
		{

			UnityEngine.Object unityEngine_UI_Navigation_cs_arg0 = default(UnityEngine.Object);
			UnityEngine.Object unityEngine_UI_Navigation_cs_arg1 = default(UnityEngine.Object);
			// Two nulls compare equal, so this gives true.
			var unityEngine_UI_Navigation_cs_op_Equality = unityEngine_UI_Navigation_cs_arg0 == unityEngine_UI_Navigation_cs_arg1;
			var unityEngine_UI_Navigation_cs_staticInvoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);

			unityEngine_UI_Navigation_cs_staticInvoker.Invoke(null, unityEngine_UI_Navigation_cs_arg0, unityEngine_UI_Navigation_cs_arg1);
			unityEngine_UI_Navigation_cs_staticInvoker.Invoke(null);
		}


		/// <summary>
		/// Inequality stub for this group.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_UI_Navigation_op_Inequality()
		{

			UnityEngine.Object unityEngine_UI_Navigation_cs_arg0 = default(UnityEngine.Object);
			UnityEngine.Object unityEngine_UI_Navigation_cs_arg1 = default(UnityEngine.Object);
			// Two nulls are not unequal, so this gives false.
			var unityEngine_UI_Navigation_cs_op_Inequality = unityEngine_UI_Navigation_cs_arg0 != unityEngine_UI_Navigation_cs_arg1;
			var unityEngine_UI_Navigation_cs_staticInvoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);

			unityEngine_UI_Navigation_cs_staticInvoker.Invoke(null, unityEngine_UI_Navigation_cs_arg0, unityEngine_UI_Navigation_cs_arg1);
			unityEngine_UI_Navigation_cs_staticInvoker.Invoke(null);
		}


		/// <summary>
		/// Conversion stub. Like all the methods here it is public and static, so it can be called
		/// with no instance.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_UI_Scrollbar_ScrollEvent_op_Implicit()
		{
			UnityEngine.Object unityEngine_UI_Scrollbar_ScrollEvent_cs_arg0 = default(UnityEngine.Object);
			// Converts null to false through UnityEngine.Object's implicit bool operator.
			var unityEngine_UI_Scrollbar_ScrollEvent_cs_op_Implicit = (bool)unityEngine_UI_Scrollbar_ScrollEvent_cs_arg0;
			var unityEngine_UI_Scrollbar_ScrollEvent_cs_staticInvoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);

			unityEngine_UI_Scrollbar_ScrollEvent_cs_staticInvoker.Invoke(null, unityEngine_UI_Scrollbar_ScrollEvent_cs_arg0);
			unityEngine_UI_Scrollbar_ScrollEvent_cs_staticInvoker.Invoke(null);
		}


		/// <summary>
		/// Equality stub. It references op_Equality and the (Object, Object) to bool invoker.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_UI_Scrollbar_ScrollEvent_op_Equality()
		{

			UnityEngine.Object unityEngine_UI_Scrollbar_ScrollEvent_cs_arg0 = default(UnityEngine.Object);
			UnityEngine.Object unityEngine_UI_Scrollbar_ScrollEvent_cs_arg1 = default(UnityEngine.Object);
			// Both sides are default, so both are null, and the result is true.
			var unityEngine_UI_Scrollbar_ScrollEvent_cs_op_Equality = unityEngine_UI_Scrollbar_ScrollEvent_cs_arg0 == unityEngine_UI_Scrollbar_ScrollEvent_cs_arg1;
			var unityEngine_UI_Scrollbar_ScrollEvent_cs_staticInvoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);

			unityEngine_UI_Scrollbar_ScrollEvent_cs_staticInvoker.Invoke(null, unityEngine_UI_Scrollbar_ScrollEvent_cs_arg0, unityEngine_UI_Scrollbar_ScrollEvent_cs_arg1);
			unityEngine_UI_Scrollbar_ScrollEvent_cs_staticInvoker.Invoke(null);
		}


		/// <summary>
		/// Inequality stub for this group.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_UI_Scrollbar_ScrollEvent_op_Inequality()
		{

			UnityEngine.Object unityEngine_UI_Scrollbar_ScrollEvent_cs_arg0 = default(UnityEngine.Object);
			UnityEngine.Object unityEngine_UI_Scrollbar_ScrollEvent_cs_arg1 = default(UnityEngine.Object);
			// The result is false for two nulls.
			var unityEngine_UI_Scrollbar_ScrollEvent_cs_op_Inequality = unityEngine_UI_Scrollbar_ScrollEvent_cs_arg0 != unityEngine_UI_Scrollbar_ScrollEvent_cs_arg1;
			var unityEngine_UI_Scrollbar_ScrollEvent_cs_staticInvoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);

			unityEngine_UI_Scrollbar_ScrollEvent_cs_staticInvoker.Invoke(null, unityEngine_UI_Scrollbar_ScrollEvent_cs_arg0, unityEngine_UI_Scrollbar_ScrollEvent_cs_arg1);
			unityEngine_UI_Scrollbar_ScrollEvent_cs_staticInvoker.Invoke(null);
		}


		/// <summary>
		/// op_Implicit stub for this group, paired with the one-operand invoker.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_UI_ScrollRect_ScrollRectEvent_op_Implicit()
		{
			UnityEngine.Object unityEngine_UI_ScrollRect_ScrollRectEvent_cs_arg0 = default(UnityEngine.Object);
			// The cast goes through Unity's conversion, giving false for null.
			var unityEngine_UI_ScrollRect_ScrollRectEvent_cs_op_Implicit = (bool)unityEngine_UI_ScrollRect_ScrollRectEvent_cs_arg0;
			var unityEngine_UI_ScrollRect_ScrollRectEvent_cs_staticInvoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);

			unityEngine_UI_ScrollRect_ScrollRectEvent_cs_staticInvoker.Invoke(null, unityEngine_UI_ScrollRect_ScrollRectEvent_cs_arg0);
			unityEngine_UI_ScrollRect_ScrollRectEvent_cs_staticInvoker.Invoke(null);
		}


		/// <summary>
		/// Equality stub for this group.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_UI_ScrollRect_ScrollRectEvent_op_Equality()
		{

			UnityEngine.Object unityEngine_UI_ScrollRect_ScrollRectEvent_cs_arg0 = default(UnityEngine.Object);
			UnityEngine.Object unityEngine_UI_ScrollRect_ScrollRectEvent_cs_arg1 = default(UnityEngine.Object);
			// Unity's == on two null references returns true.
			var unityEngine_UI_ScrollRect_ScrollRectEvent_cs_op_Equality = unityEngine_UI_ScrollRect_ScrollRectEvent_cs_arg0 == unityEngine_UI_ScrollRect_ScrollRectEvent_cs_arg1;
			var unityEngine_UI_ScrollRect_ScrollRectEvent_cs_staticInvoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);

			unityEngine_UI_ScrollRect_ScrollRectEvent_cs_staticInvoker.Invoke(null, unityEngine_UI_ScrollRect_ScrollRectEvent_cs_arg0, unityEngine_UI_ScrollRect_ScrollRectEvent_cs_arg1);
			unityEngine_UI_ScrollRect_ScrollRectEvent_cs_staticInvoker.Invoke(null);
		}


		/// <summary>
		/// Inequality stub. op_Inequality is referenced separately from op_Equality because C#
		/// compiles each operator to its own method.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_UI_ScrollRect_ScrollRectEvent_op_Inequality()
		{

			UnityEngine.Object unityEngine_UI_ScrollRect_ScrollRectEvent_cs_arg0 = default(UnityEngine.Object);
			UnityEngine.Object unityEngine_UI_ScrollRect_ScrollRectEvent_cs_arg1 = default(UnityEngine.Object);
			// The result is false when both operands are null.
			var unityEngine_UI_ScrollRect_ScrollRectEvent_cs_op_Inequality = unityEngine_UI_ScrollRect_ScrollRectEvent_cs_arg0 != unityEngine_UI_ScrollRect_ScrollRectEvent_cs_arg1;
			var unityEngine_UI_ScrollRect_ScrollRectEvent_cs_staticInvoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);

			unityEngine_UI_ScrollRect_ScrollRectEvent_cs_staticInvoker.Invoke(null, unityEngine_UI_ScrollRect_ScrollRectEvent_cs_arg0, unityEngine_UI_ScrollRect_ScrollRectEvent_cs_arg1);
			unityEngine_UI_ScrollRect_ScrollRectEvent_cs_staticInvoker.Invoke(null);
		}


		/// <summary>
		/// Conversion-to-bool stub for this group.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_UI_Slider_SliderEvent_op_Implicit()
		{
			UnityEngine.Object unityEngine_UI_Slider_SliderEvent_cs_arg0 = default(UnityEngine.Object);
			// The null local converts to false.
			var unityEngine_UI_Slider_SliderEvent_cs_op_Implicit = (bool)unityEngine_UI_Slider_SliderEvent_cs_arg0;
			var unityEngine_UI_Slider_SliderEvent_cs_staticInvoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);

			unityEngine_UI_Slider_SliderEvent_cs_staticInvoker.Invoke(null, unityEngine_UI_Slider_SliderEvent_cs_arg0);
			unityEngine_UI_Slider_SliderEvent_cs_staticInvoker.Invoke(null);
		}


		/// <summary>
		/// Equality stub for this group.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_UI_Slider_SliderEvent_op_Equality()
		{

			UnityEngine.Object unityEngine_UI_Slider_SliderEvent_cs_arg0 = default(UnityEngine.Object);
			UnityEngine.Object unityEngine_UI_Slider_SliderEvent_cs_arg1 = default(UnityEngine.Object);
			// Both null, so the result is true.
			var unityEngine_UI_Slider_SliderEvent_cs_op_Equality = unityEngine_UI_Slider_SliderEvent_cs_arg0 == unityEngine_UI_Slider_SliderEvent_cs_arg1;
			var unityEngine_UI_Slider_SliderEvent_cs_staticInvoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);

			unityEngine_UI_Slider_SliderEvent_cs_staticInvoker.Invoke(null, unityEngine_UI_Slider_SliderEvent_cs_arg0, unityEngine_UI_Slider_SliderEvent_cs_arg1);
			unityEngine_UI_Slider_SliderEvent_cs_staticInvoker.Invoke(null);
		}


		/// <summary>
		/// Inequality stub for this group.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_UI_Slider_SliderEvent_op_Inequality()
		{

			UnityEngine.Object unityEngine_UI_Slider_SliderEvent_cs_arg0 = default(UnityEngine.Object);
			UnityEngine.Object unityEngine_UI_Slider_SliderEvent_cs_arg1 = default(UnityEngine.Object);
			// Both null, so the result is false.
			var unityEngine_UI_Slider_SliderEvent_cs_op_Inequality = unityEngine_UI_Slider_SliderEvent_cs_arg0 != unityEngine_UI_Slider_SliderEvent_cs_arg1;
			var unityEngine_UI_Slider_SliderEvent_cs_staticInvoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);

			unityEngine_UI_Slider_SliderEvent_cs_staticInvoker.Invoke(null, unityEngine_UI_Slider_SliderEvent_cs_arg0, unityEngine_UI_Slider_SliderEvent_cs_arg1);
			unityEngine_UI_Slider_SliderEvent_cs_staticInvoker.Invoke(null);
		}


		/// <summary>
		/// Conversion stub. The group is named after a UI type, but the operand is still
		/// UnityEngine.Object.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_UI_SpriteState_op_Implicit()
		{
			UnityEngine.Object unityEngine_UI_SpriteState_cs_arg0 = default(UnityEngine.Object);
			// Unity's implicit bool operator maps this null reference to false.
			var unityEngine_UI_SpriteState_cs_op_Implicit = (bool)unityEngine_UI_SpriteState_cs_arg0;
			var unityEngine_UI_SpriteState_cs_staticInvoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);

			unityEngine_UI_SpriteState_cs_staticInvoker.Invoke(null, unityEngine_UI_SpriteState_cs_arg0);
			unityEngine_UI_SpriteState_cs_staticInvoker.Invoke(null);
		}


		/// <summary>
		/// Equality stub for this group.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_UI_SpriteState_op_Equality()
		{

			UnityEngine.Object unityEngine_UI_SpriteState_cs_arg0 = default(UnityEngine.Object);
			UnityEngine.Object unityEngine_UI_SpriteState_cs_arg1 = default(UnityEngine.Object);
			// Two null operands compare equal under Unity's overload, giving true.
			var unityEngine_UI_SpriteState_cs_op_Equality = unityEngine_UI_SpriteState_cs_arg0 == unityEngine_UI_SpriteState_cs_arg1;
			var unityEngine_UI_SpriteState_cs_staticInvoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);

			unityEngine_UI_SpriteState_cs_staticInvoker.Invoke(null, unityEngine_UI_SpriteState_cs_arg0, unityEngine_UI_SpriteState_cs_arg1);
			unityEngine_UI_SpriteState_cs_staticInvoker.Invoke(null);
		}


		/// <summary>
		/// Inequality stub for this group.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_UI_SpriteState_op_Inequality()
		{

			UnityEngine.Object unityEngine_UI_SpriteState_cs_arg0 = default(UnityEngine.Object);
			UnityEngine.Object unityEngine_UI_SpriteState_cs_arg1 = default(UnityEngine.Object);
			// Two null operands give false.
			var unityEngine_UI_SpriteState_cs_op_Inequality = unityEngine_UI_SpriteState_cs_arg0 != unityEngine_UI_SpriteState_cs_arg1;
			var unityEngine_UI_SpriteState_cs_staticInvoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);

			unityEngine_UI_SpriteState_cs_staticInvoker.Invoke(null, unityEngine_UI_SpriteState_cs_arg0, unityEngine_UI_SpriteState_cs_arg1);
			unityEngine_UI_SpriteState_cs_staticInvoker.Invoke(null);
		}


		/// <summary>
		/// op_Implicit stub for this group.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_UI_Toggle_ToggleEvent_op_Implicit()
		{
			UnityEngine.Object unityEngine_UI_Toggle_ToggleEvent_cs_arg0 = default(UnityEngine.Object);
			// Null converts to false.
			var unityEngine_UI_Toggle_ToggleEvent_cs_op_Implicit = (bool)unityEngine_UI_Toggle_ToggleEvent_cs_arg0;
			var unityEngine_UI_Toggle_ToggleEvent_cs_staticInvoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);

			unityEngine_UI_Toggle_ToggleEvent_cs_staticInvoker.Invoke(null, unityEngine_UI_Toggle_ToggleEvent_cs_arg0);
			unityEngine_UI_Toggle_ToggleEvent_cs_staticInvoker.Invoke(null);
		}


		/// <summary>
		/// Equality stub for this group.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_UI_Toggle_ToggleEvent_op_Equality()
		{

			UnityEngine.Object unityEngine_UI_Toggle_ToggleEvent_cs_arg0 = default(UnityEngine.Object);
			UnityEngine.Object unityEngine_UI_Toggle_ToggleEvent_cs_arg1 = default(UnityEngine.Object);
			// This is true for two nulls.
			var unityEngine_UI_Toggle_ToggleEvent_cs_op_Equality = unityEngine_UI_Toggle_ToggleEvent_cs_arg0 == unityEngine_UI_Toggle_ToggleEvent_cs_arg1;
			var unityEngine_UI_Toggle_ToggleEvent_cs_staticInvoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);

			unityEngine_UI_Toggle_ToggleEvent_cs_staticInvoker.Invoke(null, unityEngine_UI_Toggle_ToggleEvent_cs_arg0, unityEngine_UI_Toggle_ToggleEvent_cs_arg1);
			unityEngine_UI_Toggle_ToggleEvent_cs_staticInvoker.Invoke(null);
		}


		/// <summary>
		/// Inequality stub for this group.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_UI_Toggle_ToggleEvent_op_Inequality()
		{

			UnityEngine.Object unityEngine_UI_Toggle_ToggleEvent_cs_arg0 = default(UnityEngine.Object);
			UnityEngine.Object unityEngine_UI_Toggle_ToggleEvent_cs_arg1 = default(UnityEngine.Object);
			// This is false for two nulls.
			var unityEngine_UI_Toggle_ToggleEvent_cs_op_Inequality = unityEngine_UI_Toggle_ToggleEvent_cs_arg0 != unityEngine_UI_Toggle_ToggleEvent_cs_arg1;
			var unityEngine_UI_Toggle_ToggleEvent_cs_staticInvoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);

			unityEngine_UI_Toggle_ToggleEvent_cs_staticInvoker.Invoke(null, unityEngine_UI_Toggle_ToggleEvent_cs_arg0, unityEngine_UI_Toggle_ToggleEvent_cs_arg1);
			unityEngine_UI_Toggle_ToggleEvent_cs_staticInvoker.Invoke(null);
		}


		/// <summary>
		/// Conversion stub. The method name refers to a non-UnityEngine namespace, yet the body
		/// uses only UnityEngine.Object and its operator.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityStandardAssets_CrossPlatformInput_TiltInput_AxisMapping_op_Implicit()
		{
			UnityEngine.Object unityStandardAssets_CrossPlatformInput_TiltInput_AxisMapping_cs_arg0 = default(UnityEngine.Object);
			// The null operand gives false through Unity's bool conversion.
			var unityStandardAssets_CrossPlatformInput_TiltInput_AxisMapping_cs_op_Implicit = (bool)unityStandardAssets_CrossPlatformInput_TiltInput_AxisMapping_cs_arg0;
			var unityStandardAssets_CrossPlatformInput_TiltInput_AxisMapping_cs_staticInvoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);

			// This is the same one-operand Invoke shape referenced by every op_Implicit stub.
			unityStandardAssets_CrossPlatformInput_TiltInput_AxisMapping_cs_staticInvoker.Invoke(null, unityStandardAssets_CrossPlatformInput_TiltInput_AxisMapping_cs_arg0);
			unityStandardAssets_CrossPlatformInput_TiltInput_AxisMapping_cs_staticInvoker.Invoke(null);
		}


		/// <summary>
		/// Equality stub for this group.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityStandardAssets_CrossPlatformInput_TiltInput_AxisMapping_op_Equality()
		{

			UnityEngine.Object unityStandardAssets_CrossPlatformInput_TiltInput_AxisMapping_cs_arg0 = default(UnityEngine.Object);
			UnityEngine.Object unityStandardAssets_CrossPlatformInput_TiltInput_AxisMapping_cs_arg1 = default(UnityEngine.Object);
			// null == null is true under Unity's operator.
			var unityStandardAssets_CrossPlatformInput_TiltInput_AxisMapping_cs_op_Equality = unityStandardAssets_CrossPlatformInput_TiltInput_AxisMapping_cs_arg0 == unityStandardAssets_CrossPlatformInput_TiltInput_AxisMapping_cs_arg1;
			var unityStandardAssets_CrossPlatformInput_TiltInput_AxisMapping_cs_staticInvoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);

			unityStandardAssets_CrossPlatformInput_TiltInput_AxisMapping_cs_staticInvoker.Invoke(null, unityStandardAssets_CrossPlatformInput_TiltInput_AxisMapping_cs_arg0, unityStandardAssets_CrossPlatformInput_TiltInput_AxisMapping_cs_arg1);
			unityStandardAssets_CrossPlatformInput_TiltInput_AxisMapping_cs_staticInvoker.Invoke(null);
		}


		/// <summary>
		/// Inequality stub for this group.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityStandardAssets_CrossPlatformInput_TiltInput_AxisMapping_op_Inequality()
		{

			UnityEngine.Object unityStandardAssets_CrossPlatformInput_TiltInput_AxisMapping_cs_arg0 = default(UnityEngine.Object);
			UnityEngine.Object unityStandardAssets_CrossPlatformInput_TiltInput_AxisMapping_cs_arg1 = default(UnityEngine.Object);
			// null != null is false under Unity's operator.
			var unityStandardAssets_CrossPlatformInput_TiltInput_AxisMapping_cs_op_Inequality = unityStandardAssets_CrossPlatformInput_TiltInput_AxisMapping_cs_arg0 != unityStandardAssets_CrossPlatformInput_TiltInput_AxisMapping_cs_arg1;
			var unityStandardAssets_CrossPlatformInput_TiltInput_AxisMapping_cs_staticInvoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);

			unityStandardAssets_CrossPlatformInput_TiltInput_AxisMapping_cs_staticInvoker.Invoke(null, unityStandardAssets_CrossPlatformInput_TiltInput_AxisMapping_cs_arg0, unityStandardAssets_CrossPlatformInput_TiltInput_AxisMapping_cs_arg1);
			unityStandardAssets_CrossPlatformInput_TiltInput_AxisMapping_cs_staticInvoker.Invoke(null);
		}


		/// <summary>
		/// Conversion-to-bool stub, with the same four steps as the others: local, cast, invoker,
		/// two calls.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityStandardAssets_Utility_AutoMobileShaderSwitch_ReplacementList_op_Implicit()
		{
			UnityEngine.Object unityStandardAssets_Utility_AutoMobileShaderSwitch_ReplacementList_cs_arg0 = default(UnityEngine.Object);
			// This evaluates to false because the operand is null.
			var unityStandardAssets_Utility_AutoMobileShaderSwitch_ReplacementList_cs_op_Implicit = (bool)unityStandardAssets_Utility_AutoMobileShaderSwitch_ReplacementList_cs_arg0;
			var unityStandardAssets_Utility_AutoMobileShaderSwitch_ReplacementList_cs_staticInvoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);

			unityStandardAssets_Utility_AutoMobileShaderSwitch_ReplacementList_cs_staticInvoker.Invoke(null, unityStandardAssets_Utility_AutoMobileShaderSwitch_ReplacementList_cs_arg0);
			unityStandardAssets_Utility_AutoMobileShaderSwitch_ReplacementList_cs_staticInvoker.Invoke(null);
		}


		/// <summary>
		/// Equality stub for this group.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityStandardAssets_Utility_AutoMobileShaderSwitch_ReplacementList_op_Equality()
		{

			UnityEngine.Object unityStandardAssets_Utility_AutoMobileShaderSwitch_ReplacementList_cs_arg0 = default(UnityEngine.Object);
			UnityEngine.Object unityStandardAssets_Utility_AutoMobileShaderSwitch_ReplacementList_cs_arg1 = default(UnityEngine.Object);
			// The two null operands give true.
			var unityStandardAssets_Utility_AutoMobileShaderSwitch_ReplacementList_cs_op_Equality = unityStandardAssets_Utility_AutoMobileShaderSwitch_ReplacementList_cs_arg0 == unityStandardAssets_Utility_AutoMobileShaderSwitch_ReplacementList_cs_arg1;
			var unityStandardAssets_Utility_AutoMobileShaderSwitch_ReplacementList_cs_staticInvoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);

			unityStandardAssets_Utility_AutoMobileShaderSwitch_ReplacementList_cs_staticInvoker.Invoke(null, unityStandardAssets_Utility_AutoMobileShaderSwitch_ReplacementList_cs_arg0, unityStandardAssets_Utility_AutoMobileShaderSwitch_ReplacementList_cs_arg1);
			unityStandardAssets_Utility_AutoMobileShaderSwitch_ReplacementList_cs_staticInvoker.Invoke(null);
		}


		/// <summary>
		/// Inequality stub for this group.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityStandardAssets_Utility_AutoMobileShaderSwitch_ReplacementList_op_Inequality()
		{

			UnityEngine.Object unityStandardAssets_Utility_AutoMobileShaderSwitch_ReplacementList_cs_arg0 = default(UnityEngine.Object);
			UnityEngine.Object unityStandardAssets_Utility_AutoMobileShaderSwitch_ReplacementList_cs_arg1 = default(UnityEngine.Object);
			// The two null operands give false.
			var unityStandardAssets_Utility_AutoMobileShaderSwitch_ReplacementList_cs_op_Inequality = unityStandardAssets_Utility_AutoMobileShaderSwitch_ReplacementList_cs_arg0 != unityStandardAssets_Utility_AutoMobileShaderSwitch_ReplacementList_cs_arg1;
			var unityStandardAssets_Utility_AutoMobileShaderSwitch_ReplacementList_cs_staticInvoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);

			unityStandardAssets_Utility_AutoMobileShaderSwitch_ReplacementList_cs_staticInvoker.Invoke(null, unityStandardAssets_Utility_AutoMobileShaderSwitch_ReplacementList_cs_arg0, unityStandardAssets_Utility_AutoMobileShaderSwitch_ReplacementList_cs_arg1);
			unityStandardAssets_Utility_AutoMobileShaderSwitch_ReplacementList_cs_staticInvoker.Invoke(null);
		}


		/// <summary>
		/// Conversion stub for the last group. Its body repeats the op_Implicit pattern with its
		/// own local names.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityStandardAssets_Utility_TimedObjectActivator_Entries_op_Implicit()
		{
			UnityEngine.Object unityStandardAssets_Utility_TimedObjectActivator_Entries_cs_arg0 = default(UnityEngine.Object);
			// The null operand converts to false.
			var unityStandardAssets_Utility_TimedObjectActivator_Entries_cs_op_Implicit = (bool)unityStandardAssets_Utility_TimedObjectActivator_Entries_cs_arg0;
			var unityStandardAssets_Utility_TimedObjectActivator_Entries_cs_staticInvoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);

			// Null leads, then the single operand.
			unityStandardAssets_Utility_TimedObjectActivator_Entries_cs_staticInvoker.Invoke(null, unityStandardAssets_Utility_TimedObjectActivator_Entries_cs_arg0);
			unityStandardAssets_Utility_TimedObjectActivator_Entries_cs_staticInvoker.Invoke(null);
		}


		/// <summary>
		/// Equality stub, the final method in this part of the class. It references the same
		/// operator and invoker type as the other equality stubs.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityStandardAssets_Utility_TimedObjectActivator_Entries_op_Equality()
		{

			UnityEngine.Object unityStandardAssets_Utility_TimedObjectActivator_Entries_cs_arg0 = default(UnityEngine.Object);
			UnityEngine.Object unityStandardAssets_Utility_TimedObjectActivator_Entries_cs_arg1 = default(UnityEngine.Object);
			// Both operands are null, so Unity's == returns true.
			var unityStandardAssets_Utility_TimedObjectActivator_Entries_cs_op_Equality = unityStandardAssets_Utility_TimedObjectActivator_Entries_cs_arg0 == unityStandardAssets_Utility_TimedObjectActivator_Entries_cs_arg1;
			var unityStandardAssets_Utility_TimedObjectActivator_Entries_cs_staticInvoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);

			// This references the argument-taking Invoke shape on the two-operand bool invoker.
			unityStandardAssets_Utility_TimedObjectActivator_Entries_cs_staticInvoker.Invoke(null, unityStandardAssets_Utility_TimedObjectActivator_Entries_cs_arg0, unityStandardAssets_Utility_TimedObjectActivator_Entries_cs_arg1);
			// This references the shape with only the leading argument, the last call in the class
			// body shown.
			unityStandardAssets_Utility_TimedObjectActivator_Entries_cs_staticInvoker.Invoke(null);
		}

	}
}
