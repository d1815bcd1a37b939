/*
 * Declares static stub methods on the partial AotStubs class. Each stub writes out one operator of
 * UnityEngine.Object: equality, inequality or the implicit conversion to bool. It then builds a
 * StaticFunctionInvoker whose generic arguments match that operator's signature and calls its
 * Invoke twice. The methods share no state and need no call order, and every value in them starts
 * as default, so every operand they pass is null. The part of each method name before op_Equality,
 * op_Inequality or op_Implicit differs from stub to stub, yet the operand type is
 * UnityEngine.Object in every one of them.
 */
using System;
using UnityEngine;
using UnityEngine.Scripting;

namespace Unity.VisualScripting.Generated.Aot
{
	/// <summary>
	/// Nothing in this file calls these methods at run time. They exist so the build sees each
	/// operator and each invoker closure as used. Preserve on the class (once, in another part) keeps it from being
	/// removed when managed code stripping drops types that nothing references.
	/// </summary>
	public partial class AotStubs
	{
		/// <summary>
		/// The Preserve attribute on this method keeps code stripping from removing it, even though
		/// nothing calls it. The prefix match_position is used as it stands, and the body refers to
		/// no type of that name, only to UnityEngine.Object and the invoker.
		/// </summary>
		[Preserve]
		public static void match_position_op_Equality()
		{
			// Both operands are default, which for the reference type UnityEngine.Object is null.
			// Unity's overloaded == treats two null operands as equal, so v would be true if the
			// method were run.
			UnityEngine.Object a = default;
			UnityEngine.Object b = default;
			// The comparison is written on locals typed as UnityEngine.Object so that the compiler
			// binds it to that class's own operator ==. With locals typed as object it would
			// become a plain reference comparison, and Unity's operator would not be referenced at
			// all.
			bool v = a == b;

			// The generic arguments mirror the operator's signature: two UnityEngine.Object
			// parameters, then the bool return type. The constructor gets default as its one
			// argument. If the operator's operand types change, these arguments have to change to
			// match.
			var f_Unity_VisualScripting_Generated_Aot_AotStubs_match_position_op_Equality_UnityEngine_Object_UnityEngine_Object_bool = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
			// default goes in the first position, and a and b follow in the same order as the
			// generic parameter types, giving the call shape with every typed operand supplied.
			f_Unity_VisualScripting_Generated_Aot_AotStubs_match_position_op_Equality_UnityEngine_Object_UnityEngine_Object_bool.Invoke(default, a, b);
			// This call supplies only the first position, so both Invoke call shapes for this
			// closed invoker type appear in the method; keep the pair together when copying a
			// stub.
			f_Unity_VisualScripting_Generated_Aot_AotStubs_match_position_op_Equality_UnityEngine_Object_UnityEngine_Object_bool.Invoke(default);
		}
		/// <summary>
		/// Same layout as the equality stub, with != in place of ==. On the two null operands
		/// Unity's != yields false, the opposite of the true that the equality stub would compute.
		/// </summary>
		[Preserve]
		public static void match_position_op_Inequality()
		{
			UnityEngine.Object a = default;
			UnityEngine.Object b = default;
			// Unity declares != as an operator of its own, separate from ==, so this line is what
			// puts a reference to the inequality operator in the method. Rewriting it as !(a == b)
			// would reference == instead.
			bool v = a != b;

			// The closed type is the same as the equality stub's, because both operators take two
			// UnityEngine.Object values and return bool. Each stub still declares its own local,
			// which exists only inside that method.
			var f_Unity_VisualScripting_Generated_Aot_AotStubs_match_position_op_Inequality_UnityEngine_Object_UnityEngine_Object_bool = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
			f_Unity_VisualScripting_Generated_Aot_AotStubs_match_position_op_Inequality_UnityEngine_Object_UnityEngine_Object_bool.Invoke(default, a, b);
			f_Unity_VisualScripting_Generated_Aot_AotStubs_match_position_op_Inequality_UnityEngine_Object_UnityEngine_Object_bool.Invoke(default);
		}
		/// <summary>
		/// The implicit-conversion stub has a single operand, so it pairs with the two-argument
		/// StaticFunctionInvoker form (parameter type, then return type). The comparison stubs use
		/// the three-argument form instead.
		/// </summary>
		[Preserve]
		public static void ActorCOMTransform_op_Implicit()
		{
			UnityEngine.Object exists = default;
			// Assigning a UnityEngine.Object to a bool binds to Unity's implicit conversion
			// operator, which reports whether the object exists and has not been destroyed. exists
			// is null here, so v would be false. Declaring exists as object instead would not
			// compile, since object has no conversion to bool.
			bool v = exists;

			// UnityEngine.Object is the one parameter type and bool the return type, matching the
			// conversion operator used just above.
			var f__Unity_VisualScripting_Generated_Aot_AotStubs_ActorCOMTransform_op_Implicit_UnityEngine_Object_bool = new StaticFunctionInvoker<UnityEngine.Object, bool>(default);
			// default fills the first position, and exists is the single typed argument that
			// follows it.
			f__Unity_VisualScripting_Generated_Aot_AotStubs_ActorCOMTransform_op_Implicit_UnityEngine_Object_bool.Invoke(default, exists);
			// As in the comparison stubs, a second call with only the first position supplied
			// covers the other Invoke call shape for this closed type.
			f__Unity_VisualScripting_Generated_Aot_AotStubs_ActorCOMTransform_op_Implicit_UnityEngine_Object_bool.Invoke(default);
		}
		/// <summary>
		/// From here on, each prefix gets the same three stubs (implicit conversion, equality and
		/// inequality), differing only in method and local names. A new prefix is added by copying
		/// all three with the prefix changed.
		/// </summary>
		[Preserve]
		public static void ActorCOMTransform_op_Equality()
		{
			UnityEngine.Object a = default;
			UnityEngine.Object b = default;
			// With both operands null, this evaluates to true under Unity's equality rules.
			bool v = a == b;

			// Same closed invoker type as every comparison stub: UnityEngine.Object twice for the
			// parameters, then bool for the result.
			var f_Unity_VisualScripting_Generated_Aot_AotStubs_ActorCOMTransform_op_Equality_UnityEngine_Object_UnityEngine_Object_bool = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
			f_Unity_VisualScripting_Generated_Aot_AotStubs_ActorCOMTransform_op_Equality_UnityEngine_Object_UnityEngine_Object_bool.Invoke(default, a, b);
			f_Unity_VisualScripting_Generated_Aot_AotStubs_ActorCOMTransform_op_Equality_UnityEngine_Object_UnityEngine_Object_bool.Invoke(default);
		}
		/// <summary>
		/// Inequality stub for the ActorCOMTransform prefix. Its body matches every other
		/// inequality stub apart from names, and its result on two nulls would be false.
		/// </summary>
		[Preserve]
		public static void ActorCOMTransform_op_Inequality()
		{
			UnityEngine.Object a = default;
			UnityEngine.Object b = default;
			// Unity's != on the two null locals returns false, the negation of what == returns on
			// the same pair.
			bool v = a != b;

			var f_Unity_VisualScripting_Generated_Aot_AotStubs_ActorCOMTransform_op_Inequality_UnityEngine_Object_UnityEngine_Object_bool = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
			f_Unity_VisualScripting_Generated_Aot_AotStubs_ActorCOMTransform_op_Inequality_UnityEngine_Object_UnityEngine_Object_bool.Invoke(default, a, b);
			f_Unity_VisualScripting_Generated_Aot_AotStubs_ActorCOMTransform_op_Inequality_UnityEngine_Object_UnityEngine_Object_bool.Invoke(default);
		}
		/// <summary>
		/// The ActorSpawner group begins here with the conversion stub. The local exists is null,
		/// so the conversion would give false, the same result a destroyed object gives.
		/// </summary>
		[Preserve]
		public static void ActorSpawner_op_Implicit()
		{
			UnityEngine.Object exists = default;
			bool v = exists;

			// The local's name strings together namespace, class, method name, parameter types and
			// return type. Each local is scoped to its own method, so two stubs could even share a
			// name without conflict.
			var f__Unity_VisualScripting_Generated_Aot_AotStubs_ActorSpawner_op_Implicit_UnityEngine_Object_bool = new StaticFunctionInvoker<UnityEngine.Object, bool>(default);
			f__Unity_VisualScripting_Generated_Aot_AotStubs_ActorSpawner_op_Implicit_UnityEngine_Object_bool.Invoke(default, exists);
			f__Unity_VisualScripting_Generated_Aot_AotStubs_ActorSpawner_op_Implicit_UnityEngine_Object_bool.Invoke(default);
		}
		/// <summary>
		/// Equality stub for ActorSpawner; it differs from the other equality stubs only in its
		/// method and local names, and v would be true for the two nulls.
		/// </summary>
		[Preserve]
		public static void ActorSpawner_op_Equality()
		{
			UnityEngine.Object a = default;
			UnityEngine.Object b = default;
			bool v = a == b;

			var f_Unity_VisualScripting_Generated_Aot_AotStubs_ActorSpawner_op_Equality_UnityEngine_Object_UnityEngine_Object_bool = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
			f_Unity_VisualScripting_Generated_Aot_AotStubs_ActorSpawner_op_Equality_UnityEngine_Object_UnityEngine_Object_bool.Invoke(default, a, b);
			f_Unity_VisualScripting_Generated_Aot_AotStubs_ActorSpawner_op_Equality_UnityEngine_Object_UnityEngine_Object_bool.Invoke(default);
		}
		/// <summary>
		/// Inequality stub for ActorSpawner. Unity's != and == on the same pair of null operands
		/// return opposite values: false here against true in the stub above.
		/// </summary>
		[Preserve]
		public static void ActorSpawner_op_Inequality()
		{
			UnityEngine.Object a = default;
			UnityEngine.Object b = default;
			bool v = a != b;

			var f_Unity_VisualScripting_Generated_Aot_AotStubs_ActorSpawner_op_Inequality_UnityEngine_Object_UnityEngine_Object_bool = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
			f_Unity_VisualScripting_Generated_Aot_AotStubs_ActorSpawner_op_Inequality_UnityEngine_Object_UnityEngine_Object_bool.Invoke(default, a, b);
			f_Unity_VisualScripting_Generated_Aot_AotStubs_ActorSpawner_op_Inequality_UnityEngine_Object_UnityEngine_Object_bool.Invoke(default);
		}
		/// <summary>
		/// The AddRandomVelocity group starts with its conversion stub. That stub builds the
		/// single-parameter invoker, whose first Invoke takes the default first position plus one
		/// operand.
		/// </summary>
		[Preserve]
		public static void AddRandomVelocity_op_Implicit()
		{
			UnityEngine.Object exists = default;
			// The operand is held in a local typed as UnityEngine.Object, so the bool assignment
			// below can only resolve to Unity's conversion operator; for null the result is false.
			bool v = exists;

			var f__Unity_VisualScripting_Generated_Aot_AotStubs_AddRandomVelocity_op_Implicit_UnityEngine_Object_bool = new StaticFunctionInvoker<UnityEngine.Object, bool>(default);
			f__Unity_VisualScripting_Generated_Aot_AotStubs_AddRandomVelocity_op_Implicit_UnityEngine_Object_bool.Invoke(default, exists);
			f__Unity_VisualScripting_Generated_Aot_AotStubs_AddRandomVelocity_op_Implicit_UnityEngine_Object_bool.Invoke(default);
		}
		/// <summary>
		/// Equality stub for AddRandomVelocity, identical in shape to the others; v would be true
		/// for the two nulls.
		/// </summary>
		[Preserve]
		public static void AddRandomVelocity_op_Equality()
		{
			UnityEngine.Object a = default;
			UnityEngine.Object b = default;
			bool v = a == b;

			var f_Unity_VisualScripting_Generated_Aot_AotStubs_AddRandomVelocity_op_Equality_UnityEngine_Object_UnityEngine_Object_bool = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
			f_Unity_VisualScripting_Generated_Aot_AotStubs_AddRandomVelocity_op_Equality_UnityEngine_Object_UnityEngine_Object_bool.Invoke(default, a, b);
			f_Unity_VisualScripting_Generated_Aot_AotStubs_AddRandomVelocity_op_Equality_UnityEngine_Object_UnityEngine_Object_bool.Invoke(default);
		}
		/// <summary>
		/// Inequality stub for AddRandomVelocity. The Invoke pair at its end receives default and
		/// then a and b, in that order, and then default alone.
		/// </summary>
		[Preserve]
		public static void AddRandomVelocity_op_Inequality()
		{
			UnityEngine.Object a = default;
			UnityEngine.Object b = default;
			bool v = a != b;

			var f_Unity_VisualScripting_Generated_Aot_AotStubs_AddRandomVelocity_op_Inequality_UnityEngine_Object_UnityEngine_Object_bool = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
			f_Unity_VisualScripting_Generated_Aot_AotStubs_AddRandomVelocity_op_Inequality_UnityEngine_Object_UnityEngine_Object_bool.Invoke(default, a, b);
			f_Unity_VisualScripting_Generated_Aot_AotStubs_AddRandomVelocity_op_Inequality_UnityEngine_Object_UnityEngine_Object_bool.Invoke(default);
		}
		/// <summary>
		/// The Blinker group follows the same pattern. Like every conversion stub, it uses one
		/// UnityEngine.Object local and the invoker closed over UnityEngine.Object and bool.
		/// </summary>
		[Preserve]
		public static void Blinker_op_Implicit()
		{
			UnityEngine.Object exists = default;
			bool v = exists;

			var f__Unity_VisualScripting_Generated_Aot_AotStubs_Blinker_op_Implicit_UnityEngine_Object_bool = new StaticFunctionInvoker<UnityEngine.Object, bool>(default);
			f__Unity_VisualScripting_Generated_Aot_AotStubs_Blinker_op_Implicit_UnityEngine_Object_bool.Invoke(default, exists);
			f__Unity_VisualScripting_Generated_Aot_AotStubs_Blinker_op_Implicit_UnityEngine_Object_bool.Invoke(default);
		}
		/// <summary>
		/// Equality stub for Blinker. The operands are declared afresh rather than shared with
		/// another stub, because each stub is a standalone static method with no fields to draw on.
		/// </summary>
		[Preserve]
		public static void Blinker_op_Equality()
		{
			UnityEngine.Object a = default;
			UnityEngine.Object b = default;
			bool v = a == b;

			var f_Unity_VisualScripting_Generated_Aot_AotStubs_Blinker_op_Equality_UnityEngine_Object_UnityEngine_Object_bool = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
			f_Unity_VisualScripting_Generated_Aot_AotStubs_Blinker_op_Equality_UnityEngine_Object_UnityEngine_Object_bool.Invoke(default, a, b);
			f_Unity_VisualScripting_Generated_Aot_AotStubs_Blinker_op_Equality_UnityEngine_Object_UnityEngine_Object_bool.Invoke(default);
		}
		/// <summary>
		/// Inequality stub for Blinker; it mirrors the equality stub above line for line apart from
		/// the operator and names, and computes false on the null pair.
		/// </summary>
		[Preserve]
		public static void Blinker_op_Inequality()
		{
			UnityEngine.Object a = default;
			UnityEngine.Object b = default;
			bool v = a != b;

			var f_Unity_VisualScripting_Generated_Aot_AotStubs_Blinker_op_Inequality_UnityEngine_Object_UnityEngine_Object_bool = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
			f_Unity_VisualScripting_Generated_Aot_AotStubs_Blinker_op_Inequality_UnityEngine_Object_UnityEngine_Object_bool.Invoke(default, a, b);
			f_Unity_VisualScripting_Generated_Aot_AotStubs_Blinker_op_Inequality_UnityEngine_Object_UnityEngine_Object_bool.Invoke(default);
		}
		/// <summary>
		/// ColliderHighlighter group. The conversion stub's result on a null operand is false,
		/// because Unity's conversion checks that the object exists, and a destroyed object would
		/// also give false.
		/// </summary>
		[Preserve]
		public static void ColliderHighlighter_op_Implicit()
		{
			UnityEngine.Object exists = default;
			bool v = exists;

			var f__Unity_VisualScripting_Generated_Aot_AotStubs_ColliderHighlighter_op_Implicit_UnityEngine_Object_bool = new StaticFunctionInvoker<UnityEngine.Object, bool>(default);
			f__Unity_VisualScripting_Generated_Aot_AotStubs_ColliderHighlighter_op_Implicit_UnityEngine_Object_bool.Invoke(default, exists);
			f__Unity_VisualScripting_Generated_Aot_AotStubs_ColliderHighlighter_op_Implicit_UnityEngine_Object_bool.Invoke(default);
		}
		/// <summary>
		/// Equality stub for ColliderHighlighter. If both locals held the same live object the
		/// operator would return true; with both null, as here, it returns true as well.
		/// </summary>
		[Preserve]
		public static void ColliderHighlighter_op_Equality()
		{
			UnityEngine.Object a = default;
			UnityEngine.Object b = default;
			bool v = a == b;

			var f_Unity_VisualScripting_Generated_Aot_AotStubs_ColliderHighlighter_op_Equality_UnityEngine_Object_UnityEngine_Object_bool = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
			f_Unity_VisualScripting_Generated_Aot_AotStubs_ColliderHighlighter_op_Equality_UnityEngine_Object_UnityEngine_Object_bool.Invoke(default, a, b);
			f_Unity_VisualScripting_Generated_Aot_AotStubs_ColliderHighlighter_op_Equality_UnityEngine_Object_UnityEngine_Object_bool.Invoke(default);
		}
		/// <summary>
		/// Inequality stub for ColliderHighlighter. Its invoker type matches the equality stub's,
		/// so only the operator line and the names tell the two apart.
		/// </summary>
		[Preserve]
		public static void ColliderHighlighter_op_Inequality()
		{
			UnityEngine.Object a = default;
			UnityEngine.Object b = default;
			bool v = a != b;

			var f_Unity_VisualScripting_Generated_Aot_AotStubs_ColliderHighlighter_op_Inequality_UnityEngine_Object_UnityEngine_Object_bool = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
			f_Unity_VisualScripting_Generated_Aot_AotStubs_ColliderHighlighter_op_Inequality_UnityEngine_Object_UnityEngine_Object_bool.Invoke(default, a, b);
			f_Unity_VisualScripting_Generated_Aot_AotStubs_ColliderHighlighter_op_Inequality_UnityEngine_Object_UnityEngine_Object_bool.Invoke(default);
		}
		/// <summary>
		/// The CollisionEventHandler group starts with its conversion stub. Its invoker's first
		/// Invoke passes default and then exists; the second passes default alone.
		/// </summary>
		[Preserve]
		public static void CollisionEventHandler_op_Implicit()
		{
			UnityEngine.Object exists = default;
			bool v = exists;

			var f__Unity_VisualScripting_Generated_Aot_AotStubs_CollisionEventHandler_op_Implicit_UnityEngine_Object_bool = new StaticFunctionInvoker<UnityEngine.Object, bool>(default);
			f__Unity_VisualScripting_Generated_Aot_AotStubs_CollisionEventHandler_op_Implicit_UnityEngine_Object_bool.Invoke(default, exists);
			f__Unity_VisualScripting_Generated_Aot_AotStubs_CollisionEventHandler_op_Implicit_UnityEngine_Object_bool.Invoke(default);
		}
		/// <summary>
		/// Equality stub for CollisionEventHandler, written like the others; the two null operands
		/// compare equal, giving true.
		/// </summary>
		[Preserve]
		public static void CollisionEventHandler_op_Equality()
		{
			UnityEngine.Object a = default;
			UnityEngine.Object b = default;
			bool v = a == b;

			var f_Unity_VisualScripting_Generated_Aot_AotStubs_CollisionEventHandler_op_Equality_UnityEngine_Object_UnityEngine_Object_bool = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
			f_Unity_VisualScripting_Generated_Aot_AotStubs_CollisionEventHandler_op_Equality_UnityEngine_Object_UnityEngine_Object_bool.Invoke(default, a, b);
			f_Unity_VisualScripting_Generated_Aot_AotStubs_CollisionEventHandler_op_Equality_UnityEngine_Object_UnityEngine_Object_bool.Invoke(default);
		}
		/// <summary>
		/// Inequality stub for CollisionEventHandler; with null a and b, the != expression
		/// evaluates to false.
		/// </summary>
		[Preserve]
		public static void CollisionEventHandler_op_Inequality()
		{
			UnityEngine.Object a = default;
			UnityEngine.Object b = default;
			bool v = a != b;

			var f_Unity_VisualScripting_Generated_Aot_AotStubs_CollisionEventHandler_op_Inequality_UnityEngine_Object_UnityEngine_Object_bool = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
			f_Unity_VisualScripting_Generated_Aot_AotStubs_CollisionEventHandler_op_Inequality_UnityEngine_Object_UnityEngine_Object_bool.Invoke(default, a, b);
			f_Unity_VisualScripting_Generated_Aot_AotStubs_CollisionEventHandler_op_Inequality_UnityEngine_Object_UnityEngine_Object_bool.Invoke(default);
		}
		/// <summary>
		/// DebugParticleFrames group. These stubs take no parameters and return nothing, and apart
		/// from the invoker calls they read and write only their own locals, so their order
		/// relative to one another does not matter.
		/// </summary>
		[Preserve]
		public static void DebugParticleFrames_op_Implicit()
		{
			UnityEngine.Object exists = default;
			bool v = exists;

			var f__Unity_VisualScripting_Generated_Aot_AotStubs_DebugParticleFrames_op_Implicit_UnityEngine_Object_bool = new StaticFunctionInvoker<UnityEngine.Object, bool>(default);
			f__Unity_VisualScripting_Generated_Aot_AotStubs_DebugParticleFrames_op_Implicit_UnityEngine_Object_bool.Invoke(default, exists);
			f__Unity_VisualScripting_Generated_Aot_AotStubs_DebugParticleFrames_op_Implicit_UnityEngine_Object_bool.Invoke(default);
		}
		/// <summary>
		/// Equality stub for DebugParticleFrames. It takes the same three steps as each equality
		/// stub: declare two null operands, compare them (true), then build and call the invoker.
		/// </summary>
		[Preserve]
		public static void DebugParticleFrames_op_Equality()
		{
			UnityEngine.Object a = default;
			UnityEngine.Object b = default;
			bool v = a == b;

			var f_Unity_VisualScripting_Generated_Aot_AotStubs_DebugParticleFrames_op_Equality_UnityEngine_Object_UnityEngine_Object_bool = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
			f_Unity_VisualScripting_Generated_Aot_AotStubs_DebugParticleFrames_op_Equality_UnityEngine_Object_UnityEngine_Object_bool.Invoke(default, a, b);
			f_Unity_VisualScripting_Generated_Aot_AotStubs_DebugParticleFrames_op_Equality_UnityEngine_Object_UnityEngine_Object_bool.Invoke(default);
		}
		/// <summary>
		/// Inequality stub for DebugParticleFrames; the bool it computes on the null pair would be
		/// false.
		/// </summary>
		[Preserve]
		public static void DebugParticleFrames_op_Inequality()
		{
			UnityEngine.Object a = default;
			UnityEngine.Object b = default;
			bool v = a != b;

			var f_Unity_VisualScripting_Generated_Aot_AotStubs_DebugParticleFrames_op_Inequality_UnityEngine_Object_UnityEngine_Object_bool = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
			f_Unity_VisualScripting_Generated_Aot_AotStubs_DebugParticleFrames_op_Inequality_UnityEngine_Object_UnityEngine_Object_bool.Invoke(default, a, b);
			f_Unity_VisualScripting_Generated_Aot_AotStubs_DebugParticleFrames_op_Inequality_UnityEngine_Object_UnityEngine_Object_bool.Invoke(default);
		}
		/// <summary>
		/// ExtrapolationCamera group, starting with the conversion stub on a single null operand,
		/// whose result would be false.
		/// </summary>
		[Preserve]
		public static void ExtrapolationCamera_op_Implicit()
		{
			UnityEngine.Object exists = default;
			bool v = exists;

			var f__Unity_VisualScripting_Generated_Aot_AotStubs_ExtrapolationCamera_op_Implicit_UnityEngine_Object_bool = new StaticFunctionInvoker<UnityEngine.Object, bool>(default);
			f__Unity_VisualScripting_Generated_Aot_AotStubs_ExtrapolationCamera_op_Implicit_UnityEngine_Object_bool.Invoke(default, exists);
			f__Unity_VisualScripting_Generated_Aot_AotStubs_ExtrapolationCamera_op_Implicit_UnityEngine_Object_bool.Invoke(default);
		}
		/// <summary>
		/// Equality stub for ExtrapolationCamera; the result on the null pair would be true.
		/// </summary>
		[Preserve]
		public static void ExtrapolationCamera_op_Equality()
		{
			UnityEngine.Object a = default;
			UnityEngine.Object b = default;
			bool v = a == b;

			var f_Unity_VisualScripting_Generated_Aot_AotStubs_ExtrapolationCamera_op_Equality_UnityEngine_Object_UnityEngine_Object_bool = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
			f_Unity_VisualScripting_Generated_Aot_AotStubs_ExtrapolationCamera_op_Equality_UnityEngine_Object_UnityEngine_Object_bool.Invoke(default, a, b);
			f_Unity_VisualScripting_Generated_Aot_AotStubs_ExtrapolationCamera_op_Equality_UnityEngine_Object_UnityEngine_Object_bool.Invoke(default);
		}
		/// <summary>
		/// Inequality stub for ExtrapolationCamera. The invoker's generic arguments stay
		/// UnityEngine.Object, UnityEngine.Object, bool whatever the prefix, because the operator
		/// is always UnityEngine.Object's.
		/// </summary>
		[Preserve]
		public static void ExtrapolationCamera_op_Inequality()
		{
			UnityEngine.Object a = default;
			UnityEngine.Object b = default;
			bool v = a != b;

			var f_Unity_VisualScripting_Generated_Aot_AotStubs_ExtrapolationCamera_op_Inequality_UnityEngine_Object_UnityEngine_Object_bool = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
			f_Unity_VisualScripting_Generated_Aot_AotStubs_ExtrapolationCamera_op_Inequality_UnityEngine_Object_UnityEngine_Object_bool.Invoke(default, a, b);
			f_Unity_VisualScripting_Generated_Aot_AotStubs_ExtrapolationCamera_op_Inequality_UnityEngine_Object_UnityEngine_Object_bool.Invoke(default);
		}
		/// <summary>
		/// FPSDisplay group. Only the prefix in the method and local names sets these stubs apart
		/// from the ones above; the conversion on the null local gives false.
		/// </summary>
		[Preserve]
		public static void FPSDisplay_op_Implicit()
		{
			UnityEngine.Object exists = default;
			bool v = exists;

			var f__Unity_VisualScripting_Generated_Aot_AotStubs_FPSDisplay_op_Implicit_UnityEngine_Object_bool = new StaticFunctionInvoker<UnityEngine.Object, bool>(default);
			f__Unity_VisualScripting_Generated_Aot_AotStubs_FPSDisplay_op_Implicit_UnityEngine_Object_bool.Invoke(default, exists);
			f__Unity_VisualScripting_Generated_Aot_AotStubs_FPSDisplay_op_Implicit_UnityEngine_Object_bool.Invoke(default);
		}
		/// <summary>
		/// Equality stub for FPSDisplay; with both locals null, it computes true.
		/// </summary>
		[Preserve]
		public static void FPSDisplay_op_Equality()
		{
			UnityEngine.Object a = default;
			UnityEngine.Object b = default;
			bool v = a == b;

			var f_Unity_VisualScripting_Generated_Aot_AotStubs_FPSDisplay_op_Equality_UnityEngine_Object_UnityEngine_Object_bool = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
			f_Unity_VisualScripting_Generated_Aot_AotStubs_FPSDisplay_op_Equality_UnityEngine_Object_UnityEngine_Object_bool.Invoke(default, a, b);
			f_Unity_VisualScripting_Generated_Aot_AotStubs_FPSDisplay_op_Equality_UnityEngine_Object_UnityEngine_Object_bool.Invoke(default);
		}
		/// <summary>
		/// Inequality stub for FPSDisplay; with both locals null, it computes false.
		/// </summary>
		[Preserve]
		public static void FPSDisplay_op_Inequality()
		{
			UnityEngine.Object a = default;
			UnityEngine.Object b = default;
			bool v = a != b;

			var f_Unity_VisualScripting_Generated_Aot_AotStubs_FPSDisplay_op_Inequality_UnityEngine_Object_UnityEngine_Object_bool = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
			f_Unity_VisualScripting_Generated_Aot_AotStubs_FPSDisplay_op_Inequality_UnityEngine_Object_UnityEngine_Object_bool.Invoke(default, a, b);
			f_Unity_VisualScripting_Generated_Aot_AotStubs_FPSDisplay_op_Inequality_UnityEngine_Object_UnityEngine_Object_bool.Invoke(default);
		}
		/// <summary>
		/// The ObiActorTeleport group begins with its conversion stub, which passes Unity's
		/// existence check on a null object (false) to a single-parameter invoker.
		/// </summary>
		[Preserve]
		public static void ObiActorTeleport_op_Implicit()
		{
			UnityEngine.Object exists = default;
			bool v = exists;

			var f__Unity_VisualScripting_Generated_Aot_AotStubs_ObiActorTeleport_op_Implicit_UnityEngine_Object_bool = new StaticFunctionInvoker<UnityEngine.Object, bool>(default);
			f__Unity_VisualScripting_Generated_Aot_AotStubs_ObiActorTeleport_op_Implicit_UnityEngine_Object_bool.Invoke(default, exists);
			f__Unity_VisualScripting_Generated_Aot_AotStubs_ObiActorTeleport_op_Implicit_UnityEngine_Object_bool.Invoke(default);
		}
		/// <summary>
		/// Equality stub for ObiActorTeleport. As in every stub, its second Invoke call supplies
		/// only the default first argument.
		/// </summary>
		[Preserve]
		public static void ObiActorTeleport_op_Equality()
		{
			UnityEngine.Object a = default;
			UnityEngine.Object b = default;
			bool v = a == b;

			var f_Unity_VisualScripting_Generated_Aot_AotStubs_ObiActorTeleport_op_Equality_UnityEngine_Object_UnityEngine_Object_bool = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
			f_Unity_VisualScripting_Generated_Aot_AotStubs_ObiActorTeleport_op_Equality_UnityEngine_Object_UnityEngine_Object_bool.Invoke(default, a, b);
			f_Unity_VisualScripting_Generated_Aot_AotStubs_ObiActorTeleport_op_Equality_UnityEngine_Object_UnityEngine_Object_bool.Invoke(default);
		}
		/// <summary>
		/// Inequality stub for ObiActorTeleport; the != on two nulls gives false, and the invoker
		/// is called first with a and b, then without them.
		/// </summary>
		[Preserve]
		public static void ObiActorTeleport_op_Inequality()
		{
			UnityEngine.Object a = default;
			UnityEngine.Object b = default;
			bool v = a != b;

			var f_Unity_VisualScripting_Generated_Aot_AotStubs_ObiActorTeleport_op_Inequality_UnityEngine_Object_UnityEngine_Object_bool = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
			f_Unity_VisualScripting_Generated_Aot_AotStubs_ObiActorTeleport_op_Inequality_UnityEngine_Object_UnityEngine_Object_bool.Invoke(default, a, b);
			f_Unity_VisualScripting_Generated_Aot_AotStubs_ObiActorTeleport_op_Inequality_UnityEngine_Object_UnityEngine_Object_bool.Invoke(default);
		}
		/// <summary>
		/// ObiParticleCounter group. Because the conversion is implicit, no cast appears in the
		/// source, yet assigning exists to v still calls Unity's operator.
		/// </summary>
		[Preserve]
		public static void ObiParticleCounter_op_Implicit()
		{
			UnityEngine.Object exists = default;
			bool v = exists;

			var f__Unity_VisualScripting_Generated_Aot_AotStubs_ObiParticleCounter_op_Implicit_UnityEngine_Object_bool = new StaticFunctionInvoker<UnityEngine.Object, bool>(default);
			f__Unity_VisualScripting_Generated_Aot_AotStubs_ObiParticleCounter_op_Implicit_UnityEngine_Object_bool.Invoke(default, exists);
			f__Unity_VisualScripting_Generated_Aot_AotStubs_ObiParticleCounter_op_Implicit_UnityEngine_Object_bool.Invoke(default);
		}
		/// <summary>
		/// Equality stub for ObiParticleCounter; two null operands compare equal under Unity's ==,
		/// so v would be true.
		/// </summary>
		[Preserve]
		public static void ObiParticleCounter_op_Equality()
		{
			UnityEngine.Object a = default;
			UnityEngine.Object b = default;
			bool v = a == b;

			var f_Unity_VisualScripting_Generated_Aot_AotStubs_ObiParticleCounter_op_Equality_UnityEngine_Object_UnityEngine_Object_bool = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
			f_Unity_VisualScripting_Generated_Aot_AotStubs_ObiParticleCounter_op_Equality_UnityEngine_Object_UnityEngine_Object_bool.Invoke(default, a, b);
			f_Unity_VisualScripting_Generated_Aot_AotStubs_ObiParticleCounter_op_Equality_UnityEngine_Object_UnityEngine_Object_bool.Invoke(default);
		}
		/// <summary>
		/// Inequality stub for ObiParticleCounter. The operator it references is
		/// UnityEngine.Object's, whatever type the prefix may name, and it yields false here.
		/// </summary>
		[Preserve]
		public static void ObiParticleCounter_op_Inequality()
		{
			UnityEngine.Object a = default;
			UnityEngine.Object b = default;
			bool v = a != b;

			var f_Unity_VisualScripting_Generated_Aot_AotStubs_ObiParticleCounter_op_Inequality_UnityEngine_Object_UnityEngine_Object_bool = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
			f_Unity_VisualScripting_Generated_Aot_AotStubs_ObiParticleCounter_op_Inequality_UnityEngine_Object_UnityEngine_Object_bool.Invoke(default, a, b);
			f_Unity_VisualScripting_Generated_Aot_AotStubs_ObiParticleCounter_op_Inequality_UnityEngine_Object_UnityEngine_Object_bool.Invoke(default);
		}
		/// <summary>
		/// ObjectDragger group, starting with the conversion stub; its one null operand converts to
		/// false.
		/// </summary>
		[Preserve]
		public static void ObjectDragger_op_Implicit()
		{
			UnityEngine.Object exists = default;
			bool v = exists;

			var f__Unity_VisualScripting_Generated_Aot_AotStubs_ObjectDragger_op_Implicit_UnityEngine_Object_bool = new StaticFunctionInvoker<UnityEngine.Object, bool>(default);
			f__Unity_VisualScripting_Generated_Aot_AotStubs_ObjectDragger_op_Implicit_UnityEngine_Object_bool.Invoke(default, exists);
			f__Unity_VisualScripting_Generated_Aot_AotStubs_ObjectDragger_op_Implicit_UnityEngine_Object_bool.Invoke(default);
		}
		/// <summary>
		/// Equality stub for ObjectDragger; its invoker is closed over two UnityEngine.Object
		/// parameters and a bool result, matching the == it uses.
		/// </summary>
		[Preserve]
		public static void ObjectDragger_op_Equality()
		{
			UnityEngine.Object a = default;
			UnityEngine.Object b = default;
			bool v = a == b;

			var f_Unity_VisualScripting_Generated_Aot_AotStubs_ObjectDragger_op_Equality_UnityEngine_Object_UnityEngine_Object_bool = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
			f_Unity_VisualScripting_Generated_Aot_AotStubs_ObjectDragger_op_Equality_UnityEngine_Object_UnityEngine_Object_bool.Invoke(default, a, b);
			f_Unity_VisualScripting_Generated_Aot_AotStubs_ObjectDragger_op_Equality_UnityEngine_Object_UnityEngine_Object_bool.Invoke(default);
		}
		/// <summary>
		/// Inequality stub for ObjectDragger; it computes false on the null pair and calls the
		/// invoker with and then without the typed operands.
		/// </summary>
		[Preserve]
		public static void ObjectDragger_op_Inequality()
		{
			UnityEngine.Object a = default;
			UnityEngine.Object b = default;
			bool v = a != b;

			var f_Unity_VisualScripting_Generated_Aot_AotStubs_ObjectDragger_op_Inequality_UnityEngine_Object_UnityEngine_Object_bool = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
			f_Unity_VisualScripting_Generated_Aot_AotStubs_ObjectDragger_op_Inequality_UnityEngine_Object_UnityEngine_Object_bool.Invoke(default, a, b);
			f_Unity_VisualScripting_Generated_Aot_AotStubs_ObjectDragger_op_Inequality_UnityEngine_Object_UnityEngine_Object_bool.Invoke(default);
		}
		/// <summary>
		/// ObjectLimit group. The conversion stub's invoker has the shorter generic argument list
		/// because the conversion takes one operand instead of two.
		/// </summary>
		[Preserve]
		public static void ObjectLimit_op_Implicit()
		{
			UnityEngine.Object exists = default;
			bool v = exists;

			var f__Unity_VisualScripting_Generated_Aot_AotStubs_ObjectLimit_op_Implicit_UnityEngine_Object_bool = new StaticFunctionInvoker<UnityEngine.Object, bool>(default);
			f__Unity_VisualScripting_Generated_Aot_AotStubs_ObjectLimit_op_Implicit_UnityEngine_Object_bool.Invoke(default, exists);
			f__Unity_VisualScripting_Generated_Aot_AotStubs_ObjectLimit_op_Implicit_UnityEngine_Object_bool.Invoke(default);
		}
		/// <summary>
		/// Equality stub for ObjectLimit; on two nulls Unity's == yields true.
		/// </summary>
		[Preserve]
		public static void ObjectLimit_op_Equality()
		{
			UnityEngine.Object a = default;
			UnityEngine.Object b = default;
			bool v = a == b;

			var f_Unity_VisualScripting_Generated_Aot_AotStubs_ObjectLimit_op_Equality_UnityEngine_Object_UnityEngine_Object_bool = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
			f_Unity_VisualScripting_Generated_Aot_AotStubs_ObjectLimit_op_Equality_UnityEngine_Object_UnityEngine_Object_bool.Invoke(default, a, b);
			f_Unity_VisualScripting_Generated_Aot_AotStubs_ObjectLimit_op_Equality_UnityEngine_Object_UnityEngine_Object_bool.Invoke(default);
		}
		/// <summary>
		/// Inequality stub for ObjectLimit; on two nulls Unity's != yields false.
		/// </summary>
		[Preserve]
		public static void ObjectLimit_op_Inequality()
		{
			UnityEngine.Object a = default;
			UnityEngine.Object b = default;
			bool v = a != b;

			var f_Unity_VisualScripting_Generated_Aot_AotStubs_ObjectLimit_op_Inequality_UnityEngine_Object_UnityEngine_Object_bool = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
			f_Unity_VisualScripting_Generated_Aot_AotStubs_ObjectLimit_op_Inequality_UnityEngine_Object_UnityEngine_Object_bool.Invoke(default, a, b);
			f_Unity_VisualScripting_Generated_Aot_AotStubs_ObjectLimit_op_Inequality_UnityEngine_Object_UnityEngine_Object_bool.Invoke(default);
		}
		/// <summary>
		/// SlowmoToggler group, opening with the conversion stub; the null local converts to false.
		/// </summary>
		[Preserve]
		public static void SlowmoToggler_op_Implicit()
		{
			UnityEngine.Object exists = default;
			bool v = exists;

			var f__Unity_VisualScripting_Generated_Aot_AotStubs_SlowmoToggler_op_Implicit_UnityEngine_Object_bool = new StaticFunctionInvoker<UnityEngine.Object, bool>(default);
			f__Unity_VisualScripting_Generated_Aot_AotStubs_SlowmoToggler_op_Implicit_UnityEngine_Object_bool.Invoke(default, exists);
			f__Unity_VisualScripting_Generated_Aot_AotStubs_SlowmoToggler_op_Implicit_UnityEngine_Object_bool.Invoke(default);
		}
		/// <summary>
		/// Equality stub for SlowmoToggler. Changing a or b to a type other than UnityEngine.Object
		/// would change which operator this line binds to, so the declared types carry the meaning
		/// here.
		/// </summary>
		[Preserve]
		public static void SlowmoToggler_op_Equality()
		{
			UnityEngine.Object a = default;
			UnityEngine.Object b = default;
			bool v = a == b;

			var f_Unity_VisualScripting_Generated_Aot_AotStubs_SlowmoToggler_op_Equality_UnityEngine_Object_UnityEngine_Object_bool = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
			f_Unity_VisualScripting_Generated_Aot_AotStubs_SlowmoToggler_op_Equality_UnityEngine_Object_UnityEngine_Object_bool.Invoke(default, a, b);
			f_Unity_VisualScripting_Generated_Aot_AotStubs_SlowmoToggler_op_Equality_UnityEngine_Object_UnityEngine_Object_bool.Invoke(default);
		}
		/// <summary>
		/// Inequality stub for SlowmoToggler, with the same operand types and invoker shape as the
		/// equality stub above; the result on nulls is false.
		/// </summary>
		[Preserve]
		public static void SlowmoToggler_op_Inequality()
		{
			UnityEngine.Object a = default;
			UnityEngine.Object b = default;
			bool v = a != b;

			var f_Unity_VisualScripting_Generated_Aot_AotStubs_SlowmoToggler_op_Inequality_UnityEngine_Object_UnityEngine_Object_bool = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
			f_Unity_VisualScripting_Generated_Aot_AotStubs_SlowmoToggler_op_Inequality_UnityEngine_Object_UnityEngine_Object_bool.Invoke(default, a, b);
			f_Unity_VisualScripting_Generated_Aot_AotStubs_SlowmoToggler_op_Inequality_UnityEngine_Object_UnityEngine_Object_bool.Invoke(default);
		}
		/// <summary>
		/// WorldSpaceGravity group. The conversion stub's first Invoke supplies default and exists;
		/// the second supplies default only.
		/// </summary>
		[Preserve]
		public static void WorldSpaceGravity_op_Implicit()
		{
			UnityEngine.Object exists = default;
			bool v = exists;

			var f__Unity_VisualScripting_Generated_Aot_AotStubs_WorldSpaceGravity_op_Implicit_UnityEngine_Object_bool = new StaticFunctionInvoker<UnityEngine.Object, bool>(default);
			f__Unity_VisualScripting_Generated_Aot_AotStubs_WorldSpaceGravity_op_Implicit_UnityEngine_Object_bool.Invoke(default, exists);
			f__Unity_VisualScripting_Generated_Aot_AotStubs_WorldSpaceGravity_op_Implicit_UnityEngine_Object_bool.Invoke(default);
		}
		/// <summary>
		/// Equality stub for WorldSpaceGravity; the two null operands give true.
		/// </summary>
		[Preserve]
		public static void WorldSpaceGravity_op_Equality()
		{
			UnityEngine.Object a = default;
			UnityEngine.Object b = default;
			bool v = a == b;

			var f_Unity_VisualScripting_Generated_Aot_AotStubs_WorldSpaceGravity_op_Equality_UnityEngine_Object_UnityEngine_Object_bool = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
			f_Unity_VisualScripting_Generated_Aot_AotStubs_WorldSpaceGravity_op_Equality_UnityEngine_Object_UnityEngine_Object_bool.Invoke(default, a, b);
			f_Unity_VisualScripting_Generated_Aot_AotStubs_WorldSpaceGravity_op_Equality_UnityEngine_Object_UnityEngine_Object_bool.Invoke(default);
		}
		/// <summary>
		/// Inequality stub for WorldSpaceGravity; the two null operands give false.
		/// </summary>
		[Preserve]
		public static void WorldSpaceGravity_op_Inequality()
		{
			UnityEngine.Object a = default;
			UnityEngine.Object b = default;
			bool v = a != b;

			var f_Unity_VisualScripting_Generated_Aot_AotStubs_WorldSpaceGravity_op_Inequality_UnityEngine_Object_UnityEngine_Object_bool = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
			f_Unity_VisualScripting_Generated_Aot_AotStubs_WorldSpaceGravity_op_Inequality_UnityEngine_Object_UnityEngine_Object_bool.Invoke(default, a, b);
			f_Unity_VisualScripting_Generated_Aot_AotStubs_WorldSpaceGravity_op_Inequality_UnityEngine_Object_UnityEngine_Object_bool.Invoke(default);
		}
		/// <summary>
		/// CharacterControl2D group, starting with the conversion stub. Like the others, its
		/// operand is declared as UnityEngine.Object, not as a type named by the prefix.
		/// </summary>
		[Preserve]
		public static void CharacterControl2D_op_Implicit()
		{
			UnityEngine.Object exists = default;
			bool v = exists;

			var f__Unity_VisualScripting_Generated_Aot_AotStubs_CharacterControl2D_op_Implicit_UnityEngine_Object_bool = new StaticFunctionInvoker<UnityEngine.Object, bool>(default);
			f__Unity_VisualScripting_Generated_Aot_AotStubs_CharacterControl2D_op_Implicit_UnityEngine_Object_bool.Invoke(default, exists);
			f__Unity_VisualScripting_Generated_Aot_AotStubs_CharacterControl2D_op_Implicit_UnityEngine_Object_bool.Invoke(default);
		}
		/// <summary>
		/// Equality stub for CharacterControl2D; v would be true, since both operands are null.
		/// </summary>
		[Preserve]
		public static void CharacterControl2D_op_Equality()
		{
			UnityEngine.Object a = default;
			UnityEngine.Object b = default;
			bool v = a == b;

			var f_Unity_VisualScripting_Generated_Aot_AotStubs_CharacterControl2D_op_Equality_UnityEngine_Object_UnityEngine_Object_bool = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
			f_Unity_VisualScripting_Generated_Aot_AotStubs_CharacterControl2D_op_Equality_UnityEngine_Object_UnityEngine_Object_bool.Invoke(default, a, b);
			f_Unity_VisualScripting_Generated_Aot_AotStubs_CharacterControl2D_op_Equality_UnityEngine_Object_UnityEngine_Object_bool.Invoke(default);
		}
		/// <summary>
		/// Inequality stub for CharacterControl2D; v would be false, since both operands are null.
		/// </summary>
		[Preserve]
		public static void CharacterControl2D_op_Inequality()
		{
			UnityEngine.Object a = default;
			UnityEngine.Object b = default;
			bool v = a != b;

			var f_Unity_VisualScripting_Generated_Aot_AotStubs_CharacterControl2D_op_Inequality_UnityEngine_Object_UnityEngine_Object_bool = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
			f_Unity_VisualScripting_Generated_Aot_AotStubs_CharacterControl2D_op_Inequality_UnityEngine_Object_UnityEngine_Object_bool.Invoke(default, a, b);
			f_Unity_VisualScripting_Generated_Aot_AotStubs_CharacterControl2D_op_Inequality_UnityEngine_Object_UnityEngine_Object_bool.Invoke(default);
		}
		/// <summary>
		/// CraneController group, opening with the conversion stub on a null operand, which would
		/// convert to false.
		/// </summary>
		[Preserve]
		public static void CraneController_op_Implicit()
		{
			UnityEngine.Object exists = default;
			bool v = exists;

			var f__Unity_VisualScripting_Generated_Aot_AotStubs_CraneController_op_Implicit_UnityEngine_Object_bool = new StaticFunctionInvoker<UnityEngine.Object, bool>(default);
			f__Unity_VisualScripting_Generated_Aot_AotStubs_CraneController_op_Implicit_UnityEngine_Object_bool.Invoke(default, exists);
			f__Unity_VisualScripting_Generated_Aot_AotStubs_CraneController_op_Implicit_UnityEngine_Object_bool.Invoke(default);
		}
		/// <summary>
		/// Equality stub for CraneController, following the common pattern: null operands, the ==
		/// expression, then the three-argument invoker and its two Invoke calls.
		/// </summary>
		[Preserve]
		public static void CraneController_op_Equality()
		{
			UnityEngine.Object a = default;
			UnityEngine.Object b = default;
			bool v = a == b;

			var f_Unity_VisualScripting_Generated_Aot_AotStubs_CraneController_op_Equality_UnityEngine_Object_UnityEngine_Object_bool = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
			f_Unity_VisualScripting_Generated_Aot_AotStubs_CraneController_op_Equality_UnityEngine_Object_UnityEngine_Object_bool.Invoke(default, a, b);
			f_Unity_VisualScripting_Generated_Aot_AotStubs_CraneController_op_Equality_UnityEngine_Object_UnityEngine_Object_bool.Invoke(default);
		}
		/// <summary>
		/// Inequality stub for CraneController; != on the null pair gives false.
		/// </summary>
		[Preserve]
		public static void CraneController_op_Inequality()
		{
			UnityEngine.Object a = default;
			UnityEngine.Object b = default;
			bool v = a != b;

			var f_Unity_VisualScripting_Generated_Aot_AotStubs_CraneController_op_Inequality_UnityEngine_Object_UnityEngine_Object_bool = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
			f_Unity_VisualScripting_Generated_Aot_AotStubs_CraneController_op_Inequality_UnityEngine_Object_UnityEngine_Object_bool.Invoke(default, a, b);
			f_Unity_VisualScripting_Generated_Aot_AotStubs_CraneController_op_Inequality_UnityEngine_Object_UnityEngine_Object_bool.Invoke(default);
		}
		/// <summary>
		/// CursorController group. Each stub in it is public and static with no parameters, so
		/// nothing needs to be set up before any one of them.
		/// </summary>
		[Preserve]
		public static void CursorController_op_Implicit()
		{
			UnityEngine.Object exists = default;
			bool v = exists;

			var f__Unity_VisualScripting_Generated_Aot_AotStubs_CursorController_op_Implicit_UnityEngine_Object_bool = new StaticFunctionInvoker<UnityEngine.Object, bool>(default);
			f__Unity_VisualScripting_Generated_Aot_AotStubs_CursorController_op_Implicit_UnityEngine_Object_bool.Invoke(default, exists);
			f__Unity_VisualScripting_Generated_Aot_AotStubs_CursorController_op_Implicit_UnityEngine_Object_bool.Invoke(default);
		}
		/// <summary>
		/// Equality stub for CursorController; the null operands compare equal.
		/// </summary>
		[Preserve]
		public static void CursorController_op_Equality()
		{
			UnityEngine.Object a = default;
			UnityEngine.Object b = default;
			bool v = a == b;

			var f_Unity_VisualScripting_Generated_Aot_AotStubs_CursorController_op_Equality_UnityEngine_Object_UnityEngine_Object_bool = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
			f_Unity_VisualScripting_Generated_Aot_AotStubs_CursorController_op_Equality_UnityEngine_Object_UnityEngine_Object_bool.Invoke(default, a, b);
			f_Unity_VisualScripting_Generated_Aot_AotStubs_CursorController_op_Equality_UnityEngine_Object_UnityEngine_Object_bool.Invoke(default);
		}
		/// <summary>
		/// Inequality stub for CursorController; the null operands give false under !=.
		/// </summary>
		[Preserve]
		public static void CursorController_op_Inequality()
		{
			UnityEngine.Object a = default;
			UnityEngine.Object b = default;
			bool v = a != b;

			var f_Unity_VisualScripting_Generated_Aot_AotStubs_CursorController_op_Inequality_UnityEngine_Object_UnityEngine_Object_bool = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
			f_Unity_VisualScripting_Generated_Aot_AotStubs_CursorController_op_Inequality_UnityEngine_Object_UnityEngine_Object_bool.Invoke(default, a, b);
			f_Unity_VisualScripting_Generated_Aot_AotStubs_CursorController_op_Inequality_UnityEngine_Object_UnityEngine_Object_bool.Invoke(default);
		}
		/// <summary>
		/// GrapplingHook group, starting with the conversion stub; the conversion on its null local
		/// would return false.
		/// </summary>
		[Preserve]
		public static void GrapplingHook_op_Implicit()
		{
			UnityEngine.Object exists = default;
			bool v = exists;

			var f__Unity_VisualScripting_Generated_Aot_AotStubs_GrapplingHook_op_Implicit_UnityEngine_Object_bool = new StaticFunctionInvoker<UnityEngine.Object, bool>(default);
			f__Unity_VisualScripting_Generated_Aot_AotStubs_GrapplingHook_op_Implicit_UnityEngine_Object_bool.Invoke(default, exists);
			f__Unity_VisualScripting_Generated_Aot_AotStubs_GrapplingHook_op_Implicit_UnityEngine_Object_bool.Invoke(default);
		}
		/// <summary>
		/// Equality stub for GrapplingHook; the operator and invoker types are the same as in every
		/// equality stub, so only the names differ.
		/// </summary>
		[Preserve]
		public static void GrapplingHook_op_Equality()
		{
			UnityEngine.Object a = default;
			UnityEngine.Object b = default;
			bool v = a == b;

			var f_Unity_VisualScripting_Generated_Aot_AotStubs_GrapplingHook_op_Equality_UnityEngine_Object_UnityEngine_Object_bool = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
			f_Unity_VisualScripting_Generated_Aot_AotStubs_GrapplingHook_op_Equality_UnityEngine_Object_UnityEngine_Object_bool.Invoke(default, a, b);
			f_Unity_VisualScripting_Generated_Aot_AotStubs_GrapplingHook_op_Equality_UnityEngine_Object_UnityEngine_Object_bool.Invoke(default);
		}
		/// <summary>
		/// Inequality stub for GrapplingHook; it calls the invoker with default, a and b, then with
		/// default alone, after computing false on the null pair.
		/// </summary>
		[Preserve]
		public static void GrapplingHook_op_Inequality()
		{
			UnityEngine.Object a = default;
			UnityEngine.Object b = default;
			bool v = a != b;

			var f_Unity_VisualScripting_Generated_Aot_AotStubs_GrapplingHook_op_Inequality_UnityEngine_Object_UnityEngine_Object_bool = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
			f_Unity_VisualScripting_Generated_Aot_AotStubs_GrapplingHook_op_Inequality_UnityEngine_Object_UnityEngine_Object_bool.Invoke(default, a, b);
			f_Unity_VisualScripting_Generated_Aot_AotStubs_GrapplingHook_op_Inequality_UnityEngine_Object_UnityEngine_Object_bool.Invoke(default);
		}
		/// <summary>
		/// Conversion stub for the RobotArmController prefix, closing the class body. It follows
		/// the same single-operand pattern as every conversion stub, so v would be false on its
		/// null local.
		/// </summary>
		[Preserve]
		public static void RobotArmController_op_Implicit()
		{
			UnityEngine.Object exists = default;
			bool v = exists;

			var f__Unity_VisualScripting_Generated_Aot_AotStubs_RobotArmController_op_Implicit_UnityEngine_Object_bool = new StaticFunctionInvoker<UnityEngine.Object, bool>(default);
			f__Unity_VisualScripting_Generated_Aot_AotStubs_RobotArmController_op_Implicit_UnityEngine_Object_bool.Invoke(default, exists);
			f__Unity_VisualScripting_Generated_Aot_AotStubs_RobotArmController_op_Implicit_UnityEngine_Object_bool.Invoke(default);
		}
	}
}
