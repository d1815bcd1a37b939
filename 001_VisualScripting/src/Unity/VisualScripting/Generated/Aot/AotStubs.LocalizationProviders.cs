/*
 * Names a set of UnityEngine.Object operator calls and matching StaticFunctionInvoker types
 * directly in compiled code, so that builds which strip or precompile code still contain them.
 * Every method is public, static and marked with Unity's Preserve attribute. Each method declares
 * null UnityEngine.Object locals and evaluates one operator on them: equality, inequality or the
 * conversion to bool. It then builds an invoker whose type arguments match that operator's
 * signature and calls two Invoke forms on it. The methods share no state and need no call order.
 * Because the class is partial, these members merge with any other AotStubs declarations in the
 * namespace.
 */
namespace Unity.VisualScripting.Generated.Aot
{
	public partial class AotStubs
	{
		/// <summary>
		/// Preserve tells Unity's code stripping to keep this method even though no shown code
		/// calls it, and keeping it also keeps every operator and generic type its body references.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_Localization_Events_UnityEventTexture_op_Inequality()
		{
			// The operands are typed as UnityEngine.Object rather than object, so the comparison
			// below binds to that class's overloaded != instead of plain reference comparison.
			UnityEngine.Object o0 = null;
			UnityEngine.Object o1 = null;

			// A bare comparison is not a legal C# statement, so assigning it to the discard is
			// what lets the operator call appear here; with both sides null, Unity's != yields
			// false.
			_ = o0 != o1;
			// The type arguments mirror the operator's shape, two UnityEngine.Object operands and
			// a bool result, so this line names that closed generic type concretely.
			var fu0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			// The first Invoke form passes a leading null and then both operands, in the same
			// order as the comparison above.
			fu0.Invoke(null, o0, o1);
			// The single-argument form is called as well, so both Invoke overloads of this
			// instantiation are referenced, not only the one taking operands.
			fu0.Invoke(null);
		}

		/// <summary>
		/// The conversion stubs differ from the comparison stubs in shape: one operand, and an
		/// invoker with two type arguments instead of three.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_Localization_LocaleIdentifier_op_Implicit()
		{
			UnityEngine.Object o0 = null;

			// The cast applies UnityEngine.Object's conversion to bool; for the null o0 that
			// conversion gives false, so t1 holds false.
			bool t1 = (bool)o0;
			// Here the type arguments follow the conversion's signature: one UnityEngine.Object in
			// and a bool out.
			var fu0 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			// The operand list holds just o0 after the leading null, matching the one-input
			// invoker type built above.
			fu0.Invoke(null, o0);
			fu0.Invoke(null);
		}

		/// <summary>
		/// The equality stubs share the inequality layout; only the operator on the discard line
		/// differs.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_Localization_LocaleIdentifier_op_Equality()
		{
			UnityEngine.Object o0 = null;
			UnityEngine.Object o1 = null;

			// UnityEngine.Object's == treats two nulls as equal, so with o0 and o1 both null this
			// evaluates to true before being discarded.
			_ = o0 == o1;
			// This is the same closed invoker type as in the inequality stubs, since == and !=
			// share one signature.
			var fu0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			fu0.Invoke(null, o0, o1);
			fu0.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_Localization_LocaleIdentifier_op_Inequality()
		{
			UnityEngine.Object o0 = null;
			UnityEngine.Object o1 = null;

			// If the operand type here were changed, the operator bound and the invoker type below
			// would both need the same change to stay aligned.
			_ = o0 != o1;
			var fu0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			fu0.Invoke(null, o0, o1);
			fu0.Invoke(null);
		}

		/// <summary>
		/// The body matches the other conversion stubs; the method name alone tells these stubs
		/// apart.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_Localization_LocalizedAssetTable_op_Implicit()
		{
			UnityEngine.Object o0 = null;

			// Without this cast the method would no longer reference the bool conversion, so the
			// Preserve attribute would not keep it on this path.
			bool t1 = (bool)o0;
			// A mismatch between these type arguments and the operand types above would name a
			// different invoker instantiation than the operator uses.
			var fu0 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			fu0.Invoke(null, o0);
			fu0.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_Localization_LocalizedAssetTable_op_Equality()
		{
			UnityEngine.Object o0 = null;
			UnityEngine.Object o1 = null;

			_ = o0 == o1;
			// Passing null to the constructor still names the constructor of this closed generic
			// type, and that reference is what the stub relies on.
			var fu0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			fu0.Invoke(null, o0, o1);
			fu0.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_Localization_LocalizedAssetTable_op_Inequality()
		{
			UnityEngine.Object o0 = null;
			UnityEngine.Object o1 = null;

			_ = o0 != o1;
			// As with every inequality stub, the two null operands make this false under Unity's
			// operator.
			var fu0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			fu0.Invoke(null, o0, o1);
			fu0.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_Localization_LocalizedString_op_Implicit()
		{
			UnityEngine.Object o0 = null;

			// The cast result is false for the null operand; t1 exists only to receive it.
			bool t1 = (bool)o0;
			var fu0 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			fu0.Invoke(null, o0);
			fu0.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_Localization_LocalizedString_op_Equality()
		{
			UnityEngine.Object o0 = null;
			UnityEngine.Object o1 = null;

			// Both operands are null, so Unity's == returns true here.
			_ = o0 == o1;
			var fu0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			fu0.Invoke(null, o0, o1);
			fu0.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_Localization_LocalizedString_op_Inequality()
		{
			UnityEngine.Object o0 = null;
			UnityEngine.Object o1 = null;

			// Evaluates to false, the opposite of the equality stub just above, for the same pair
			// of null operands.
			_ = o0 != o1;
			var fu0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			fu0.Invoke(null, o0, o1);
			fu0.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_Localization_LocalizedStringTable_op_Implicit()
		{
			UnityEngine.Object o0 = null;

			// Another reference to the bool conversion; the null input again gives false.
			bool t1 = (bool)o0;
			var fu0 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			fu0.Invoke(null, o0);
			fu0.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_Localization_LocalizedStringTable_op_Equality()
		{
			UnityEngine.Object o0 = null;
			UnityEngine.Object o1 = null;

			// The discard keeps the equality call as a statement; its true result is never read.
			_ = o0 == o1;
			var fu0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			fu0.Invoke(null, o0, o1);
			fu0.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_Localization_LocalizedStringTable_op_Inequality()
		{
			UnityEngine.Object o0 = null;
			UnityEngine.Object o1 = null;

			// The inequality operator is referenced once more on two null locals, giving false.
			_ = o0 != o1;
			var fu0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			fu0.Invoke(null, o0, o1);
			fu0.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_Localization_Metadata_PlatformOverride_op_Implicit()
		{
			UnityEngine.Object o0 = null;

			// The conversion is applied to a null UnityEngine.Object, so the cast yields false.
			bool t1 = (bool)o0;
			var fu0 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			fu0.Invoke(null, o0);
			fu0.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_Localization_Metadata_PlatformOverride_op_Equality()
		{
			UnityEngine.Object o0 = null;
			UnityEngine.Object o1 = null;

			// The comparison of two nulls gives true under UnityEngine.Object's ==.
			_ = o0 == o1;
			var fu0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			fu0.Invoke(null, o0, o1);
			fu0.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_Localization_Metadata_PlatformOverride_op_Inequality()
		{
			UnityEngine.Object o0 = null;
			UnityEngine.Object o1 = null;

			_ = o0 != o1;
			var fu0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			fu0.Invoke(null, o0, o1);
			fu0.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_Localization_PropertyVariants_TrackedProperties_LocalizedStringProperty_op_Implicit()
		{
			UnityEngine.Object o0 = null;

			// The single operand routes through the bool conversion, and null maps to false.
			bool t1 = (bool)o0;
			var fu0 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			fu0.Invoke(null, o0);
			fu0.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_Localization_PropertyVariants_TrackedProperties_LocalizedStringProperty_op_Equality()
		{
			UnityEngine.Object o0 = null;
			UnityEngine.Object o1 = null;

			// Two null operands make the equality true.
			_ = o0 == o1;
			var fu0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			fu0.Invoke(null, o0, o1);
			fu0.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_Localization_PropertyVariants_TrackedProperties_LocalizedStringProperty_op_Inequality()
		{
			UnityEngine.Object o0 = null;
			UnityEngine.Object o1 = null;

			// The inequality result is false, and the invoker below again uses two operands and a
			// bool result.
			_ = o0 != o1;
			var fu0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			fu0.Invoke(null, o0, o1);
			fu0.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_Localization_Pseudo_CharacterSubstitutor_op_Implicit()
		{
			UnityEngine.Object o0 = null;

			// The bool conversion is referenced through a cast of a null local, which results in
			// false.
			bool t1 = (bool)o0;
			var fu0 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			fu0.Invoke(null, o0);
			fu0.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_Localization_Pseudo_CharacterSubstitutor_op_Equality()
		{
			UnityEngine.Object o0 = null;
			UnityEngine.Object o1 = null;

			// The equality comparison of the two nulls gives true.
			_ = o0 == o1;
			var fu0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			fu0.Invoke(null, o0, o1);
			fu0.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_Localization_Pseudo_CharacterSubstitutor_op_Inequality()
		{
			UnityEngine.Object o0 = null;
			UnityEngine.Object o1 = null;

			// The inequality comparison of the same kind of operands gives false.
			_ = o0 != o1;
			var fu0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			fu0.Invoke(null, o0, o1);
			fu0.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_Localization_Pseudo_Expander_op_Implicit()
		{
			UnityEngine.Object o0 = null;

			// The explicit cast reaches the conversion operator and yields false for null.
			bool t1 = (bool)o0;
			var fu0 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			fu0.Invoke(null, o0);
			fu0.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_Localization_Pseudo_Expander_op_Equality()
		{
			UnityEngine.Object o0 = null;
			UnityEngine.Object o1 = null;

			// This evaluates to true, since both sides are null.
			_ = o0 == o1;
			var fu0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			fu0.Invoke(null, o0, o1);
			fu0.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_Localization_Pseudo_Expander_op_Inequality()
		{
			UnityEngine.Object o0 = null;
			UnityEngine.Object o1 = null;

			// This evaluates to false, the complement of the equality stub before it.
			_ = o0 != o1;
			var fu0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			fu0.Invoke(null, o0, o1);
			fu0.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_Localization_Settings_LocalesProvider_op_Implicit()
		{
			UnityEngine.Object o0 = null;

			// As in every conversion stub, null converts to false.
			bool t1 = (bool)o0;
			var fu0 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			fu0.Invoke(null, o0);
			fu0.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_Localization_Settings_LocalesProvider_op_Equality()
		{
			UnityEngine.Object o0 = null;
			UnityEngine.Object o1 = null;

			// Equality of two nulls is true.
			_ = o0 == o1;
			var fu0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			fu0.Invoke(null, o0, o1);
			fu0.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_Localization_Settings_LocalesProvider_op_Inequality()
		{
			UnityEngine.Object o0 = null;
			UnityEngine.Object o1 = null;

			// Inequality of two nulls is false.
			_ = o0 != o1;
			var fu0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			fu0.Invoke(null, o0, o1);
			fu0.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_Localization_SmartFormat_Extensions_GlobalVariablesSource_op_Implicit()
		{
			UnityEngine.Object o0 = null;

			// The conversion gives false for the null o0.
			bool t1 = (bool)o0;
			var fu0 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			fu0.Invoke(null, o0);
			fu0.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_Localization_SmartFormat_Extensions_GlobalVariablesSource_op_Equality()
		{
			UnityEngine.Object o0 = null;
			UnityEngine.Object o1 = null;

			// The == on two nulls is true, and the result is dropped through the discard.
			_ = o0 == o1;
			var fu0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			fu0.Invoke(null, o0, o1);
			fu0.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_Localization_SmartFormat_Extensions_GlobalVariablesSource_op_Inequality()
		{
			UnityEngine.Object o0 = null;
			UnityEngine.Object o1 = null;

			// The != on two nulls is false.
			_ = o0 != o1;
			var fu0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			fu0.Invoke(null, o0, o1);
			fu0.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_Localization_SmartFormat_Extensions_TimeFormatter_op_Implicit()
		{
			UnityEngine.Object o0 = null;

			// A null object converts to false here.
			bool t1 = (bool)o0;
			var fu0 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			fu0.Invoke(null, o0);
			fu0.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_Localization_SmartFormat_Extensions_TimeFormatter_op_Equality()
		{
			UnityEngine.Object o0 = null;
			UnityEngine.Object o1 = null;

			// The comparison yields true.
			_ = o0 == o1;
			var fu0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			fu0.Invoke(null, o0, o1);
			fu0.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_Localization_SmartFormat_Extensions_TimeFormatter_op_Inequality()
		{
			UnityEngine.Object o0 = null;
			UnityEngine.Object o1 = null;

			// The comparison yields false.
			_ = o0 != o1;
			var fu0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			fu0.Invoke(null, o0, o1);
			fu0.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_Localization_SmartFormat_SmartFormatter_op_Implicit()
		{
			UnityEngine.Object o0 = null;

			// The cast of null gives false.
			bool t1 = (bool)o0;
			var fu0 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			fu0.Invoke(null, o0);
			fu0.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_Localization_SmartFormat_SmartFormatter_op_Equality()
		{
			UnityEngine.Object o0 = null;
			UnityEngine.Object o1 = null;

			// Equality of the null pair is true.
			_ = o0 == o1;
			var fu0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			fu0.Invoke(null, o0, o1);
			fu0.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_Localization_SmartFormat_SmartFormatter_op_Inequality()
		{
			UnityEngine.Object o0 = null;
			UnityEngine.Object o1 = null;

			// Inequality of the null pair is false.
			_ = o0 != o1;
			var fu0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			fu0.Invoke(null, o0, o1);
			fu0.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_ParticleSystem_MinMaxCurve_op_Implicit()
		{
			UnityEngine.Object o0 = null;

			// The body still uses UnityEngine.Object operands, so this cast reaches the same
			// conversion and gives false.
			bool t1 = (bool)o0;
			var fu0 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			fu0.Invoke(null, o0);
			fu0.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_ParticleSystem_MinMaxCurve_op_Equality()
		{
			UnityEngine.Object o0 = null;
			UnityEngine.Object o1 = null;

			// As written, the comparison runs on UnityEngine.Object nulls and gives true.
			_ = o0 == o1;
			var fu0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			fu0.Invoke(null, o0, o1);
			fu0.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_ParticleSystem_MinMaxCurve_op_Inequality()
		{
			UnityEngine.Object o0 = null;
			UnityEngine.Object o1 = null;

			// The same UnityEngine.Object operator is used here, and it gives false for the null
			// pair.
			_ = o0 != o1;
			var fu0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			fu0.Invoke(null, o0, o1);
			fu0.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_ParticleSystem_MinMaxGradient_op_Implicit()
		{
			UnityEngine.Object o0 = null;

			// Null converts to false.
			bool t1 = (bool)o0;
			var fu0 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			fu0.Invoke(null, o0);
			fu0.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_ParticleSystem_MinMaxGradient_op_Equality()
		{
			UnityEngine.Object o0 = null;
			UnityEngine.Object o1 = null;

			// The equality is true for two nulls.
			_ = o0 == o1;
			var fu0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			fu0.Invoke(null, o0, o1);
			fu0.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_ParticleSystem_MinMaxGradient_op_Inequality()
		{
			UnityEngine.Object o0 = null;
			UnityEngine.Object o1 = null;

			// The inequality is false for two nulls.
			_ = o0 != o1;
			var fu0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			fu0.Invoke(null, o0, o1);
			fu0.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_ProBuilder_Shapes_Arch_op_Implicit()
		{
			UnityEngine.Object o0 = null;

			// The cast of the null operand gives false.
			bool t1 = (bool)o0;
			var fu0 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			fu0.Invoke(null, o0);
			fu0.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_ProBuilder_Shapes_Arch_op_Equality()
		{
			UnityEngine.Object o0 = null;
			UnityEngine.Object o1 = null;

			// The comparison gives true for the null pair.
			_ = o0 == o1;
			var fu0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			fu0.Invoke(null, o0, o1);
			fu0.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_ProBuilder_Shapes_Arch_op_Inequality()
		{
			UnityEngine.Object o0 = null;
			UnityEngine.Object o1 = null;

			// The comparison gives false for the null pair.
			_ = o0 != o1;
			var fu0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			fu0.Invoke(null, o0, o1);
			fu0.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_ProBuilder_Shapes_Cone_op_Implicit()
		{
			UnityEngine.Object o0 = null;

			// The conversion yields false for null.
			bool t1 = (bool)o0;
			var fu0 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			fu0.Invoke(null, o0);
			fu0.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_ProBuilder_Shapes_Cone_op_Equality()
		{
			UnityEngine.Object o0 = null;
			UnityEngine.Object o1 = null;

			// Both operands are null, so == gives true.
			_ = o0 == o1;
			var fu0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			fu0.Invoke(null, o0, o1);
			fu0.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_ProBuilder_Shapes_Cone_op_Inequality()
		{
			UnityEngine.Object o0 = null;
			UnityEngine.Object o1 = null;

			// In this last stub the null operands make != false, and the invoker below follows the
			// same two-operand, bool-result shape as every other comparison stub.
			_ = o0 != o1;
			var fu0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			fu0.Invoke(null, o0, o1);
			fu0.Invoke(null);
		}
	}
}
