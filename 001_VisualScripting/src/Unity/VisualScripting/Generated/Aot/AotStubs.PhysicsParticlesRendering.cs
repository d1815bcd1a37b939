/*
 * Holds preserved stub methods whose only job is to make certain operator calls and generic
 * instantiations appear in compiled code. Each stub declares null UnityEngine.Object locals and
 * applies one UnityEngine.Object operator: ==, != or the implicit bool conversion. It then builds
 * a StaticFunctionInvoker whose type arguments match that operator's signature and calls Invoke on
 * it. No stub takes input, returns a value or touches shared state, and every computed result is
 * discarded, so the stubs have no call order among themselves. AotStubs is declared partial, so
 * other declarations of the class can add members beside these.
 */
using System;
using Unity.VisualScripting;
using Unity.VisualScripting.FullSerializer;
using UnityEngine;

namespace Unity.VisualScripting.Generated.Aot
{
	public partial class AotStubs
	{
		/// <summary>
		/// Preserve keeps this method through Unity's managed code stripping without needing any
		/// caller. Without the attribute the stripper could remove the method, and with it the
		/// operator call and generic instantiation that it references.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_Networking_PlayerConnection_PlayerConnection_op_Equality()
		{
			// Both operands are declared as UnityEngine.Object and set to default, which is null.
			// The == below therefore resolves to UnityEngine.Object's overload, whatever type the
			// method name mentions.
			UnityEngine.Object o0=default(UnityEngine.Object);UnityEngine.Object o1=default(UnityEngine.Object);
			// When both operands are null, UnityEngine.Object's == reports true. The value goes
			// into an unused local only because a bare comparison is not a valid C# statement.
			var ok=o0==o1;
			// The type arguments follow the operator's shape: the two UnityEngine.Object parameter
			// types, then the Boolean result. Every Invoke call starts with a null target, as a
			// static operator has no instance. The first call passes both operands and the second
			// passes only the target, so both call forms are referenced for this instantiation.
			var i=new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,System.Boolean>(null);i.Invoke(null,o0,o1);i.Invoke(null);
		}
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_Networking_PlayerConnection_PlayerConnection_op_Inequality()
		{
			UnityEngine.Object o0=default(UnityEngine.Object);UnityEngine.Object o1=default(UnityEngine.Object);
			// != on UnityEngine.Object is the negation of its equality check, so with both
			// operands null it yields false. As with ok above, the result is never read.
			var ok=o0!=o1;
			// != has the same parameter and result types as ==, so this reuses the invoker
			// instantiation from the equality stub rather than adding a new one.
			var i=new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,System.Boolean>(null);i.Invoke(null,o0,o1);i.Invoke(null);
		}
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_Rendering_GraphicsSettings_op_Implicit()
		{
			// Only one operand is needed here because the conversion operator takes a single
			// UnityEngine.Object.
			UnityEngine.Object o0=default(UnityEngine.Object);
			// The cast to Boolean calls UnityEngine.Object's implicit bool operator, which gives
			// false for a null object. To match that signature, the invoker drops to one parameter
			// type plus the Boolean result. It is again called once with the operand and once with
			// only the target.
			var result=(System.Boolean)o0;var i=new StaticFunctionInvoker<UnityEngine.Object,System.Boolean>(null);i.Invoke(null,o0);i.Invoke(null);
		}
		/// <summary>
		/// From here on, each named type gets the same trio of conversion, equality and inequality
		/// stubs. Every body uses UnityEngine.Object, so all trios reference the same three
		/// operators and the same two invoker instantiations. Deleting one trio therefore drops no
		/// reference while any other trio remains.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_Rendering_GraphicsSettings_op_Equality()
		{
			UnityEngine.Object o0=default(UnityEngine.Object);UnityEngine.Object o1=default(UnityEngine.Object);
			var ok=o0==o1;
			var i=new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,System.Boolean>(null);i.Invoke(null,o0,o1);i.Invoke(null);
		}
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_Rendering_GraphicsSettings_op_Inequality()
		{
			UnityEngine.Object o0=default(UnityEngine.Object);UnityEngine.Object o1=default(UnityEngine.Object);
			var ok=o0!=o1;
			var i=new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,System.Boolean>(null);i.Invoke(null,o0,o1);i.Invoke(null);
		}
		/// <summary>
		/// The operator that gets compiled depends only on the declared type of o0 and o1, not on
		/// the method name. In this stub, as in every other, that type is UnityEngine.Object.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_Rendering_RenderPipelineAsset_op_Implicit()
		{
			UnityEngine.Object o0=default(UnityEngine.Object);
			var result=(System.Boolean)o0;var i=new StaticFunctionInvoker<UnityEngine.Object,System.Boolean>(null);i.Invoke(null,o0);i.Invoke(null);
		}
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_Rendering_RenderPipelineAsset_op_Equality()
		{
			// o0 and o1 are locals scoped to this method body. Reusing the same names in every
			// stub shares nothing between stubs.
			UnityEngine.Object o0=default(UnityEngine.Object);UnityEngine.Object o1=default(UnityEngine.Object);
			var ok=o0==o1;
			var i=new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,System.Boolean>(null);i.Invoke(null,o0,o1);i.Invoke(null);
		}
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_Rendering_RenderPipelineAsset_op_Inequality()
		{
			UnityEngine.Object o0=default(UnityEngine.Object);UnityEngine.Object o1=default(UnityEngine.Object);
			var ok=o0!=o1;
			var i=new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,System.Boolean>(null);i.Invoke(null,o0,o1);i.Invoke(null);
		}
		/// <summary>
		/// No UnityEngine.Object instance is created anywhere in these stubs, since every operand
		/// is the null default. Each operator call therefore runs only its null-handling path.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_Rendering_RenderPipelineGlobalSettings_op_Implicit()
		{
			UnityEngine.Object o0=default(UnityEngine.Object);
			var result=(System.Boolean)o0;var i=new StaticFunctionInvoker<UnityEngine.Object,System.Boolean>(null);i.Invoke(null,o0);i.Invoke(null);
		}
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_Rendering_RenderPipelineGlobalSettings_op_Equality()
		{
			UnityEngine.Object o0=default(UnityEngine.Object);UnityEngine.Object o1=default(UnityEngine.Object);
			var ok=o0==o1;
			// The invoker is built with null as its constructor argument and never stored. It
			// lives only long enough for the two Invoke calls that follow.
			var i=new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,System.Boolean>(null);i.Invoke(null,o0,o1);i.Invoke(null);
		}
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_Rendering_RenderPipelineGlobalSettings_op_Inequality()
		{
			UnityEngine.Object o0=default(UnityEngine.Object);UnityEngine.Object o1=default(UnityEngine.Object);
			var ok=o0!=o1;
			var i=new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,System.Boolean>(null);i.Invoke(null,o0,o1);i.Invoke(null);
		}
		/// <summary>
		/// The conversion stubs use an invoker with two type arguments and the comparison stubs one
		/// with three. A new stub for another operator needs type arguments that list each
		/// parameter type and then the return type, in that order.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_Rendering_SortingGroup_op_Implicit()
		{
			UnityEngine.Object o0=default(UnityEngine.Object);
			var result=(System.Boolean)o0;var i=new StaticFunctionInvoker<UnityEngine.Object,System.Boolean>(null);i.Invoke(null,o0);i.Invoke(null);
		}
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_Rendering_SortingGroup_op_Equality()
		{
			UnityEngine.Object o0=default(UnityEngine.Object);UnityEngine.Object o1=default(UnityEngine.Object);
			// Swapping == for a call to Equals would reference a different member, object.Equals,
			// rather than the overloaded operator. The operator must stay as written for the
			// op_Equality reference to exist.
			var ok=o0==o1;
			var i=new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,System.Boolean>(null);i.Invoke(null,o0,o1);i.Invoke(null);
		}
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_Rendering_SortingGroup_op_Inequality()
		{
			UnityEngine.Object o0=default(UnityEngine.Object);UnityEngine.Object o1=default(UnityEngine.Object);
			var ok=o0!=o1;
			var i=new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,System.Boolean>(null);i.Invoke(null,o0,o1);i.Invoke(null);
		}
		/// <summary>
		/// The order of stubs within a trio, and of trios within the class, has no effect. No stub
		/// reads anything that another one sets.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_Playables_PlayableAsset_op_Implicit()
		{
			UnityEngine.Object o0=default(UnityEngine.Object);
			var result=(System.Boolean)o0;var i=new StaticFunctionInvoker<UnityEngine.Object,System.Boolean>(null);i.Invoke(null,o0);i.Invoke(null);
		}
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_Playables_PlayableAsset_op_Equality()
		{
			UnityEngine.Object o0=default(UnityEngine.Object);UnityEngine.Object o1=default(UnityEngine.Object);
			var ok=o0==o1;
			var i=new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,System.Boolean>(null);i.Invoke(null,o0,o1);i.Invoke(null);
		}
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_Playables_PlayableAsset_op_Inequality()
		{
			UnityEngine.Object o0=default(UnityEngine.Object);UnityEngine.Object o1=default(UnityEngine.Object);
			// Inequality stubs are kept alongside equality ones even though they share an invoker
			// type. Each still references its own operator method, op_Inequality, which equality
			// alone would not pull in.
			var ok=o0!=o1;
			var i=new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,System.Boolean>(null);i.Invoke(null,o0,o1);i.Invoke(null);
		}
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_Experimental_Rendering_RayTracingShader_op_Implicit()
		{
			UnityEngine.Object o0=default(UnityEngine.Object);
			var result=(System.Boolean)o0;var i=new StaticFunctionInvoker<UnityEngine.Object,System.Boolean>(null);i.Invoke(null,o0);i.Invoke(null);
		}
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_Experimental_Rendering_RayTracingShader_op_Equality()
		{
			UnityEngine.Object o0=default(UnityEngine.Object);UnityEngine.Object o1=default(UnityEngine.Object);
			var ok=o0==o1;
			var i=new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,System.Boolean>(null);i.Invoke(null,o0,o1);i.Invoke(null);
		}
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_Experimental_Rendering_RayTracingShader_op_Inequality()
		{
			UnityEngine.Object o0=default(UnityEngine.Object);UnityEngine.Object o1=default(UnityEngine.Object);
			var ok=o0!=o1;
			var i=new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,System.Boolean>(null);i.Invoke(null,o0,o1);i.Invoke(null);
		}
		/// <summary>
		/// Like the trios above, this one changes nothing but the method names. Its bodies compile
		/// to the same calls on UnityEngine.Object.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_Playables_PlayableDirector_op_Implicit()
		{
			UnityEngine.Object o0=default(UnityEngine.Object);
			var result=(System.Boolean)o0;var i=new StaticFunctionInvoker<UnityEngine.Object,System.Boolean>(null);i.Invoke(null,o0);i.Invoke(null);
		}
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_Playables_PlayableDirector_op_Equality()
		{
			UnityEngine.Object o0=default(UnityEngine.Object);UnityEngine.Object o1=default(UnityEngine.Object);
			var ok=o0==o1;
			var i=new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,System.Boolean>(null);i.Invoke(null,o0,o1);i.Invoke(null);
		}
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_Playables_PlayableDirector_op_Inequality()
		{
			UnityEngine.Object o0=default(UnityEngine.Object);UnityEngine.Object o1=default(UnityEngine.Object);
			var ok=o0!=o1;
			var i=new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,System.Boolean>(null);i.Invoke(null,o0,o1);i.Invoke(null);
		}
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_GUISkin_op_Implicit()
		{
			UnityEngine.Object o0=default(UnityEngine.Object);
			// The result local of a conversion stub is typed Boolean through the cast, not through
			// the invoker. The invoker's last type argument must still be Boolean to mirror that
			// return type.
			var result=(System.Boolean)o0;var i=new StaticFunctionInvoker<UnityEngine.Object,System.Boolean>(null);i.Invoke(null,o0);i.Invoke(null);
		}
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_GUISkin_op_Equality()
		{
			UnityEngine.Object o0=default(UnityEngine.Object);UnityEngine.Object o1=default(UnityEngine.Object);
			var ok=o0==o1;
			var i=new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,System.Boolean>(null);i.Invoke(null,o0,o1);i.Invoke(null);
		}
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_GUISkin_op_Inequality()
		{
			UnityEngine.Object o0=default(UnityEngine.Object);UnityEngine.Object o1=default(UnityEngine.Object);
			var ok=o0!=o1;
			var i=new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,System.Boolean>(null);i.Invoke(null,o0,o1);i.Invoke(null);
		}
		/// <summary>
		/// Each Invoke call receives a fixed number of arguments: a two-operand call for
		/// comparisons and a one-operand call for the conversion. In both cases a bare target-only
		/// call comes after it.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_ParticleSystem_op_Implicit()
		{
			UnityEngine.Object o0=default(UnityEngine.Object);
			var result=(System.Boolean)o0;var i=new StaticFunctionInvoker<UnityEngine.Object,System.Boolean>(null);i.Invoke(null,o0);i.Invoke(null);
		}
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_ParticleSystem_op_Equality()
		{
			UnityEngine.Object o0=default(UnityEngine.Object);UnityEngine.Object o1=default(UnityEngine.Object);
			var ok=o0==o1;
			var i=new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,System.Boolean>(null);i.Invoke(null,o0,o1);i.Invoke(null);
		}
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_ParticleSystem_op_Inequality()
		{
			UnityEngine.Object o0=default(UnityEngine.Object);UnityEngine.Object o1=default(UnityEngine.Object);
			var ok=o0!=o1;
			var i=new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,System.Boolean>(null);i.Invoke(null,o0,o1);i.Invoke(null);
		}
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_ParticleSystemRenderer_op_Implicit()
		{
			// Renaming a stub does not alter what it references. Only edits to the body's types or
			// operator expressions change the compiled instantiations.
			UnityEngine.Object o0=default(UnityEngine.Object);
			var result=(System.Boolean)o0;var i=new StaticFunctionInvoker<UnityEngine.Object,System.Boolean>(null);i.Invoke(null,o0);i.Invoke(null);
		}
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_ParticleSystemRenderer_op_Equality()
		{
			UnityEngine.Object o0=default(UnityEngine.Object);UnityEngine.Object o1=default(UnityEngine.Object);
			var ok=o0==o1;
			var i=new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,System.Boolean>(null);i.Invoke(null,o0,o1);i.Invoke(null);
		}
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_ParticleSystemRenderer_op_Inequality()
		{
			UnityEngine.Object o0=default(UnityEngine.Object);UnityEngine.Object o1=default(UnityEngine.Object);
			var ok=o0!=o1;
			var i=new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,System.Boolean>(null);i.Invoke(null,o0,o1);i.Invoke(null);
		}
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_ParticleSystemForceField_op_Implicit()
		{
			UnityEngine.Object o0=default(UnityEngine.Object);
			var result=(System.Boolean)o0;var i=new StaticFunctionInvoker<UnityEngine.Object,System.Boolean>(null);i.Invoke(null,o0);i.Invoke(null);
		}
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_ParticleSystemForceField_op_Equality()
		{
			UnityEngine.Object o0=default(UnityEngine.Object);UnityEngine.Object o1=default(UnityEngine.Object);
			var ok=o0==o1;
			var i=new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,System.Boolean>(null);i.Invoke(null,o0,o1);i.Invoke(null);
		}
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_ParticleSystemForceField_op_Inequality()
		{
			UnityEngine.Object o0=default(UnityEngine.Object);UnityEngine.Object o1=default(UnityEngine.Object);
			var ok=o0!=o1;
			var i=new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,System.Boolean>(null);i.Invoke(null,o0,o1);i.Invoke(null);
		}
		/// <summary>
		/// Every method is public and static, so each can be reached by reflection without an
		/// instance of AotStubs.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_ArticulationBody_op_Implicit()
		{
			UnityEngine.Object o0=default(UnityEngine.Object);
			var result=(System.Boolean)o0;var i=new StaticFunctionInvoker<UnityEngine.Object,System.Boolean>(null);i.Invoke(null,o0);i.Invoke(null);
		}
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_ArticulationBody_op_Equality()
		{
			UnityEngine.Object o0=default(UnityEngine.Object);UnityEngine.Object o1=default(UnityEngine.Object);
			var ok=o0==o1;
			var i=new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,System.Boolean>(null);i.Invoke(null,o0,o1);i.Invoke(null);
		}
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_ArticulationBody_op_Inequality()
		{
			UnityEngine.Object o0=default(UnityEngine.Object);UnityEngine.Object o1=default(UnityEngine.Object);
			var ok=o0!=o1;
			var i=new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,System.Boolean>(null);i.Invoke(null,o0,o1);i.Invoke(null);
		}
		/// <summary>
		/// The same pattern repeats for the physics-related names below: null operands, one
		/// operator, one matching invoker, two Invoke calls.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_PhysicMaterial_op_Implicit()
		{
			UnityEngine.Object o0=default(UnityEngine.Object);
			var result=(System.Boolean)o0;var i=new StaticFunctionInvoker<UnityEngine.Object,System.Boolean>(null);i.Invoke(null,o0);i.Invoke(null);
		}
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_PhysicMaterial_op_Equality()
		{
			UnityEngine.Object o0=default(UnityEngine.Object);UnityEngine.Object o1=default(UnityEngine.Object);
			var ok=o0==o1;
			var i=new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,System.Boolean>(null);i.Invoke(null,o0,o1);i.Invoke(null);
		}
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_PhysicMaterial_op_Inequality()
		{
			UnityEngine.Object o0=default(UnityEngine.Object);UnityEngine.Object o1=default(UnityEngine.Object);
			var ok=o0!=o1;
			var i=new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,System.Boolean>(null);i.Invoke(null,o0,o1);i.Invoke(null);
		}
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_Rigidbody_op_Implicit()
		{
			UnityEngine.Object o0=default(UnityEngine.Object);
			// With a null operand this conversion yields false, so result is false whenever the
			// stub runs.
			var result=(System.Boolean)o0;var i=new StaticFunctionInvoker<UnityEngine.Object,System.Boolean>(null);i.Invoke(null,o0);i.Invoke(null);
		}
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_Rigidbody_op_Equality()
		{
			UnityEngine.Object o0=default(UnityEngine.Object);UnityEngine.Object o1=default(UnityEngine.Object);
			var ok=o0==o1;
			var i=new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,System.Boolean>(null);i.Invoke(null,o0,o1);i.Invoke(null);
		}
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_Rigidbody_op_Inequality()
		{
			UnityEngine.Object o0=default(UnityEngine.Object);UnityEngine.Object o1=default(UnityEngine.Object);
			var ok=o0!=o1;
			var i=new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,System.Boolean>(null);i.Invoke(null,o0,o1);i.Invoke(null);
		}
		/// <summary>
		/// Collider's trio follows the shared template exactly. Its equality form traces as null ==
		/// null giving true and its inequality form as null != null giving false.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_Collider_op_Implicit()
		{
			UnityEngine.Object o0=default(UnityEngine.Object);
			var result=(System.Boolean)o0;var i=new StaticFunctionInvoker<UnityEngine.Object,System.Boolean>(null);i.Invoke(null,o0);i.Invoke(null);
		}
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_Collider_op_Equality()
		{
			UnityEngine.Object o0=default(UnityEngine.Object);UnityEngine.Object o1=default(UnityEngine.Object);
			var ok=o0==o1;
			var i=new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,System.Boolean>(null);i.Invoke(null,o0,o1);i.Invoke(null);
		}
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_Collider_op_Inequality()
		{
			UnityEngine.Object o0=default(UnityEngine.Object);UnityEngine.Object o1=default(UnityEngine.Object);
			var ok=o0!=o1;
			var i=new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,System.Boolean>(null);i.Invoke(null,o0,o1);i.Invoke(null);
		}
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_CharacterController_op_Implicit()
		{
			UnityEngine.Object o0=default(UnityEngine.Object);
			var result=(System.Boolean)o0;var i=new StaticFunctionInvoker<UnityEngine.Object,System.Boolean>(null);i.Invoke(null,o0);i.Invoke(null);
		}
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_CharacterController_op_Equality()
		{
			UnityEngine.Object o0=default(UnityEngine.Object);UnityEngine.Object o1=default(UnityEngine.Object);
			var ok=o0==o1;
			var i=new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,System.Boolean>(null);i.Invoke(null,o0,o1);i.Invoke(null);
		}
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_CharacterController_op_Inequality()
		{
			UnityEngine.Object o0=default(UnityEngine.Object);UnityEngine.Object o1=default(UnityEngine.Object);
			var ok=o0!=o1;
			var i=new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,System.Boolean>(null);i.Invoke(null,o0,o1);i.Invoke(null);
		}
		/// <summary>
		/// Adding a trio for another name means copying these three bodies unchanged, since nothing
		/// in them varies with the named type.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_MeshCollider_op_Implicit()
		{
			UnityEngine.Object o0=default(UnityEngine.Object);
			var result=(System.Boolean)o0;var i=new StaticFunctionInvoker<UnityEngine.Object,System.Boolean>(null);i.Invoke(null,o0);i.Invoke(null);
		}
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_MeshCollider_op_Equality()
		{
			UnityEngine.Object o0=default(UnityEngine.Object);UnityEngine.Object o1=default(UnityEngine.Object);
			var ok=o0==o1;
			var i=new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,System.Boolean>(null);i.Invoke(null,o0,o1);i.Invoke(null);
		}
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_MeshCollider_op_Inequality()
		{
			UnityEngine.Object o0=default(UnityEngine.Object);UnityEngine.Object o1=default(UnityEngine.Object);
			var ok=o0!=o1;
			var i=new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,System.Boolean>(null);i.Invoke(null,o0,o1);i.Invoke(null);
		}
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_CapsuleCollider_op_Implicit()
		{
			UnityEngine.Object o0=default(UnityEngine.Object);
			var result=(System.Boolean)o0;var i=new StaticFunctionInvoker<UnityEngine.Object,System.Boolean>(null);i.Invoke(null,o0);i.Invoke(null);
		}
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_CapsuleCollider_op_Equality()
		{
			UnityEngine.Object o0=default(UnityEngine.Object);UnityEngine.Object o1=default(UnityEngine.Object);
			var ok=o0==o1;
			var i=new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,System.Boolean>(null);i.Invoke(null,o0,o1);i.Invoke(null);
		}
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_CapsuleCollider_op_Inequality()
		{
			UnityEngine.Object o0=default(UnityEngine.Object);UnityEngine.Object o1=default(UnityEngine.Object);
			var ok=o0!=o1;
			var i=new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,System.Boolean>(null);i.Invoke(null,o0,o1);i.Invoke(null);
		}
		/// <summary>
		/// This conversion stub ends the class body. It references the same one-parameter invoker
		/// instantiation as the earlier conversion stubs, so it brings in no new instantiation.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_BoxCollider_op_Implicit()
		{
			UnityEngine.Object o0=default(UnityEngine.Object);
			var result=(System.Boolean)o0;var i=new StaticFunctionInvoker<UnityEngine.Object,System.Boolean>(null);i.Invoke(null,o0);i.Invoke(null);
		}
	}
}
