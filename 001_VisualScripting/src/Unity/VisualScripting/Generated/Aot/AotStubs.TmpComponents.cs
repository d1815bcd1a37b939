/*
 * Holds static stubs, each of which references one UnityEngine.Object operator and one closed
 * StaticFunctionInvoker type. The [Preserve] attribute stops Unity's managed code stripping from
 * removing these methods, and so also keeps everything their bodies reference in a build. Every
 * stub has one of two shapes. The one-argument shape covers the implicit bool conversion and is
 * built on StaticFunctionInvoker<Object, bool>. The two-argument shape covers == and != and is
 * built on StaticFunctionInvoker<Object, Object, bool>. No stub shares state with another or
 * depends on call order, and because AotStubs is partial, each method name must stay unique across
 * all of its parts.
 */
using System;
using UnityEngine;
using Unity.VisualScripting;
using Unity.VisualScripting.FullSerializer;
using UnityEngine.Scripting;
using UnityEngine.Scripting.APIUpdating;

namespace Unity.VisualScripting.Generated.Aot
{
    public partial class AotStubs
    {
        #region CreationExamples

        /// <summary>
        /// [Preserve] keeps this method in a stripped build even though nothing here calls it. The
        /// method's body is then kept too, along with the operator and invoker members it
        /// references. Any new stub needs the same attribute, or the stripper may remove it
        /// together with those references.
        /// </summary>
        [Preserve]
        public static void PathCreation_Examples_LoopCheck_op_Equality()
        {
            // Both operands are declared as UnityEngine.Object rather than as a more derived type.
            // C# binds operators by compile-time type, so the == below resolves to
            // UnityEngine.Object's op_Equality. Null is enough because only the reference matters,
            // not an object.
            UnityEngine.Object arg0 = null;
            UnityEngine.Object arg1 = null;
            // C# does not accept a bare comparison as a statement, so the result is assigned to a
            // local. With both operands null, Unity's == returns true.
            bool retVal = arg0 == arg1;
            // The type arguments follow the operator's signature: two UnityEngine.Object
            // parameters and a bool result. This closes the generic type over exactly those types
            // so that instantiation is present ahead of time.
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            // Calls the Invoke overload that takes a leading argument followed by both operands. A
            // static operator has no instance, so the leading argument is null.
            invoker.Invoke(null, arg0, arg1);
            // A separate call to the overload that takes only the leading argument, so that
            // overload of the same closed invoker type is referenced as well.
            invoker.Invoke(null);
        }

        #endregion

        #region CreationExamples

        /// <summary>
        /// Mirrors the equality stub above, with != in place of ==. Both operators must be
        /// referenced on their own because each is a separate static method on UnityEngine.Object.
        /// </summary>
        [Preserve]
        public static void PathCreation_Examples_LoopCheck_op_Inequality()
        {
            UnityEngine.Object arg0 = null;
            UnityEngine.Object arg1 = null;
            // With both operands null, Unity's != returns false, the inverse of the == case.
            bool retVal = arg0 != arg1;
            // Uses the same closed invoker type as the equality stubs, because != has the same
            // two-Object, bool signature.
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }

        #endregion

        #region CreationExamples

        /// <summary>
        /// Handles the one-argument shape: UnityEngine.Object's implicit conversion to bool, which
        /// Unity uses for "exists" checks.
        /// </summary>
        [Preserve]
        public static void PathCreation_Examples_PortalMoveSwitch_op_Implicit()
        {
            UnityEngine.Object arg0 = null;
            // The explicit (bool) cast invokes UnityEngine.Object's implicit bool operator. For a
            // null reference that operator returns false.
            bool retVal = (bool)arg0;
            // Needs only two type arguments, one UnityEngine.Object parameter and a bool result,
            // matching the conversion's signature.
            StaticFunctionInvoker<UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            // Passes the single operand after the null leading argument, mirroring the two-operand
            // calls in the comparison stubs.
            invoker.Invoke(null, arg0);
            invoker.Invoke(null);
        }

        #endregion

        #region CreationExamples

        /// <summary>
        /// Identical in body to the LoopCheck equality stub, because the comparison is declared on
        /// UnityEngine.Object and the name prefix does not change which operator is bound.
        /// </summary>
        [Preserve]
        public static void PathCreation_Examples_PortalMoveSwitch_op_Equality()
        {
            UnityEngine.Object arg0 = null;
            UnityEngine.Object arg1 = null;
            // Resolves to UnityEngine.Object.op_Equality as well; two nulls compare equal.
            bool retVal = arg0 == arg1;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }

        #endregion

        #region CreationExamples

        /// <summary>
        /// Inequality counterpart for the same name prefix, following the two-operand shape.
        /// </summary>
        [Preserve]
        public static void PathCreation_Examples_PortalMoveSwitch_op_Inequality()
        {
            UnityEngine.Object arg0 = null;
            UnityEngine.Object arg1 = null;
            bool retVal = arg0 != arg1;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            // Leading argument null, then both operands, in the same order as the == stub.
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }
        #endregion

        #region TMPro

        /// <summary>
        /// The TMPro group starts here. Each name in it gets up to three stubs, in the order
        /// implicit, equality, inequality.
        /// </summary>
        [Preserve]
        public static void TMPro_TextContainer_op_Implicit()
        {
            UnityEngine.Object arg0 = null;
            // Again binds to UnityEngine.Object's bool conversion, because arg0 is declared as
            // that type.
            bool retVal = (bool)arg0;
            StaticFunctionInvoker<UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, arg0);
            invoker.Invoke(null);
        }

        #endregion

        #region TMPro

        /// <summary>
        /// Same two-operand shape, with both locals still typed as UnityEngine.Object.
        /// </summary>
        [Preserve]
        public static void TMPro_TextContainer_op_Equality()
        {
            UnityEngine.Object arg0 = null;
            UnityEngine.Object arg1 = null;
            bool retVal = arg0 == arg1;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            // Keeps the three-argument Invoke overload of the two-operand invoker referenced for
            // this stub.
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }

        #endregion

        #region TMPro

        /// <summary>
        /// Inequality stub for the same name, with a body identical to the other != stubs.
        /// </summary>
        [Preserve]
        public static void TMPro_TextContainer_op_Inequality()
        {
            UnityEngine.Object arg0 = null;
            UnityEngine.Object arg1 = null;
            // Both operands are null, so the != result is false here as well.
            bool retVal = arg0 != arg1;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }
        #endregion

        #region TMPro

        /// <summary>
        /// One-operand conversion stub for the next TMPro name, built the same way as the ones
        /// above.
        /// </summary>
        [Preserve]
        public static void TMPro_TextMeshPro_op_Implicit()
        {
            UnityEngine.Object arg0 = null;
            bool retVal = (bool)arg0;
            // Closes StaticFunctionInvoker over UnityEngine.Object and bool, the conversion's
            // parameter and result types.
            StaticFunctionInvoker<UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, arg0);
            invoker.Invoke(null);
        }

        #endregion

        #region TMPro

        /// <summary>
        /// Equality stub; only the method name differs from the other == stubs.
        /// </summary>
        [Preserve]
        public static void TMPro_TextMeshPro_op_Equality()
        {
            UnityEngine.Object arg0 = null;
            UnityEngine.Object arg1 = null;
            // Unity's == here also sees two nulls and returns true.
            bool retVal = arg0 == arg1;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }

        #endregion

        #region TMPro

        /// <summary>
        /// Inequality stub, pairing with the equality stub just above.
        /// </summary>
        [Preserve]
        public static void TMPro_TextMeshPro_op_Inequality()
        {
            UnityEngine.Object arg0 = null;
            UnityEngine.Object arg1 = null;
            bool retVal = arg0 != arg1;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            // The leading argument is null because the invoked member is static and has no target
            // instance.
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }
        #endregion

        #region TMPro

        /// <summary>
        /// Conversion stub in the one-argument shape.
        /// </summary>
        [Preserve]
        public static void TMPro_TextMeshProUGUI_op_Implicit()
        {
            UnityEngine.Object arg0 = null;
            // For a null UnityEngine.Object the cast yields false.
            bool retVal = (bool)arg0;
            StaticFunctionInvoker<UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, arg0);
            invoker.Invoke(null);
        }

        #endregion

        #region TMPro

        /// <summary>
        /// Equality stub in the two-argument shape.
        /// </summary>
        [Preserve]
        public static void TMPro_TextMeshProUGUI_op_Equality()
        {
            UnityEngine.Object arg0 = null;
            UnityEngine.Object arg1 = null;
            bool retVal = arg0 == arg1;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            // Operands go after the leading null in declaration order, first arg0 and then arg1.
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }

        #endregion

        #region TMPro

        /// <summary>
        /// Inequality stub in the two-argument shape.
        /// </summary>
        [Preserve]
        public static void TMPro_TextMeshProUGUI_op_Inequality()
        {
            UnityEngine.Object arg0 = null;
            UnityEngine.Object arg1 = null;
            bool retVal = arg0 != arg1;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            // Only the leading argument is passed here, which references the shorter Invoke
            // overload.
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }
        #endregion

        #region TMPro

        /// <summary>
        /// Conversion stub. Its body is the same as every other implicit stub, so changing one does
        /// not affect the others.
        /// </summary>
        [Preserve]
        public static void TMPro_TMP_Asset_op_Implicit()
        {
            UnityEngine.Object arg0 = null;
            // The cast compiles to a call to UnityEngine.Object's implicit bool operator.
            bool retVal = (bool)arg0;
            StaticFunctionInvoker<UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, arg0);
            invoker.Invoke(null);
        }

        #endregion

        #region TMPro

        /// <summary>
        /// Equality stub; == binds statically to UnityEngine.Object.op_Equality.
        /// </summary>
        [Preserve]
        public static void TMPro_TMP_Asset_op_Equality()
        {
            UnityEngine.Object arg0 = null;
            UnityEngine.Object arg1 = null;
            bool retVal = arg0 == arg1;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            // References the two-operand Invoke overload of the two-Object invoker.
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }

        #endregion

        #region TMPro

        /// <summary>
        /// Inequality stub.
        /// </summary>
        [Preserve]
        public static void TMPro_TMP_Asset_op_Inequality()
        {
            UnityEngine.Object arg0 = null;
            UnityEngine.Object arg1 = null;
            // != on two nulls gives false.
            bool retVal = arg0 != arg1;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }
        #endregion

        #region TMPro

        /// <summary>
        /// Conversion stub for the next name.
        /// </summary>
        [Preserve]
        public static void TMPro_TMP_ColorGradient_op_Implicit()
        {
            UnityEngine.Object arg0 = null;
            bool retVal = (bool)arg0;
            // Same closed one-operand invoker type as every implicit stub in the class.
            StaticFunctionInvoker<UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, arg0);
            invoker.Invoke(null);
        }

        #endregion

        #region TMPro

        /// <summary>
        /// Equality stub.
        /// </summary>
        [Preserve]
        public static void TMPro_TMP_ColorGradient_op_Equality()
        {
            UnityEngine.Object arg0 = null;
            UnityEngine.Object arg1 = null;
            // Two nulls make the == result true.
            bool retVal = arg0 == arg1;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }

        #endregion

        #region TMPro

        /// <summary>
        /// Inequality stub.
        /// </summary>
        [Preserve]
        public static void TMPro_TMP_ColorGradient_op_Inequality()
        {
            UnityEngine.Object arg0 = null;
            UnityEngine.Object arg1 = null;
            bool retVal = arg0 != arg1;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            // Leading null, then both operands.
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }
        #endregion

        #region TMPro

        /// <summary>
        /// Conversion stub.
        /// </summary>
        [Preserve]
        public static void TMPro_TMP_Dropdown_op_Implicit()
        {
            UnityEngine.Object arg0 = null;
            // Null input, so the implicit bool operator returns false.
            bool retVal = (bool)arg0;
            StaticFunctionInvoker<UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, arg0);
            invoker.Invoke(null);
        }

        #endregion

        #region TMPro

        /// <summary>
        /// Equality stub.
        /// </summary>
        [Preserve]
        public static void TMPro_TMP_Dropdown_op_Equality()
        {
            UnityEngine.Object arg0 = null;
            UnityEngine.Object arg1 = null;
            bool retVal = arg0 == arg1;
            // Closes the generic invoker over two UnityEngine.Object parameters and a bool result.
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }

        #endregion

        #region TMPro

        /// <summary>
        /// Inequality stub.
        /// </summary>
        [Preserve]
        public static void TMPro_TMP_Dropdown_op_Inequality()
        {
            UnityEngine.Object arg0 = null;
            UnityEngine.Object arg1 = null;
            bool retVal = arg0 != arg1;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            // Calls the Invoke overload with the operands after the leading argument.
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }
        #endregion

        #region TMPro

        /// <summary>
        /// Conversion stub.
        /// </summary>
        [Preserve]
        public static void TMPro_TMP_FontAsset_op_Implicit()
        {
            UnityEngine.Object arg0 = null;
            bool retVal = (bool)arg0;
            StaticFunctionInvoker<UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            // Passes the single operand after the leading null.
            invoker.Invoke(null, arg0);
            invoker.Invoke(null);
        }

        #endregion

        #region TMPro

        /// <summary>
        /// Equality stub.
        /// </summary>
        [Preserve]
        public static void TMPro_TMP_FontAsset_op_Equality()
        {
            UnityEngine.Object arg0 = null;
            UnityEngine.Object arg1 = null;
            // Resolves to UnityEngine.Object's == because both locals have that compile-time type.
            bool retVal = arg0 == arg1;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }

        #endregion

        #region TMPro

        /// <summary>
        /// Inequality stub.
        /// </summary>
        [Preserve]
        public static void TMPro_TMP_FontAsset_op_Inequality()
        {
            UnityEngine.Object arg0 = null;
            UnityEngine.Object arg1 = null;
            bool retVal = arg0 != arg1;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            // Calls the Invoke overload that takes only the leading argument.
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }
        #endregion

        #region TMPro

        /// <summary>
        /// Conversion stub.
        /// </summary>
        [Preserve]
        public static void TMPro_TMP_InputField_op_Implicit()
        {
            UnityEngine.Object arg0 = null;
            // The (bool) cast on a null reference evaluates to false.
            bool retVal = (bool)arg0;
            StaticFunctionInvoker<UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, arg0);
            invoker.Invoke(null);
        }

        #endregion

        #region TMPro

        /// <summary>
        /// Equality stub.
        /// </summary>
        [Preserve]
        public static void TMPro_TMP_InputField_op_Equality()
        {
            UnityEngine.Object arg0 = null;
            UnityEngine.Object arg1 = null;
            bool retVal = arg0 == arg1;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            // Both operands follow the leading null.
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }

        #endregion

        #region TMPro

        /// <summary>
        /// Inequality stub.
        /// </summary>
        [Preserve]
        public static void TMPro_TMP_InputField_op_Inequality()
        {
            UnityEngine.Object arg0 = null;
            UnityEngine.Object arg1 = null;
            // With two nulls, != is false.
            bool retVal = arg0 != arg1;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }
        #endregion

        #region TMPro

        /// <summary>
        /// Conversion stub.
        /// </summary>
        [Preserve]
        public static void TMPro_TMP_InputValidator_op_Implicit()
        {
            UnityEngine.Object arg0 = null;
            bool retVal = (bool)arg0;
            // Uses the one-parameter, bool-result invoker type.
            StaticFunctionInvoker<UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, arg0);
            invoker.Invoke(null);
        }

        #endregion

        #region TMPro

        /// <summary>
        /// Equality stub.
        /// </summary>
        [Preserve]
        public static void TMPro_TMP_InputValidator_op_Equality()
        {
            UnityEngine.Object arg0 = null;
            UnityEngine.Object arg1 = null;
            // With two nulls, == is true.
            bool retVal = arg0 == arg1;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }

        #endregion

        #region TMPro

        /// <summary>
        /// Inequality stub.
        /// </summary>
        [Preserve]
        public static void TMPro_TMP_InputValidator_op_Inequality()
        {
            UnityEngine.Object arg0 = null;
            UnityEngine.Object arg1 = null;
            bool retVal = arg0 != arg1;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            // The leading argument is null here too.
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }
        #endregion

        #region TMPro

        /// <summary>
        /// Conversion stub; the long name changes nothing in the body.
        /// </summary>
        [Preserve]
        public static void TMPro_TMP_PackageResourceImporterWindow_op_Implicit()
        {
            UnityEngine.Object arg0 = null;
            // Binds to UnityEngine.Object's bool conversion.
            bool retVal = (bool)arg0;
            StaticFunctionInvoker<UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, arg0);
            invoker.Invoke(null);
        }

        #endregion

        #region TMPro

        /// <summary>
        /// Equality stub.
        /// </summary>
        [Preserve]
        public static void TMPro_TMP_PackageResourceImporterWindow_op_Equality()
        {
            UnityEngine.Object arg0 = null;
            UnityEngine.Object arg1 = null;
            bool retVal = arg0 == arg1;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            // References the two-operand Invoke overload.
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }

        #endregion

        #region TMPro

        /// <summary>
        /// Inequality stub.
        /// </summary>
        [Preserve]
        public static void TMPro_TMP_PackageResourceImporterWindow_op_Inequality()
        {
            UnityEngine.Object arg0 = null;
            UnityEngine.Object arg1 = null;
            // With two nulls, != returns false.
            bool retVal = arg0 != arg1;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }
        #endregion

        #region TMPro

        /// <summary>
        /// Conversion stub.
        /// </summary>
        [Preserve]
        public static void TMPro_TMP_ScrollbarEventHandler_op_Implicit()
        {
            UnityEngine.Object arg0 = null;
            bool retVal = (bool)arg0;
            StaticFunctionInvoker<UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            // Passes the single operand after the leading null.
            invoker.Invoke(null, arg0);
            invoker.Invoke(null);
        }

        #endregion

        #region TMPro

        /// <summary>
        /// Equality stub.
        /// </summary>
        [Preserve]
        public static void TMPro_TMP_ScrollbarEventHandler_op_Equality()
        {
            UnityEngine.Object arg0 = null;
            UnityEngine.Object arg1 = null;
            // == on two nulls yields true.
            bool retVal = arg0 == arg1;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }

        #endregion

        #region TMPro

        /// <summary>
        /// Inequality stub.
        /// </summary>
        [Preserve]
        public static void TMPro_TMP_ScrollbarEventHandler_op_Inequality()
        {
            UnityEngine.Object arg0 = null;
            UnityEngine.Object arg1 = null;
            bool retVal = arg0 != arg1;
            // The same two-Object, bool invoker type as the other comparison stubs.
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }
        #endregion

        #region TMPro

        /// <summary>
        /// Conversion stub.
        /// </summary>
        [Preserve]
        public static void TMPro_TMP_SelectionCaret_op_Implicit()
        {
            UnityEngine.Object arg0 = null;
            // For a null operand the implicit bool operator returns false.
            bool retVal = (bool)arg0;
            StaticFunctionInvoker<UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, arg0);
            invoker.Invoke(null);
        }

        #endregion

        #region TMPro

        /// <summary>
        /// Equality stub.
        /// </summary>
        [Preserve]
        public static void TMPro_TMP_SelectionCaret_op_Equality()
        {
            UnityEngine.Object arg0 = null;
            UnityEngine.Object arg1 = null;
            bool retVal = arg0 == arg1;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            // Operands are passed in the order arg0, then arg1.
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }

        #endregion

        #region TMPro

        /// <summary>
        /// Inequality stub.
        /// </summary>
        [Preserve]
        public static void TMPro_TMP_SelectionCaret_op_Inequality()
        {
            UnityEngine.Object arg0 = null;
            UnityEngine.Object arg1 = null;
            bool retVal = arg0 != arg1;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            // Calls the shorter Invoke overload, which takes only the leading argument.
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }
        #endregion

        #region TMPro

        /// <summary>
        /// Conversion stub.
        /// </summary>
        [Preserve]
        public static void TMPro_TMP_Settings_op_Implicit()
        {
            UnityEngine.Object arg0 = null;
            // Resolves to UnityEngine.Object's implicit bool operator.
            bool retVal = (bool)arg0;
            StaticFunctionInvoker<UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, arg0);
            invoker.Invoke(null);
        }

        #endregion

        #region TMPro

        /// <summary>
        /// Equality stub.
        /// </summary>
        [Preserve]
        public static void TMPro_TMP_Settings_op_Equality()
        {
            UnityEngine.Object arg0 = null;
            UnityEngine.Object arg1 = null;
            // Two nulls compare equal under Unity's ==.
            bool retVal = arg0 == arg1;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }

        #endregion

        #region TMPro

        /// <summary>
        /// Inequality stub.
        /// </summary>
        [Preserve]
        public static void TMPro_TMP_Settings_op_Inequality()
        {
            UnityEngine.Object arg0 = null;
            UnityEngine.Object arg1 = null;
            bool retVal = arg0 != arg1;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            // The leading argument is null, followed by both operands.
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }
        #endregion

        #region TMPro

        /// <summary>
        /// Conversion stub.
        /// </summary>
        [Preserve]
        public static void TMPro_TMP_SpriteAnimator_op_Implicit()
        {
            UnityEngine.Object arg0 = null;
            bool retVal = (bool)arg0;
            // The closed one-operand invoker type has the same type arguments as in every other
            // implicit stub.
            StaticFunctionInvoker<UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, arg0);
            invoker.Invoke(null);
        }

        #endregion

        #region TMPro

        /// <summary>
        /// Equality stub.
        /// </summary>
        [Preserve]
        public static void TMPro_TMP_SpriteAnimator_op_Equality()
        {
            UnityEngine.Object arg0 = null;
            UnityEngine.Object arg1 = null;
            // Binds statically to UnityEngine.Object.op_Equality.
            bool retVal = arg0 == arg1;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }

        #endregion

        #region TMPro

        /// <summary>
        /// Inequality stub.
        /// </summary>
        [Preserve]
        public static void TMPro_TMP_SpriteAnimator_op_Inequality()
        {
            UnityEngine.Object arg0 = null;
            UnityEngine.Object arg1 = null;
            // != on two nulls is false.
            bool retVal = arg0 != arg1;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }
        #endregion

        #region TMPro

        /// <summary>
        /// Conversion stub.
        /// </summary>
        [Preserve]
        public static void TMPro_TMP_SpriteAsset_op_Implicit()
        {
            UnityEngine.Object arg0 = null;
            // A null reference converts to false.
            bool retVal = (bool)arg0;
            StaticFunctionInvoker<UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, arg0);
            invoker.Invoke(null);
        }

        #endregion

        #region TMPro

        /// <summary>
        /// Equality stub.
        /// </summary>
        [Preserve]
        public static void TMPro_TMP_SpriteAsset_op_Equality()
        {
            UnityEngine.Object arg0 = null;
            UnityEngine.Object arg1 = null;
            bool retVal = arg0 == arg1;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            // References the three-argument Invoke overload.
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }

        #endregion

        #region TMPro

        /// <summary>
        /// Inequality stub.
        /// </summary>
        [Preserve]
        public static void TMPro_TMP_SpriteAsset_op_Inequality()
        {
            UnityEngine.Object arg0 = null;
            UnityEngine.Object arg1 = null;
            bool retVal = arg0 != arg1;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            // Leading null plus both operands.
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }
        #endregion

        #region TMPro

        /// <summary>
        /// Conversion stub.
        /// </summary>
        [Preserve]
        public static void TMPro_TMP_StyleSheet_op_Implicit()
        {
            UnityEngine.Object arg0 = null;
            bool retVal = (bool)arg0;
            StaticFunctionInvoker<UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            // Passes the single operand after the leading null.
            invoker.Invoke(null, arg0);
            invoker.Invoke(null);
        }

        #endregion

        #region TMPro

        /// <summary>
        /// Equality stub.
        /// </summary>
        [Preserve]
        public static void TMPro_TMP_StyleSheet_op_Equality()
        {
            UnityEngine.Object arg0 = null;
            UnityEngine.Object arg1 = null;
            // With two nulls, == evaluates to true.
            bool retVal = arg0 == arg1;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }

        #endregion

        #region TMPro

        /// <summary>
        /// Inequality stub.
        /// </summary>
        [Preserve]
        public static void TMPro_TMP_StyleSheet_op_Inequality()
        {
            UnityEngine.Object arg0 = null;
            UnityEngine.Object arg1 = null;
            bool retVal = arg0 != arg1;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            // Calls the overload that takes only the leading argument.
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }
        #endregion

        #region TMPro

        /// <summary>
        /// Conversion stub.
        /// </summary>
        [Preserve]
        public static void TMPro_TMP_SubMesh_op_Implicit()
        {
            UnityEngine.Object arg0 = null;
            // Resolves to UnityEngine.Object's bool conversion; a null operand gives false.
            bool retVal = (bool)arg0;
            StaticFunctionInvoker<UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, arg0);
            invoker.Invoke(null);
        }

        #endregion

        #region TMPro

        /// <summary>
        /// Equality stub.
        /// </summary>
        [Preserve]
        public static void TMPro_TMP_SubMesh_op_Equality()
        {
            UnityEngine.Object arg0 = null;
            UnityEngine.Object arg1 = null;
            bool retVal = arg0 == arg1;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            // Operands come after the leading null.
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }

        #endregion

        #region TMPro

        /// <summary>
        /// Inequality stub.
        /// </summary>
        [Preserve]
        public static void TMPro_TMP_SubMesh_op_Inequality()
        {
            UnityEngine.Object arg0 = null;
            UnityEngine.Object arg1 = null;
            // With both operands null, != returns false.
            bool retVal = arg0 != arg1;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }
        #endregion

        #region TMPro

        /// <summary>
        /// Conversion stub for the last name in the class.
        /// </summary>
        [Preserve]
        public static void TMPro_TMP_SubMeshUI_op_Implicit()
        {
            UnityEngine.Object arg0 = null;
            // A null operand gives false through UnityEngine.Object's implicit bool operator.
            bool retVal = (bool)arg0;
            StaticFunctionInvoker<UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, arg0);
            invoker.Invoke(null);
        }

        #endregion

        #region TMPro

        /// <summary>
        /// Equality stub, the last method in this part of the partial class. It follows the same
        /// two-operand shape as the others.
        /// </summary>
        [Preserve]
        public static void TMPro_TMP_SubMeshUI_op_Equality()
        {
            UnityEngine.Object arg0 = null;
            UnityEngine.Object arg1 = null;
            // With two nulls, Unity's == returns true.
            bool retVal = arg0 == arg1;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            // Leading null, then both operands, matching every other two-operand stub.
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }

        #endregion
    }
}
