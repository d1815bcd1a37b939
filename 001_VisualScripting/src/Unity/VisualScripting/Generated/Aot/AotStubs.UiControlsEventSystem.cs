/*
 * Holds parameterless static stub methods, one for each pairing of a UI or event-system component
 * with an operator it inherits from UnityEngine.Object. Each method is marked with [Preserve], so
 * Unity's managed code stripping keeps it. Each body applies one operator (==, != or the implicit
 * bool conversion) to null locals. It then builds a StaticFunctionInvoker whose type arguments
 * match that operator's signature and calls Invoke on it, so those closed generic types and
 * operator calls appear in compiled code an ahead-of-time build can see. The methods share no
 * state and need no calling order.
 */
using System;
using Unity.VisualScripting;
using Unity.VisualScripting.Dependencies.NCalc;
using Unity.VisualScripting.FullSerializer;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.Scripting;
using UnityEngine.SceneManagement;
using UnityEngine.Serialization;
using UnityEngine.Rendering;
using UnityEngine.AddressableAssets;
using UnityEngine.ResourceManagement.ResourceProviders;
using UnityEngine.Networking;

namespace Unity.VisualScripting.Generated.Aot
{
    public partial class AotStubs
    {
        /// <summary>
        /// [Preserve] is what keeps this otherwise self-contained method in a stripped player
        /// build. Removing it lets the linker drop the method together with the generic
        /// instantiation it references.
        /// </summary>
        [Preserve]
        public static void UnityEngine_UI_RawImage_op_Inequality()
        {
            // RawImage declares no operators of its own; != comes from UnityEngine.Object, which
            // is why both operands are typed as UnityEngine.Object rather than RawImage.
            UnityEngine.Object leftObj = null; 
            UnityEngine.Object rightObj = null; 
            // With both operands null, Unity's overloaded != yields false; the result is stored
            // only so the operator call is present in the method body.
            bool op_Inequality = leftObj != rightObj; 
            // The type arguments mirror the operator signature: two UnityEngine.Object operands
            // and a bool result. Changing any of them builds a different closed generic type from
            // the one this stub exists for.
            var m1 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            // The leading null sits ahead of the two operand arguments, because a static operator
            // has no instance to call it on.
            m1.Invoke(null, leftObj, rightObj);
            // This second call passes no operand values, so a different call shape on the same
            // invoker is referenced as well.
            m1.Invoke(null);
        }

        /// <summary>
        /// Same shape as the other _op_Implicit stubs, but for RectMask2D, whose implicit bool
        /// conversion is inherited from UnityEngine.Object.
        /// </summary>
        [Preserve]
        public static void UnityEngine_UI_RectMask2D_op_Implicit()
        {
            UnityEngine.Object exists = null; 
            // The conditional uses the UnityEngine.Object-to-bool conversion; a null reference
            // converts to false, so op_Implicit ends up false here.
            bool op_Implicit = exists ? true : false; 
            // The conversion has one operand and a bool result, so the invoker takes two type
            // arguments instead of the three used by the comparison stubs.
            var m1 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            // One operand follows the leading null, matching the single type argument before the
            // bool result.
            m1.Invoke(null, exists);
            m1.Invoke(null);
        }

        /// <summary>
        /// Equality stub for RectMask2D; == is resolved on UnityEngine.Object, not on RectMask2D.
        /// </summary>
        [Preserve]
        public static void UnityEngine_UI_RectMask2D_op_Equality()
        {
            UnityEngine.Object leftObj = null; 
            UnityEngine.Object rightObj = null; 
            // Two null operands compare equal under UnityEngine.Object's ==, so op_Equality is
            // true.
            bool op_Equality = leftObj == rightObj; 
            var m1 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            m1.Invoke(null, leftObj, rightObj);
            m1.Invoke(null);
        }

        /// <summary>
        /// Inequality counterpart for RectMask2D, using the same invoker type as the equality stub
        /// just above.
        /// </summary>
        [Preserve]
        public static void UnityEngine_UI_RectMask2D_op_Inequality()
        {
            UnityEngine.Object leftObj = null; 
            UnityEngine.Object rightObj = null; 
            bool op_Inequality = leftObj != rightObj; 
            var m1 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            // The argument count is the operator's two operands plus the leading null.
            m1.Invoke(null, leftObj, rightObj);
            m1.Invoke(null);
        }

        /// <summary>
        /// Scrollbar stubs follow the same three-operator pattern as RectMask2D: implicit bool, ==,
        /// then !=.
        /// </summary>
        [Preserve]
        public static void UnityEngine_UI_Scrollbar_op_Implicit()
        {
            UnityEngine.Object exists = null; 
            // op_Implicit here is false, because the only operand is null.
            bool op_Implicit = exists ? true : false; 
            var m1 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            m1.Invoke(null, exists);
            m1.Invoke(null);
        }

        /// <summary>
        /// The equality stub for Scrollbar keeps a UnityEngine.Object-typed signature, because the
        /// operator is only declared on that base class.
        /// </summary>
        [Preserve]
        public static void UnityEngine_UI_Scrollbar_op_Equality()
        {
            UnityEngine.Object leftObj = null; 
            UnityEngine.Object rightObj = null; 
            // Both sides are null, so == returns true.
            bool op_Equality = leftObj == rightObj; 
            var m1 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            m1.Invoke(null, leftObj, rightObj);
            m1.Invoke(null);
        }

        /// <summary>
        /// Inequality for Scrollbar; the stored bool is false for two null operands.
        /// </summary>
        [Preserve]
        public static void UnityEngine_UI_Scrollbar_op_Inequality()
        {
            UnityEngine.Object leftObj = null; 
            UnityEngine.Object rightObj = null; 
            bool op_Inequality = leftObj != rightObj; 
            // The invoker's generic signature must stay exactly Object, Object, bool to match the
            // inherited != operator.
            var m1 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            m1.Invoke(null, leftObj, rightObj);
            m1.Invoke(null);
        }

        /// <summary>
        /// ScrollRect implicit bool conversion, inherited from UnityEngine.Object.
        /// </summary>
        [Preserve]
        public static void UnityEngine_UI_ScrollRect_op_Implicit()
        {
            UnityEngine.Object exists = null; 
            // exists is null, so the conversion gives false and the conditional picks false.
            bool op_Implicit = exists ? true : false; 
            var m1 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            m1.Invoke(null, exists);
            m1.Invoke(null);
        }

        /// <summary>
        /// ScrollRect equality, again resolved on the UnityEngine.Object base.
        /// </summary>
        [Preserve]
        public static void UnityEngine_UI_ScrollRect_op_Equality()
        {
            UnityEngine.Object leftObj = null; 
            UnityEngine.Object rightObj = null; 
            // Worked case: null == null gives true under Unity's overload.
            bool op_Equality = leftObj == rightObj; 
            var m1 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            m1.Invoke(null, leftObj, rightObj);
            m1.Invoke(null);
        }

        /// <summary>
        /// ScrollRect inequality; the body differs from the equality stub only in the operator
        /// used.
        /// </summary>
        [Preserve]
        public static void UnityEngine_UI_ScrollRect_op_Inequality()
        {
            UnityEngine.Object leftObj = null; 
            UnityEngine.Object rightObj = null; 
            // null != null gives false.
            bool op_Inequality = leftObj != rightObj; 
            var m1 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            m1.Invoke(null, leftObj, rightObj);
            m1.Invoke(null);
        }

        /// <summary>
        /// Selectable implicit bool stub; Selectable is the shared base of several controls that
        /// get their own stubs further down.
        /// </summary>
        [Preserve]
        public static void UnityEngine_UI_Selectable_op_Implicit()
        {
            UnityEngine.Object exists = null; 
            bool op_Implicit = exists ? true : false; 
            var m1 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            // The call passes the null operand explicitly after the leading null.
            m1.Invoke(null, exists);
            m1.Invoke(null);
        }

        /// <summary>
        /// Selectable equality stub, with the same invoker instantiation as every other comparison
        /// stub here.
        /// </summary>
        [Preserve]
        public static void UnityEngine_UI_Selectable_op_Equality()
        {
            UnityEngine.Object leftObj = null; 
            UnityEngine.Object rightObj = null; 
            // Evaluates to true, since both operands are null.
            bool op_Equality = leftObj == rightObj; 
            var m1 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            m1.Invoke(null, leftObj, rightObj);
            m1.Invoke(null);
        }

        /// <summary>
        /// Selectable inequality stub.
        /// </summary>
        [Preserve]
        public static void UnityEngine_UI_Selectable_op_Inequality()
        {
            UnityEngine.Object leftObj = null; 
            UnityEngine.Object rightObj = null; 
            bool op_Inequality = leftObj != rightObj; 
            // Passes both null operands after the leading null.
            var m1 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            m1.Invoke(null, leftObj, rightObj);
            m1.Invoke(null);
        }

        /// <summary>
        /// Slider implicit bool stub, with the operand and result types of UnityEngine.Object's
        /// conversion.
        /// </summary>
        [Preserve]
        public static void UnityEngine_UI_Slider_op_Implicit()
        {
            UnityEngine.Object exists = null; 
            // A null exists converts to false.
            bool op_Implicit = exists ? true : false; 
            var m1 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            m1.Invoke(null, exists);
            m1.Invoke(null);
        }

        /// <summary>
        /// Slider equality stub.
        /// </summary>
        [Preserve]
        public static void UnityEngine_UI_Slider_op_Equality()
        {
            UnityEngine.Object leftObj = null; 
            UnityEngine.Object rightObj = null; 
            // Both sides null, so the result is true.
            bool op_Equality = leftObj == rightObj; 
            var m1 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            m1.Invoke(null, leftObj, rightObj);
            m1.Invoke(null);
        }

        /// <summary>
        /// Slider inequality stub.
        /// </summary>
        [Preserve]
        public static void UnityEngine_UI_Slider_op_Inequality()
        {
            UnityEngine.Object leftObj = null; 
            UnityEngine.Object rightObj = null; 
            // Both sides null, so the result is false.
            bool op_Inequality = leftObj != rightObj; 
            var m1 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            m1.Invoke(null, leftObj, rightObj);
            m1.Invoke(null);
        }

        /// <summary>
        /// Text implicit bool stub; the conversion is inherited unchanged from UnityEngine.Object.
        /// </summary>
        [Preserve]
        public static void UnityEngine_UI_Text_op_Implicit()
        {
            UnityEngine.Object exists = null; 
            // False for the null local.
            bool op_Implicit = exists ? true : false; 
            var m1 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            m1.Invoke(null, exists);
            m1.Invoke(null);
        }

        /// <summary>
        /// Text equality stub.
        /// </summary>
        [Preserve]
        public static void UnityEngine_UI_Text_op_Equality()
        {
            UnityEngine.Object leftObj = null; 
            UnityEngine.Object rightObj = null; 
            bool op_Equality = leftObj == rightObj; 
            // Operand types stay UnityEngine.Object even though the method name refers to Text.
            var m1 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            m1.Invoke(null, leftObj, rightObj);
            m1.Invoke(null);
        }

        /// <summary>
        /// Text inequality stub.
        /// </summary>
        [Preserve]
        public static void UnityEngine_UI_Text_op_Inequality()
        {
            UnityEngine.Object leftObj = null; 
            UnityEngine.Object rightObj = null; 
            // null != null evaluates to false.
            bool op_Inequality = leftObj != rightObj; 
            var m1 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            m1.Invoke(null, leftObj, rightObj);
            m1.Invoke(null);
        }

        /// <summary>
        /// Toggle implicit bool stub.
        /// </summary>
        [Preserve]
        public static void UnityEngine_UI_Toggle_op_Implicit()
        {
            UnityEngine.Object exists = null; 
            // Evaluates to false for a null reference.
            bool op_Implicit = exists ? true : false; 
            var m1 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            m1.Invoke(null, exists);
            m1.Invoke(null);
        }

        /// <summary>
        /// Toggle equality stub.
        /// </summary>
        [Preserve]
        public static void UnityEngine_UI_Toggle_op_Equality()
        {
            UnityEngine.Object leftObj = null; 
            UnityEngine.Object rightObj = null; 
            // True, because both references are null.
            bool op_Equality = leftObj == rightObj; 
            var m1 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            m1.Invoke(null, leftObj, rightObj);
            m1.Invoke(null);
        }

        /// <summary>
        /// Toggle inequality stub.
        /// </summary>
        [Preserve]
        public static void UnityEngine_UI_Toggle_op_Inequality()
        {
            UnityEngine.Object leftObj = null; 
            UnityEngine.Object rightObj = null; 
            bool op_Inequality = leftObj != rightObj; 
            // Same Object, Object, bool instantiation as the other inequality stubs.
            var m1 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            m1.Invoke(null, leftObj, rightObj);
            m1.Invoke(null);
        }

        /// <summary>
        /// ToggleGroup implicit bool stub.
        /// </summary>
        [Preserve]
        public static void UnityEngine_UI_ToggleGroup_op_Implicit()
        {
            UnityEngine.Object exists = null; 
            // The conditional yields false, because exists is null.
            bool op_Implicit = exists ? true : false; 
            var m1 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            m1.Invoke(null, exists);
            m1.Invoke(null);
        }

        /// <summary>
        /// ToggleGroup equality stub.
        /// </summary>
        [Preserve]
        public static void UnityEngine_UI_ToggleGroup_op_Equality()
        {
            UnityEngine.Object leftObj = null; 
            UnityEngine.Object rightObj = null; 
            // Both null, so op_Equality holds true.
            bool op_Equality = leftObj == rightObj; 
            var m1 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            m1.Invoke(null, leftObj, rightObj);
            m1.Invoke(null);
        }

        /// <summary>
        /// ToggleGroup inequality stub.
        /// </summary>
        [Preserve]
        public static void UnityEngine_UI_ToggleGroup_op_Inequality()
        {
            UnityEngine.Object leftObj = null; 
            UnityEngine.Object rightObj = null; 
            // Both null, so op_Inequality holds false.
            bool op_Inequality = leftObj != rightObj; 
            var m1 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            m1.Invoke(null, leftObj, rightObj);
            m1.Invoke(null);
        }

        /// <summary>
        /// BaseMeshEffect implicit bool stub; Outline, PositionAsUV1 and Shadow follow it with the
        /// same three stubs each.
        /// </summary>
        [Preserve]
        public static void UnityEngine_UI_BaseMeshEffect_op_Implicit()
        {
            UnityEngine.Object exists = null; 
            // Null converts to false.
            bool op_Implicit = exists ? true : false; 
            var m1 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            m1.Invoke(null, exists);
            m1.Invoke(null);
        }

        /// <summary>
        /// BaseMeshEffect equality stub.
        /// </summary>
        [Preserve]
        public static void UnityEngine_UI_BaseMeshEffect_op_Equality()
        {
            UnityEngine.Object leftObj = null; 
            UnityEngine.Object rightObj = null; 
            // Evaluates to true for two nulls.
            bool op_Equality = leftObj == rightObj; 
            var m1 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            m1.Invoke(null, leftObj, rightObj);
            m1.Invoke(null);
        }

        /// <summary>
        /// BaseMeshEffect inequality stub.
        /// </summary>
        [Preserve]
        public static void UnityEngine_UI_BaseMeshEffect_op_Inequality()
        {
            UnityEngine.Object leftObj = null; 
            UnityEngine.Object rightObj = null; 
            // Evaluates to false for two nulls.
            bool op_Inequality = leftObj != rightObj; 
            var m1 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            m1.Invoke(null, leftObj, rightObj);
            m1.Invoke(null);
        }

        /// <summary>
        /// Outline implicit bool stub.
        /// </summary>
        [Preserve]
        public static void UnityEngine_UI_Outline_op_Implicit()
        {
            UnityEngine.Object exists = null; 
            // Result is false, because the operand is null.
            bool op_Implicit = exists ? true : false; 
            var m1 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            m1.Invoke(null, exists);
            m1.Invoke(null);
        }

        /// <summary>
        /// Outline equality stub.
        /// </summary>
        [Preserve]
        public static void UnityEngine_UI_Outline_op_Equality()
        {
            UnityEngine.Object leftObj = null; 
            UnityEngine.Object rightObj = null; 
            // null == null is true.
            bool op_Equality = leftObj == rightObj; 
            var m1 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            m1.Invoke(null, leftObj, rightObj);
            m1.Invoke(null);
        }

        /// <summary>
        /// Outline inequality stub.
        /// </summary>
        [Preserve]
        public static void UnityEngine_UI_Outline_op_Inequality()
        {
            UnityEngine.Object leftObj = null; 
            UnityEngine.Object rightObj = null; 
            // null != null is false.
            bool op_Inequality = leftObj != rightObj; 
            var m1 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            m1.Invoke(null, leftObj, rightObj);
            m1.Invoke(null);
        }

        /// <summary>
        /// PositionAsUV1 implicit bool stub.
        /// </summary>
        [Preserve]
        public static void UnityEngine_UI_PositionAsUV1_op_Implicit()
        {
            UnityEngine.Object exists = null; 
            // The conversion of the null local yields false.
            bool op_Implicit = exists ? true : false; 
            var m1 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            m1.Invoke(null, exists);
            m1.Invoke(null);
        }

        /// <summary>
        /// PositionAsUV1 equality stub.
        /// </summary>
        [Preserve]
        public static void UnityEngine_UI_PositionAsUV1_op_Equality()
        {
            UnityEngine.Object leftObj = null; 
            UnityEngine.Object rightObj = null; 
            // True for two null references.
            bool op_Equality = leftObj == rightObj; 
            var m1 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            m1.Invoke(null, leftObj, rightObj);
            m1.Invoke(null);
        }

        /// <summary>
        /// PositionAsUV1 inequality stub.
        /// </summary>
        [Preserve]
        public static void UnityEngine_UI_PositionAsUV1_op_Inequality()
        {
            UnityEngine.Object leftObj = null; 
            UnityEngine.Object rightObj = null; 
            // False for two null references.
            bool op_Inequality = leftObj != rightObj; 
            var m1 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            m1.Invoke(null, leftObj, rightObj);
            m1.Invoke(null);
        }

        /// <summary>
        /// Shadow implicit bool stub.
        /// </summary>
        [Preserve]
        public static void UnityEngine_UI_Shadow_op_Implicit()
        {
            UnityEngine.Object exists = null; 
            // exists is null, so op_Implicit is false.
            bool op_Implicit = exists ? true : false; 
            var m1 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            m1.Invoke(null, exists);
            m1.Invoke(null);
        }

        /// <summary>
        /// Shadow equality stub.
        /// </summary>
        [Preserve]
        public static void UnityEngine_UI_Shadow_op_Equality()
        {
            UnityEngine.Object leftObj = null; 
            UnityEngine.Object rightObj = null; 
            // Evaluates to true.
            bool op_Equality = leftObj == rightObj; 
            var m1 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            m1.Invoke(null, leftObj, rightObj);
            m1.Invoke(null);
        }

        /// <summary>
        /// Shadow inequality stub.
        /// </summary>
        [Preserve]
        public static void UnityEngine_UI_Shadow_op_Inequality()
        {
            UnityEngine.Object leftObj = null; 
            UnityEngine.Object rightObj = null; 
            // Evaluates to false.
            bool op_Inequality = leftObj != rightObj; 
            var m1 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            m1.Invoke(null, leftObj, rightObj);
            m1.Invoke(null);
        }

        /// <summary>
        /// PanelEventHandler lives in UnityEngine.UIElements, but its operators still come from
        /// UnityEngine.Object, so the stub body is unchanged.
        /// </summary>
        [Preserve]
        public static void UnityEngine_UIElements_PanelEventHandler_op_Implicit()
        {
            UnityEngine.Object exists = null; 
            // False, because the operand is null.
            bool op_Implicit = exists ? true : false; 
            var m1 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            m1.Invoke(null, exists);
            m1.Invoke(null);
        }

        /// <summary>
        /// PanelEventHandler equality stub.
        /// </summary>
        [Preserve]
        public static void UnityEngine_UIElements_PanelEventHandler_op_Equality()
        {
            UnityEngine.Object leftObj = null; 
            UnityEngine.Object rightObj = null; 
            // Both null, so the result is true.
            bool op_Equality = leftObj == rightObj; 
            var m1 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            m1.Invoke(null, leftObj, rightObj);
            m1.Invoke(null);
        }

        /// <summary>
        /// PanelEventHandler inequality stub.
        /// </summary>
        [Preserve]
        public static void UnityEngine_UIElements_PanelEventHandler_op_Inequality()
        {
            UnityEngine.Object leftObj = null; 
            UnityEngine.Object rightObj = null; 
            // Both null, so the result is false.
            bool op_Inequality = leftObj != rightObj; 
            var m1 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            m1.Invoke(null, leftObj, rightObj);
            m1.Invoke(null);
        }

        /// <summary>
        /// PanelRaycaster implicit bool stub, with the same UnityEngine.Object-based conversion.
        /// </summary>
        [Preserve]
        public static void UnityEngine_UIElements_PanelRaycaster_op_Implicit()
        {
            UnityEngine.Object exists = null; 
            // Null converts to false.
            bool op_Implicit = exists ? true : false; 
            var m1 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            m1.Invoke(null, exists);
            m1.Invoke(null);
        }

        /// <summary>
        /// PanelRaycaster equality stub.
        /// </summary>
        [Preserve]
        public static void UnityEngine_UIElements_PanelRaycaster_op_Equality()
        {
            UnityEngine.Object leftObj = null; 
            UnityEngine.Object rightObj = null; 
            // Two nulls compare equal, giving true.
            bool op_Equality = leftObj == rightObj; 
            var m1 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            m1.Invoke(null, leftObj, rightObj);
            m1.Invoke(null);
        }

        /// <summary>
        /// PanelRaycaster inequality stub.
        /// </summary>
        [Preserve]
        public static void UnityEngine_UIElements_PanelRaycaster_op_Inequality()
        {
            UnityEngine.Object leftObj = null; 
            UnityEngine.Object rightObj = null; 
            // Two nulls are not unequal, giving false.
            bool op_Inequality = leftObj != rightObj; 
            var m1 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            m1.Invoke(null, leftObj, rightObj);
            m1.Invoke(null);
        }

        /// <summary>
        /// EventSystem stubs begin the UnityEngine.EventSystems group; their bodies match the UI
        /// stubs above.
        /// </summary>
        [Preserve]
        public static void UnityEngine_EventSystems_EventSystem_op_Implicit()
        {
            UnityEngine.Object exists = null; 
            // The null local converts to false.
            bool op_Implicit = exists ? true : false; 
            var m1 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            m1.Invoke(null, exists);
            m1.Invoke(null);
        }

        /// <summary>
        /// EventSystem equality stub.
        /// </summary>
        [Preserve]
        public static void UnityEngine_EventSystems_EventSystem_op_Equality()
        {
            UnityEngine.Object leftObj = null; 
            UnityEngine.Object rightObj = null; 
            // True for both operands null.
            bool op_Equality = leftObj == rightObj; 
            var m1 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            m1.Invoke(null, leftObj, rightObj);
            m1.Invoke(null);
        }

        /// <summary>
        /// EventSystem inequality stub.
        /// </summary>
        [Preserve]
        public static void UnityEngine_EventSystems_EventSystem_op_Inequality()
        {
            UnityEngine.Object leftObj = null; 
            UnityEngine.Object rightObj = null; 
            // False for both operands null.
            bool op_Inequality = leftObj != rightObj; 
            var m1 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            m1.Invoke(null, leftObj, rightObj);
            m1.Invoke(null);
        }

        /// <summary>
        /// EventTrigger implicit bool stub.
        /// </summary>
        [Preserve]
        public static void UnityEngine_EventSystems_EventTrigger_op_Implicit()
        {
            UnityEngine.Object exists = null; 
            // False, since exists is null.
            bool op_Implicit = exists ? true : false; 
            var m1 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            m1.Invoke(null, exists);
            m1.Invoke(null);
        }

        /// <summary>
        /// EventTrigger equality stub.
        /// </summary>
        [Preserve]
        public static void UnityEngine_EventSystems_EventTrigger_op_Equality()
        {
            UnityEngine.Object leftObj = null; 
            UnityEngine.Object rightObj = null; 
            // null == null yields true.
            bool op_Equality = leftObj == rightObj; 
            var m1 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            m1.Invoke(null, leftObj, rightObj);
            m1.Invoke(null);
        }

        /// <summary>
        /// EventTrigger inequality stub.
        /// </summary>
        [Preserve]
        public static void UnityEngine_EventSystems_EventTrigger_op_Inequality()
        {
            UnityEngine.Object leftObj = null; 
            UnityEngine.Object rightObj = null; 
            // null != null yields false.
            bool op_Inequality = leftObj != rightObj; 
            var m1 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            m1.Invoke(null, leftObj, rightObj);
            m1.Invoke(null);
        }

        /// <summary>
        /// BaseInput implicit bool stub.
        /// </summary>
        [Preserve]
        public static void UnityEngine_EventSystems_BaseInput_op_Implicit()
        {
            UnityEngine.Object exists = null; 
            // The conversion returns false for null.
            bool op_Implicit = exists ? true : false; 
            var m1 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            m1.Invoke(null, exists);
            m1.Invoke(null);
        }

        /// <summary>
        /// BaseInput equality stub.
        /// </summary>
        [Preserve]
        public static void UnityEngine_EventSystems_BaseInput_op_Equality()
        {
            UnityEngine.Object leftObj = null; 
            UnityEngine.Object rightObj = null; 
            // True, because both are null.
            bool op_Equality = leftObj == rightObj; 
            var m1 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            m1.Invoke(null, leftObj, rightObj);
            m1.Invoke(null);
        }

        /// <summary>
        /// BaseInput inequality stub.
        /// </summary>
        [Preserve]
        public static void UnityEngine_EventSystems_BaseInput_op_Inequality()
        {
            UnityEngine.Object leftObj = null; 
            UnityEngine.Object rightObj = null; 
            // False, because both are null.
            bool op_Inequality = leftObj != rightObj; 
            var m1 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            m1.Invoke(null, leftObj, rightObj);
            m1.Invoke(null);
        }

        /// <summary>
        /// BaseInputModule implicit bool stub; PointerInputModule below uses the same
        /// UnityEngine.Object operators.
        /// </summary>
        [Preserve]
        public static void UnityEngine_EventSystems_BaseInputModule_op_Implicit()
        {
            UnityEngine.Object exists = null; 
            // Null gives false.
            bool op_Implicit = exists ? true : false; 
            var m1 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            m1.Invoke(null, exists);
            m1.Invoke(null);
        }

        /// <summary>
        /// BaseInputModule equality stub.
        /// </summary>
        [Preserve]
        public static void UnityEngine_EventSystems_BaseInputModule_op_Equality()
        {
            UnityEngine.Object leftObj = null; 
            UnityEngine.Object rightObj = null; 
            // Both null, so op_Equality is true.
            bool op_Equality = leftObj == rightObj; 
            var m1 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            m1.Invoke(null, leftObj, rightObj);
            m1.Invoke(null);
        }

        /// <summary>
        /// BaseInputModule inequality stub.
        /// </summary>
        [Preserve]
        public static void UnityEngine_EventSystems_BaseInputModule_op_Inequality()
        {
            UnityEngine.Object leftObj = null; 
            UnityEngine.Object rightObj = null; 
            // Both null, so op_Inequality is false.
            bool op_Inequality = leftObj != rightObj; 
            var m1 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            m1.Invoke(null, leftObj, rightObj);
            m1.Invoke(null);
        }

        /// <summary>
        /// PointerInputModule implicit bool stub, with the one-operand invoker shape.
        /// </summary>
        [Preserve]
        public static void UnityEngine_EventSystems_PointerInputModule_op_Implicit()
        {
            UnityEngine.Object exists = null; 
            // A null operand converts to false.
            bool op_Implicit = exists ? true : false; 
            var m1 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            m1.Invoke(null, exists);
            m1.Invoke(null);
        }

        /// <summary>
        /// PointerInputModule equality stub, with the two-operand invoker shape.
        /// </summary>
        [Preserve]
        public static void UnityEngine_EventSystems_PointerInputModule_op_Equality()
        {
            UnityEngine.Object leftObj = null; 
            UnityEngine.Object rightObj = null; 
            // Both sides null, so the comparison yields true.
            bool op_Equality = leftObj == rightObj; 
            var m1 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            // As in every comparison stub here, the explicit call supplies the leading null and
            // then both operands.
            m1.Invoke(null, leftObj, rightObj);
            m1.Invoke(null);
        }
    }
}
