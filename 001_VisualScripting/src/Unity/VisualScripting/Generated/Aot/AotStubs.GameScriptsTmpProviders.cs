/*
 * Declares part of the partial AotStubs class as a series of parameterless static methods whose
 * bodies reference code rather than produce a result. Each method makes null UnityEngine.Object
 * locals and applies one of that type's operators to them: the bool conversion, == or !=. It then
 * builds a StaticFunctionInvoker whose generic arguments mirror that operator's signature, and
 * calls Invoke in two shapes. PreserveAttribute on each method lets it survive Unity's managed
 * code stripping, which keeps every operator and generic instantiation its body names. The methods
 * share no state, need no call order and return nothing.
 */
using System;
using System.Reflection;
namespace Unity.VisualScripting.Generated.Aot
{
    public partial class AotStubs
    {
        /// <summary>
        /// PreserveAttribute keeps this method through managed code stripping, though nothing in
        /// this class calls it, and so keeps the implicit UnityEngine.Object-to-bool conversion its
        /// body names.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void RandomizeMaterialOnStart_op_Implicit()
        {
            // The default of a class type is null, so the conversion below runs on a null
            // reference.
            UnityEngine.Object constraintType_ = default(UnityEngine.Object);
            // Unity's bool operator returns false for null and for a destroyed object, so sw1 is
            // false here. The assignment is required because a bare cast is not a legal C#
            // statement.
            var sw1 = (bool)constraintType_;

            // The type arguments <UnityEngine.Object, bool> match the conversion's single
            // parameter and its return type. The invoker is built from default(MethodInfo), which
            // is null.
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(default(MethodInfo));
            // Two Invoke call shapes are referenced for this instantiation: this one passes the
            // operand after a leading null, and the next passes null alone.
            invoker.Invoke(null, constraintType_);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Same pattern as the conversion stub above, but for UnityEngine.Object's == operator and
        /// the matching two-operand invoker.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void RandomizeMaterialOnStart_op_Equality()
        {
            // Both operands start as null class references.
            UnityEngine.Object constraintType_ = default(UnityEngine.Object);
            UnityEngine.Object sw1 = default(UnityEngine.Object);
            // Unity's == also treats a destroyed object as equal to null, so with two nulls sw2 is
            // true. The result is assigned because a comparison alone cannot stand as a statement.
            var sw2 = (constraintType_ == sw1);

            // Three type arguments: the two operand types followed by the bool result, one more
            // than the conversion stub needs.
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(MethodInfo));
            // The operands follow the leading null in the same order they appear in the comparison
            // above.
            invoker.Invoke(null, constraintType_, sw1);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Mirrors the equality stub step for step, except that the operator referenced is !=.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void RandomizeMaterialOnStart_op_Inequality()
        {
            UnityEngine.Object constraintType_ = default(UnityEngine.Object);
            UnityEngine.Object sw1 = default(UnityEngine.Object);
            // != is the negation of Unity's ==, so two null operands give false.
            var sw2 = (constraintType_ != sw1);

            // This is the same three-argument instantiation as the equality stub; only the
            // operator in the comparison differs.
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(MethodInfo));
            invoker.Invoke(null, constraintType_, sw1);
            invoker.Invoke(null);
        }

        /// <summary>
        /// The body matches the RandomizeMaterialOnStart conversion stub exactly; only the method
        /// name differs. The conversion used is still the one on UnityEngine.Object.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void ResetPosition_op_Implicit()
        {
            UnityEngine.Object constraintType_ = default(UnityEngine.Object);
            // With constraintType_ null the cast yields false; an existing, undestroyed object
            // would yield true.
            var sw1 = (bool)constraintType_;

            // The generic arguments repeat the conversion's signature, input type first and bool
            // result last.
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(default(MethodInfo));
            invoker.Invoke(null, constraintType_);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Equality stub with the shared body. The invoker's type arguments repeat the two operand
        /// types and then bool.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void ResetPosition_op_Equality()
        {
            UnityEngine.Object constraintType_ = default(UnityEngine.Object);
            UnityEngine.Object sw1 = default(UnityEngine.Object);
            // Example: null == null gives true here, because Unity's operator handles null on
            // either side before comparing objects.
            var sw2 = (constraintType_ == sw1);

            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(MethodInfo));
            invoker.Invoke(null, constraintType_, sw1);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Inequality stub with the shared body; sw2 is false for the two null operands.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void ResetPosition_op_Inequality()
        {
            UnityEngine.Object constraintType_ = default(UnityEngine.Object);
            UnityEngine.Object sw1 = default(UnityEngine.Object);
            var sw2 = (constraintType_ != sw1);

            // Only this constructor line names the three-argument invoker instantiation in this
            // method; the two calls below reuse it.
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(MethodInfo));
            invoker.Invoke(null, constraintType_, sw1);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Conversion stub with the shared body; its prefix names another type, but the operator
        /// used is UnityEngine.Object's.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void WallTarget_op_Implicit()
        {
            UnityEngine.Object constraintType_ = default(UnityEngine.Object);
            // The cast goes through UnityEngine.Object's implicit bool operator, so null maps to
            // false.
            var sw1 = (bool)constraintType_;

            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(default(MethodInfo));
            invoker.Invoke(null, constraintType_);
            // The single-argument call shape, with null as its only argument.
            invoker.Invoke(null);
        }

        /// <summary>
        /// Equality stub with the shared body; both operands are default, so the comparison is
        /// between two nulls.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void WallTarget_op_Equality()
        {
            UnityEngine.Object constraintType_ = default(UnityEngine.Object);
            UnityEngine.Object sw1 = default(UnityEngine.Object);
            var sw2 = (constraintType_ == sw1);

            // Matches the operator's two UnityEngine.Object parameters and its bool return.
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(MethodInfo));
            invoker.Invoke(null, constraintType_, sw1);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Inequality stub with the shared body; the result local exists only so the comparison
        /// compiles as a statement.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void WallTarget_op_Inequality()
        {
            UnityEngine.Object constraintType_ = default(UnityEngine.Object);
            UnityEngine.Object sw1 = default(UnityEngine.Object);
            var sw2 = (constraintType_ != sw1);

            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(MethodInfo));
            invoker.Invoke(null, constraintType_, sw1);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Conversion stub with the shared body. Its references are kept by PreserveAttribute, not
        /// by any call shown here.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void CubeChase_op_Implicit()
        {
            UnityEngine.Object constraintType_ = default(UnityEngine.Object);
            // The bool result of the conversion on a null object is false.
            var sw1 = (bool)constraintType_;

            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(default(MethodInfo));
            invoker.Invoke(null, constraintType_);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Equality stub with the shared body, typed entirely on UnityEngine.Object.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void CubeChase_op_Equality()
        {
            UnityEngine.Object constraintType_ = default(UnityEngine.Object);
            UnityEngine.Object sw1 = default(UnityEngine.Object);
            // True for the two nulls, by the same rule as the earlier equality stubs.
            var sw2 = (constraintType_ == sw1);

            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(MethodInfo));
            invoker.Invoke(null, constraintType_, sw1);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Inequality stub with the shared body, giving false for two nulls.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void CubeChase_op_Inequality()
        {
            UnityEngine.Object constraintType_ = default(UnityEngine.Object);
            UnityEngine.Object sw1 = default(UnityEngine.Object);
            var sw2 = (constraintType_ != sw1);

            // Same Object, Object, bool instantiation as every other comparison stub in this
            // class.
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(MethodInfo));
            invoker.Invoke(null, constraintType_, sw1);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Conversion stub with the shared body; the prefix does not change the types it
        /// references.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void LightBlinking_op_Implicit()
        {
            UnityEngine.Object constraintType_ = default(UnityEngine.Object);
            var sw1 = (bool)constraintType_;

            // The one-parameter invoker form, matching a conversion that takes one operand.
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(default(MethodInfo));
            invoker.Invoke(null, constraintType_);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Equality stub with the shared body.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void LightBlinking_op_Equality()
        {
            UnityEngine.Object constraintType_ = default(UnityEngine.Object);
            UnityEngine.Object sw1 = default(UnityEngine.Object);
            // Evaluates Unity's == on two null references, giving true.
            var sw2 = (constraintType_ == sw1);

            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(MethodInfo));
            invoker.Invoke(null, constraintType_, sw1);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Inequality stub with the shared body.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void LightBlinking_op_Inequality()
        {
            UnityEngine.Object constraintType_ = default(UnityEngine.Object);
            UnityEngine.Object sw1 = default(UnityEngine.Object);
            var sw2 = (constraintType_ != sw1);

            // The instantiation here is identical to the equality stub's; which operator is
            // referenced depends only on the comparison above.
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(MethodInfo));
            invoker.Invoke(null, constraintType_, sw1);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Conversion stub with the shared body, on UnityEngine.Object.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void TempBounceAnim_op_Implicit()
        {
            UnityEngine.Object constraintType_ = default(UnityEngine.Object);
            // The assignment to sw1 is what lets the cast compile; its value is then left unused.
            var sw1 = (bool)constraintType_;

            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(default(MethodInfo));
            invoker.Invoke(null, constraintType_);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Equality stub with the shared body.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void TempBounceAnim_op_Equality()
        {
            UnityEngine.Object constraintType_ = default(UnityEngine.Object);
            UnityEngine.Object sw1 = default(UnityEngine.Object);
            // Two null operands compare equal under Unity's operator.
            var sw2 = (constraintType_ == sw1);

            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(MethodInfo));
            invoker.Invoke(null, constraintType_, sw1);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Inequality stub with the shared body.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void TempBounceAnim_op_Inequality()
        {
            UnityEngine.Object constraintType_ = default(UnityEngine.Object);
            UnityEngine.Object sw1 = default(UnityEngine.Object);
            // Example: null != null evaluates to false.
            var sw2 = (constraintType_ != sw1);

            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(MethodInfo));
            invoker.Invoke(null, constraintType_, sw1);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Conversion stub with the shared body; only the method name differs from the other
        /// conversion stubs.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void AnimatedProjector_op_Implicit()
        {
            UnityEngine.Object constraintType_ = default(UnityEngine.Object);
            var sw1 = (bool)constraintType_;

            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(default(MethodInfo));
            // Passes the null operand after the leading null argument, in the same shape as every
            // conversion stub.
            invoker.Invoke(null, constraintType_);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Equality stub with the shared body.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void AnimatedProjector_op_Equality()
        {
            UnityEngine.Object constraintType_ = default(UnityEngine.Object);
            UnityEngine.Object sw1 = default(UnityEngine.Object);
            var sw2 = (constraintType_ == sw1);

            // The comparison invoker takes two inputs and a bool output, matching op_Equality.
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(MethodInfo));
            invoker.Invoke(null, constraintType_, sw1);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Inequality stub with the shared body.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void AnimatedProjector_op_Inequality()
        {
            UnityEngine.Object constraintType_ = default(UnityEngine.Object);
            UnityEngine.Object sw1 = default(UnityEngine.Object);
            var sw2 = (constraintType_ != sw1);

            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(MethodInfo));
            invoker.Invoke(null, constraintType_, sw1);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Conversion stub with the shared body; the lowercase, underscored prefix is used exactly
        /// as it stands in the method name.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void environment_lightning_op_Implicit()
        {
            UnityEngine.Object constraintType_ = default(UnityEngine.Object);
            // The cast yields false for the null default.
            var sw1 = (bool)constraintType_;

            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(default(MethodInfo));
            invoker.Invoke(null, constraintType_);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Equality stub with the shared body.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void environment_lightning_op_Equality()
        {
            UnityEngine.Object constraintType_ = default(UnityEngine.Object);
            UnityEngine.Object sw1 = default(UnityEngine.Object);
            var sw2 = (constraintType_ == sw1);

            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(MethodInfo));
            invoker.Invoke(null, constraintType_, sw1);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Inequality stub with the shared body.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void environment_lightning_op_Inequality()
        {
            UnityEngine.Object constraintType_ = default(UnityEngine.Object);
            UnityEngine.Object sw1 = default(UnityEngine.Object);
            // Yields false, the negation of the true that == gives for the same two nulls.
            var sw2 = (constraintType_ != sw1);

            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(MethodInfo));
            invoker.Invoke(null, constraintType_, sw1);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Conversion stub whose long name joins a namespace path and a type name with underscores;
        /// the body still uses only UnityEngine.Object.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_SceneReference_op_Implicit()
        {
            UnityEngine.Object constraintType_ = default(UnityEngine.Object);
            // On null the conversion yields false.
            var sw1 = (bool)constraintType_;

            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(default(MethodInfo));
            invoker.Invoke(null, constraintType_);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Equality stub with the shared body, despite the longer name.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_SceneReference_op_Equality()
        {
            UnityEngine.Object constraintType_ = default(UnityEngine.Object);
            UnityEngine.Object sw1 = default(UnityEngine.Object);
            var sw2 = (constraintType_ == sw1);

            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(MethodInfo));
            invoker.Invoke(null, constraintType_, sw1);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Inequality stub with the shared body.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_SceneReference_op_Inequality()
        {
            UnityEngine.Object constraintType_ = default(UnityEngine.Object);
            UnityEngine.Object sw1 = default(UnityEngine.Object);
            var sw2 = (constraintType_ != sw1);

            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(MethodInfo));
            invoker.Invoke(null, constraintType_, sw1);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Conversion stub with the shared body; none of the types in the name appear in the code.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_TMPro_HorizontalAlignmentOptions_op_Implicit()
        {
            UnityEngine.Object constraintType_ = default(UnityEngine.Object);
            var sw1 = (bool)constraintType_;

            // Same two-argument generic instantiation as every other conversion stub here.
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(default(MethodInfo));
            invoker.Invoke(null, constraintType_);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Equality stub with the shared body.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_TMPro_HorizontalAlignmentOptions_op_Equality()
        {
            UnityEngine.Object constraintType_ = default(UnityEngine.Object);
            UnityEngine.Object sw1 = default(UnityEngine.Object);
            var sw2 = (constraintType_ == sw1);

            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(MethodInfo));
            invoker.Invoke(null, constraintType_, sw1);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Inequality stub with the shared body.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_TMPro_HorizontalAlignmentOptions_op_Inequality()
        {
            UnityEngine.Object constraintType_ = default(UnityEngine.Object);
            UnityEngine.Object sw1 = default(UnityEngine.Object);
            var sw2 = (constraintType_ != sw1);

            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(MethodInfo));
            invoker.Invoke(null, constraintType_, sw1);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Conversion stub with the shared body.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_TMPro_TextAlignmentOptions_op_Implicit()
        {
            UnityEngine.Object constraintType_ = default(UnityEngine.Object);
            var sw1 = (bool)constraintType_;

            // Matches the conversion signature: one UnityEngine.Object in, bool out.
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(default(MethodInfo));
            invoker.Invoke(null, constraintType_);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Equality stub with the shared body.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_TMPro_TextAlignmentOptions_op_Equality()
        {
            UnityEngine.Object constraintType_ = default(UnityEngine.Object);
            UnityEngine.Object sw1 = default(UnityEngine.Object);
            var sw2 = (constraintType_ == sw1);

            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(MethodInfo));
            invoker.Invoke(null, constraintType_, sw1);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Inequality stub with the shared body.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_TMPro_TextAlignmentOptions_op_Inequality()
        {
            UnityEngine.Object constraintType_ = default(UnityEngine.Object);
            UnityEngine.Object sw1 = default(UnityEngine.Object);
            var sw2 = (constraintType_ != sw1);

            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(MethodInfo));
            invoker.Invoke(null, constraintType_, sw1);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Conversion stub with the shared body, kept by PreserveAttribute like the rest.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_TMPro_TMP_Character_op_Implicit()
        {
            UnityEngine.Object constraintType_ = default(UnityEngine.Object);
            var sw1 = (bool)constraintType_;

            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(default(MethodInfo));
            invoker.Invoke(null, constraintType_);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Equality stub with the shared body.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_TMPro_TMP_Character_op_Equality()
        {
            UnityEngine.Object constraintType_ = default(UnityEngine.Object);
            UnityEngine.Object sw1 = default(UnityEngine.Object);
            // True for two nulls, as in every equality stub.
            var sw2 = (constraintType_ == sw1);

            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(MethodInfo));
            invoker.Invoke(null, constraintType_, sw1);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Inequality stub with the shared body.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_TMPro_TMP_Character_op_Inequality()
        {
            UnityEngine.Object constraintType_ = default(UnityEngine.Object);
            UnityEngine.Object sw1 = default(UnityEngine.Object);
            var sw2 = (constraintType_ != sw1);

            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(MethodInfo));
            invoker.Invoke(null, constraintType_, sw1);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Conversion stub with the shared body.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_TMPro_TMP_Dropdown_DropdownEvent_op_Implicit()
        {
            UnityEngine.Object constraintType_ = default(UnityEngine.Object);
            var sw1 = (bool)constraintType_;

            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(default(MethodInfo));
            invoker.Invoke(null, constraintType_);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Equality stub with the shared body.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_TMPro_TMP_Dropdown_DropdownEvent_op_Equality()
        {
            UnityEngine.Object constraintType_ = default(UnityEngine.Object);
            UnityEngine.Object sw1 = default(UnityEngine.Object);
            var sw2 = (constraintType_ == sw1);

            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(MethodInfo));
            invoker.Invoke(null, constraintType_, sw1);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Inequality stub with the shared body.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_TMPro_TMP_Dropdown_DropdownEvent_op_Inequality()
        {
            UnityEngine.Object constraintType_ = default(UnityEngine.Object);
            UnityEngine.Object sw1 = default(UnityEngine.Object);
            var sw2 = (constraintType_ != sw1);

            // The three-argument instantiation is constructed from a null MethodInfo, as in every
            // stub in this class.
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(MethodInfo));
            invoker.Invoke(null, constraintType_, sw1);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Conversion stub with the shared body.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_TMPro_TMP_Dropdown_OptionDataList_op_Implicit()
        {
            UnityEngine.Object constraintType_ = default(UnityEngine.Object);
            var sw1 = (bool)constraintType_;

            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(default(MethodInfo));
            invoker.Invoke(null, constraintType_);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Equality stub with the shared body.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_TMPro_TMP_Dropdown_OptionDataList_op_Equality()
        {
            UnityEngine.Object constraintType_ = default(UnityEngine.Object);
            UnityEngine.Object sw1 = default(UnityEngine.Object);
            var sw2 = (constraintType_ == sw1);

            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(MethodInfo));
            invoker.Invoke(null, constraintType_, sw1);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Inequality stub with the shared body.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_TMPro_TMP_Dropdown_OptionDataList_op_Inequality()
        {
            UnityEngine.Object constraintType_ = default(UnityEngine.Object);
            UnityEngine.Object sw1 = default(UnityEngine.Object);
            var sw2 = (constraintType_ != sw1);

            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(MethodInfo));
            invoker.Invoke(null, constraintType_, sw1);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Conversion stub with the shared body.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_TMPro_TMP_FontWeightPair_op_Implicit()
        {
            UnityEngine.Object constraintType_ = default(UnityEngine.Object);
            var sw1 = (bool)constraintType_;

            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(default(MethodInfo));
            invoker.Invoke(null, constraintType_);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Equality stub with the shared body.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_TMPro_TMP_FontWeightPair_op_Equality()
        {
            UnityEngine.Object constraintType_ = default(UnityEngine.Object);
            UnityEngine.Object sw1 = default(UnityEngine.Object);
            var sw2 = (constraintType_ == sw1);

            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(MethodInfo));
            invoker.Invoke(null, constraintType_, sw1);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Inequality stub with the shared body.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_TMPro_TMP_FontWeightPair_op_Inequality()
        {
            UnityEngine.Object constraintType_ = default(UnityEngine.Object);
            UnityEngine.Object sw1 = default(UnityEngine.Object);
            var sw2 = (constraintType_ != sw1);

            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(MethodInfo));
            invoker.Invoke(null, constraintType_, sw1);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Conversion stub with the shared body.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_TMPro_TMP_GlyphPairAdjustmentRecord_op_Implicit()
        {
            UnityEngine.Object constraintType_ = default(UnityEngine.Object);
            var sw1 = (bool)constraintType_;

            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(default(MethodInfo));
            invoker.Invoke(null, constraintType_);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Equality stub with the shared body.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_TMPro_TMP_GlyphPairAdjustmentRecord_op_Equality()
        {
            UnityEngine.Object constraintType_ = default(UnityEngine.Object);
            UnityEngine.Object sw1 = default(UnityEngine.Object);
            var sw2 = (constraintType_ == sw1);

            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(MethodInfo));
            invoker.Invoke(null, constraintType_, sw1);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Inequality stub with the shared body.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_TMPro_TMP_GlyphPairAdjustmentRecord_op_Inequality()
        {
            UnityEngine.Object constraintType_ = default(UnityEngine.Object);
            UnityEngine.Object sw1 = default(UnityEngine.Object);
            var sw2 = (constraintType_ != sw1);

            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(MethodInfo));
            invoker.Invoke(null, constraintType_, sw1);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Conversion stub with the shared body.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_TMPro_TMP_InputField_OnChangeEvent_op_Implicit()
        {
            UnityEngine.Object constraintType_ = default(UnityEngine.Object);
            var sw1 = (bool)constraintType_;

            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(default(MethodInfo));
            invoker.Invoke(null, constraintType_);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Equality stub with the shared body.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_TMPro_TMP_InputField_OnChangeEvent_op_Equality()
        {
            UnityEngine.Object constraintType_ = default(UnityEngine.Object);
            UnityEngine.Object sw1 = default(UnityEngine.Object);
            var sw2 = (constraintType_ == sw1);

            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(MethodInfo));
            invoker.Invoke(null, constraintType_, sw1);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Inequality stub with the shared body.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_TMPro_TMP_InputField_OnChangeEvent_op_Inequality()
        {
            UnityEngine.Object constraintType_ = default(UnityEngine.Object);
            UnityEngine.Object sw1 = default(UnityEngine.Object);
            var sw2 = (constraintType_ != sw1);

            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(MethodInfo));
            invoker.Invoke(null, constraintType_, sw1);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Conversion stub with the shared body. It is the last such trio in this part of the class
        /// and follows the same three-method pattern.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_TMPro_TMP_InputField_SelectionEvent_op_Implicit()
        {
            UnityEngine.Object constraintType_ = default(UnityEngine.Object);
            var sw1 = (bool)constraintType_;

            // As in every conversion stub, the invoker's arguments are the operand type and bool.
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(default(MethodInfo));
            invoker.Invoke(null, constraintType_);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Equality stub with the shared body.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_TMPro_TMP_InputField_SelectionEvent_op_Equality()
        {
            UnityEngine.Object constraintType_ = default(UnityEngine.Object);
            UnityEngine.Object sw1 = default(UnityEngine.Object);
            var sw2 = (constraintType_ == sw1);

            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(MethodInfo));
            invoker.Invoke(null, constraintType_, sw1);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Inequality stub with the shared body, closing the class part; any trio added after it
        /// should keep the same attribute and body so that its references are preserved too.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_TMPro_TMP_InputField_SelectionEvent_op_Inequality()
        {
            UnityEngine.Object constraintType_ = default(UnityEngine.Object);
            UnityEngine.Object sw1 = default(UnityEngine.Object);
            var sw2 = (constraintType_ != sw1);

            // Both Invoke shapes follow, in the same order as in every other stub.
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(MethodInfo));
            invoker.Invoke(null, constraintType_, sw1);
            invoker.Invoke(null);
        }
    }
}
