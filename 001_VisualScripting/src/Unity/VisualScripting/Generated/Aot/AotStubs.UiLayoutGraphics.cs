/*
 * Holds parameterless static stubs, each marked with UnityEngine.Scripting's Preserve so Unity's
 * code stripping keeps it, that apply a UnityEngine.Object operator to null operands typed through
 * a TMPro or UnityEngine.UI component and then call a StaticFunctionInvoker closed over that
 * operator's shape. No stub takes input, returns a value, touches shared state or needs another
 * stub to run first. Their effect lies in what the code names: under ahead-of-time compilation a
 * closed generic instantiation has compiled code only if some code names it, and these bodies name
 * both the operators and the invoker instantiations.
 */
using System;
using Unity.VisualScripting;
using UnityEngine.Scripting;

namespace Unity.VisualScripting.Generated.Aot
{
    public partial class AotStubs
    {
        /// <summary>
        /// Each following stub uses one of three bodies: a bool conversion (op_Implicit), ==
        /// (op_Equality) or != (op_Inequality). The method name joins the component's full type
        /// name, dots turned into underscores, with that operator's metadata name, so
        /// TMPro_TMP_SubMeshUI_op_Inequality reads back as TMPro.TMP_SubMeshUI and op_Inequality.
        /// </summary>
        [Preserve]
        public static void TMPro_TMP_SubMeshUI_op_Inequality()
        {
            // default of a class type is null, and widening it to UnityEngine.Object keeps it
            // null, so x and y both hold null. TMP_SubMeshUI appears only inside default, and the
            // assignment compiles only because that type derives from UnityEngine.Object.
            UnityEngine.Object x = default(TMPro.TMP_SubMeshUI);
            // y is a second local even though it equals x, giving the binary operator and the
            // invoker two separate argument slots to match the operator's two parameters.
            UnityEngine.Object y = default(TMPro.TMP_SubMeshUI);
            // Overload resolution goes by the static type of x and y, so this binds
            // UnityEngine.Object's != and not an operator looked up on TMP_SubMeshUI. Traced with
            // null operands: UnityEngine.Object treats two nulls as equal, so != yields false, and
            // that value lands in a local that nothing reads.
            bool _ = x != y;
            // Built with a null argument and closed over two UnityEngine.Object type arguments
            // followed by bool, the same order as the operator's two operands and its bool result.
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            // Passes null first and then x and y in the operator's operand order, so the
            // three-argument Invoke of this instantiation is referenced.
            invoker.Invoke(null, x, y);
            // A second Invoke on the same invoker with a single null references the overload that
            // takes only that leading argument, so both call shapes of this instantiation appear
            // in the code.
            invoker.Invoke(null);
        }
        /// <summary>
        /// Conversion stubs take one operand instead of two, so their invoker carries one fewer
        /// type argument than the comparison stubs use; this is the first of them, for
        /// TMPro.TMP_Text.
        /// </summary>
        [Preserve]
        public static void TMPro_TMP_Text_op_Implicit()
        {
            // exists is typed UnityEngine.Object, not TMP_Text, so the conversion below is
            // UnityEngine.Object's own.
            UnityEngine.Object exists = default(TMPro.TMP_Text);
            // The cast syntax applies UnityEngine.Object's implicit conversion to bool, the
            // op_Implicit in the method name. With exists holding null the conversion yields
            // false, and the result again goes to a local nothing reads.
            bool _ = (bool)exists;
            // Closed over one UnityEngine.Object and bool, matching the conversion's single
            // operand and bool result, which makes it a different instantiation from the
            // three-argument one used by the == and != stubs.
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            // Same leading null as in the comparison stubs, followed by the lone operand instead
            // of a pair.
            invoker.Invoke(null, exists);
            invoker.Invoke(null);
        }
        /// <summary>
        /// Differs from the inequality stub above only in the operator; both bind on
        /// UnityEngine.Object and use the same invoker instantiation, so the invoker lines here
        /// name nothing the inequality stubs do not.
        /// </summary>
        [Preserve]
        public static void TMPro_TMP_Text_op_Equality()
        {
            UnityEngine.Object x = default(TMPro.TMP_Text);
            UnityEngine.Object y = default(TMPro.TMP_Text);
            // Worked through with both operands null: UnityEngine.Object's == returns true for two
            // nulls, the same answer a plain reference comparison gives; the two would part ways
            // only for a destroyed engine object, and no engine object is created here.
            bool _ = x == y;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, x, y);
            invoker.Invoke(null);
        }
        [Preserve]
        public static void TMPro_TMP_Text_op_Inequality()
        {
            // No state crosses between stubs: every local is declared anew and nothing static is
            // read or written, so stubs can be added, reordered or removed one at a time without
            // changing the others.
            UnityEngine.Object x = default(TMPro.TMP_Text);
            UnityEngine.Object y = default(TMPro.TMP_Text);
            bool _ = x != y;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, x, y);
            invoker.Invoke(null);
        }
        /// <summary>
        /// UnityEngine.UI.Button gets the conversion, equality and inequality bodies in turn;
        /// UnityEngine_UI_Button_op_Implicit reads back as type UnityEngine.UI.Button and operator
        /// op_Implicit.
        /// </summary>
        [Preserve]
        public static void UnityEngine_UI_Button_op_Implicit()
        {
            // If Button stopped deriving from UnityEngine.Object this assignment would fail to
            // compile, so each stub also acts as a compile-time check of that inheritance for its
            // type.
            UnityEngine.Object exists = default(UnityEngine.UI.Button);
            bool _ = (bool)exists;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, exists);
            invoker.Invoke(null);
        }
        [Preserve]
        public static void UnityEngine_UI_Button_op_Equality()
        {
            // Two defaults give two null references, not two component instances, so setting up
            // the operands needs no scene, GameObject or loaded asset.
            UnityEngine.Object x = default(UnityEngine.UI.Button);
            UnityEngine.Object y = default(UnityEngine.UI.Button);
            bool _ = x == y;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, x, y);
            invoker.Invoke(null);
        }
        [Preserve]
        public static void UnityEngine_UI_Button_op_Inequality()
        {
            UnityEngine.Object x = default(UnityEngine.UI.Button);
            UnityEngine.Object y = default(UnityEngine.UI.Button);
            bool _ = x != y;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, x, y);
            invoker.Invoke(null);
        }
        /// <summary>
        /// To cover another component, copy the three bodies and change only the type inside
        /// default and the method name; names must stay unique across every part of the partial
        /// class, since two parameterless static methods with one name in one class will not
        /// compile.
        /// </summary>
        [Preserve]
        public static void UnityEngine_UI_Dropdown_op_Implicit()
        {
            UnityEngine.Object exists = default(UnityEngine.UI.Dropdown);
            bool _ = (bool)exists;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, exists);
            invoker.Invoke(null);
        }
        [Preserve]
        public static void UnityEngine_UI_Dropdown_op_Equality()
        {
            UnityEngine.Object x = default(UnityEngine.UI.Dropdown);
            UnityEngine.Object y = default(UnityEngine.UI.Dropdown);
            bool _ = x == y;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, x, y);
            invoker.Invoke(null);
        }
        [Preserve]
        public static void UnityEngine_UI_Dropdown_op_Inequality()
        {
            UnityEngine.Object x = default(UnityEngine.UI.Dropdown);
            UnityEngine.Object y = default(UnityEngine.UI.Dropdown);
            bool _ = x != y;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, x, y);
            invoker.Invoke(null);
        }
        /// <summary>
        /// After overload resolution the Graphic stubs call exactly the operators and invoker
        /// instantiations the Button and Dropdown stubs call; what sets them apart is only the type
        /// named in default and the method name.
        /// </summary>
        [Preserve]
        public static void UnityEngine_UI_Graphic_op_Implicit()
        {
            UnityEngine.Object exists = default(UnityEngine.UI.Graphic);
            bool _ = (bool)exists;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, exists);
            invoker.Invoke(null);
        }
        [Preserve]
        public static void UnityEngine_UI_Graphic_op_Equality()
        {
            UnityEngine.Object x = default(UnityEngine.UI.Graphic);
            UnityEngine.Object y = default(UnityEngine.UI.Graphic);
            bool _ = x == y;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, x, y);
            invoker.Invoke(null);
        }
        [Preserve]
        public static void UnityEngine_UI_Graphic_op_Inequality()
        {
            UnityEngine.Object x = default(UnityEngine.UI.Graphic);
            UnityEngine.Object y = default(UnityEngine.UI.Graphic);
            bool _ = x != y;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, x, y);
            invoker.Invoke(null);
        }
        [Preserve]
        public static void UnityEngine_UI_GraphicRaycaster_op_Implicit()
        {
            // default(UnityEngine.UI.GraphicRaycaster) runs no constructor and looks nothing up;
            // it is the null constant typed as that class.
            UnityEngine.Object exists = default(UnityEngine.UI.GraphicRaycaster);
            bool _ = (bool)exists;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, exists);
            invoker.Invoke(null);
        }
        [Preserve]
        public static void UnityEngine_UI_GraphicRaycaster_op_Equality()
        {
            UnityEngine.Object x = default(UnityEngine.UI.GraphicRaycaster);
            UnityEngine.Object y = default(UnityEngine.UI.GraphicRaycaster);
            bool _ = x == y;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, x, y);
            invoker.Invoke(null);
        }
        [Preserve]
        public static void UnityEngine_UI_GraphicRaycaster_op_Inequality()
        {
            UnityEngine.Object x = default(UnityEngine.UI.GraphicRaycaster);
            UnityEngine.Object y = default(UnityEngine.UI.GraphicRaycaster);
            bool _ = x != y;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, x, y);
            invoker.Invoke(null);
        }
        /// <summary>
        /// The only per-type text in each Image stub is the class inside default, so searching for
        /// that full class name finds every stub that covers it.
        /// </summary>
        [Preserve]
        public static void UnityEngine_UI_Image_op_Implicit()
        {
            UnityEngine.Object exists = default(UnityEngine.UI.Image);
            bool _ = (bool)exists;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, exists);
            invoker.Invoke(null);
        }
        [Preserve]
        public static void UnityEngine_UI_Image_op_Equality()
        {
            UnityEngine.Object x = default(UnityEngine.UI.Image);
            UnityEngine.Object y = default(UnityEngine.UI.Image);
            bool _ = x == y;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, x, y);
            invoker.Invoke(null);
        }
        [Preserve]
        public static void UnityEngine_UI_Image_op_Inequality()
        {
            UnityEngine.Object x = default(UnityEngine.UI.Image);
            UnityEngine.Object y = default(UnityEngine.UI.Image);
            bool _ = x != y;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, x, y);
            invoker.Invoke(null);
        }
        [Preserve]
        public static void UnityEngine_UI_InputField_op_Implicit()
        {
            UnityEngine.Object exists = default(UnityEngine.UI.InputField);
            bool _ = (bool)exists;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            // Invoke receives the same null exists that the conversion just read, so the direct
            // conversion and the invoker call see identical input.
            invoker.Invoke(null, exists);
            invoker.Invoke(null);
        }
        [Preserve]
        public static void UnityEngine_UI_InputField_op_Equality()
        {
            UnityEngine.Object x = default(UnityEngine.UI.InputField);
            UnityEngine.Object y = default(UnityEngine.UI.InputField);
            bool _ = x == y;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, x, y);
            invoker.Invoke(null);
        }
        [Preserve]
        public static void UnityEngine_UI_InputField_op_Inequality()
        {
            UnityEngine.Object x = default(UnityEngine.UI.InputField);
            UnityEngine.Object y = default(UnityEngine.UI.InputField);
            bool _ = x != y;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, x, y);
            invoker.Invoke(null);
        }
        /// <summary>
        /// From AspectRatioFitter on, several layout components follow; none of their own members
        /// is referenced, only the operators reached through UnityEngine.Object.
        /// </summary>
        [Preserve]
        public static void UnityEngine_UI_AspectRatioFitter_op_Implicit()
        {
            UnityEngine.Object exists = default(UnityEngine.UI.AspectRatioFitter);
            bool _ = (bool)exists;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, exists);
            invoker.Invoke(null);
        }
        [Preserve]
        public static void UnityEngine_UI_AspectRatioFitter_op_Equality()
        {
            UnityEngine.Object x = default(UnityEngine.UI.AspectRatioFitter);
            UnityEngine.Object y = default(UnityEngine.UI.AspectRatioFitter);
            bool _ = x == y;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, x, y);
            invoker.Invoke(null);
        }
        [Preserve]
        public static void UnityEngine_UI_AspectRatioFitter_op_Inequality()
        {
            UnityEngine.Object x = default(UnityEngine.UI.AspectRatioFitter);
            UnityEngine.Object y = default(UnityEngine.UI.AspectRatioFitter);
            bool _ = x != y;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, x, y);
            invoker.Invoke(null);
        }
        /// <summary>
        /// The invoker is created anew in each stub and held only by a local rather than shared
        /// through a static field, so every stub stands alone.
        /// </summary>
        [Preserve]
        public static void UnityEngine_UI_CanvasScaler_op_Implicit()
        {
            UnityEngine.Object exists = default(UnityEngine.UI.CanvasScaler);
            bool _ = (bool)exists;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, exists);
            invoker.Invoke(null);
        }
        [Preserve]
        public static void UnityEngine_UI_CanvasScaler_op_Equality()
        {
            UnityEngine.Object x = default(UnityEngine.UI.CanvasScaler);
            UnityEngine.Object y = default(UnityEngine.UI.CanvasScaler);
            bool _ = x == y;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, x, y);
            invoker.Invoke(null);
        }
        [Preserve]
        public static void UnityEngine_UI_CanvasScaler_op_Inequality()
        {
            UnityEngine.Object x = default(UnityEngine.UI.CanvasScaler);
            UnityEngine.Object y = default(UnityEngine.UI.CanvasScaler);
            bool _ = x != y;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, x, y);
            invoker.Invoke(null);
        }
        [Preserve]
        public static void UnityEngine_UI_ContentSizeFitter_op_Implicit()
        {
            UnityEngine.Object exists = default(UnityEngine.UI.ContentSizeFitter);
            bool _ = (bool)exists;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, exists);
            invoker.Invoke(null);
        }
        [Preserve]
        public static void UnityEngine_UI_ContentSizeFitter_op_Equality()
        {
            UnityEngine.Object x = default(UnityEngine.UI.ContentSizeFitter);
            UnityEngine.Object y = default(UnityEngine.UI.ContentSizeFitter);
            bool _ = x == y;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, x, y);
            invoker.Invoke(null);
        }
        [Preserve]
        public static void UnityEngine_UI_ContentSizeFitter_op_Inequality()
        {
            UnityEngine.Object x = default(UnityEngine.UI.ContentSizeFitter);
            UnityEngine.Object y = default(UnityEngine.UI.ContentSizeFitter);
            bool _ = x != y;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, x, y);
            invoker.Invoke(null);
        }
        [Preserve]
        public static void UnityEngine_UI_GridLayoutGroup_op_Implicit()
        {
            UnityEngine.Object exists = default(UnityEngine.UI.GridLayoutGroup);
            bool _ = (bool)exists;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, exists);
            invoker.Invoke(null);
        }
        [Preserve]
        public static void UnityEngine_UI_GridLayoutGroup_op_Equality()
        {
            UnityEngine.Object x = default(UnityEngine.UI.GridLayoutGroup);
            UnityEngine.Object y = default(UnityEngine.UI.GridLayoutGroup);
            // x == y here is a call to a static method with two arguments; operators in C# are
            // picked at compile time from the operand types, so no virtual dispatch on
            // GridLayoutGroup takes place.
            bool _ = x == y;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, x, y);
            invoker.Invoke(null);
        }
        [Preserve]
        public static void UnityEngine_UI_GridLayoutGroup_op_Inequality()
        {
            UnityEngine.Object x = default(UnityEngine.UI.GridLayoutGroup);
            UnityEngine.Object y = default(UnityEngine.UI.GridLayoutGroup);
            bool _ = x != y;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, x, y);
            invoker.Invoke(null);
        }
        [Preserve]
        public static void UnityEngine_UI_HorizontalLayoutGroup_op_Implicit()
        {
            UnityEngine.Object exists = default(UnityEngine.UI.HorizontalLayoutGroup);
            bool _ = (bool)exists;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, exists);
            invoker.Invoke(null);
        }
        [Preserve]
        public static void UnityEngine_UI_HorizontalLayoutGroup_op_Equality()
        {
            UnityEngine.Object x = default(UnityEngine.UI.HorizontalLayoutGroup);
            UnityEngine.Object y = default(UnityEngine.UI.HorizontalLayoutGroup);
            bool _ = x == y;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, x, y);
            invoker.Invoke(null);
        }
        [Preserve]
        public static void UnityEngine_UI_HorizontalLayoutGroup_op_Inequality()
        {
            UnityEngine.Object x = default(UnityEngine.UI.HorizontalLayoutGroup);
            UnityEngine.Object y = default(UnityEngine.UI.HorizontalLayoutGroup);
            bool _ = x != y;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, x, y);
            invoker.Invoke(null);
        }
        /// <summary>
        /// HorizontalOrVerticalLayoutGroup has stubs of its own beside HorizontalLayoutGroup and
        /// VerticalLayoutGroup; default needs no accessible constructor, so a type that cannot be
        /// instantiated directly can still appear here.
        /// </summary>
        [Preserve]
        public static void UnityEngine_UI_HorizontalOrVerticalLayoutGroup_op_Implicit()
        {
            UnityEngine.Object exists = default(UnityEngine.UI.HorizontalOrVerticalLayoutGroup);
            bool _ = (bool)exists;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, exists);
            invoker.Invoke(null);
        }
        [Preserve]
        public static void UnityEngine_UI_HorizontalOrVerticalLayoutGroup_op_Equality()
        {
            UnityEngine.Object x = default(UnityEngine.UI.HorizontalOrVerticalLayoutGroup);
            UnityEngine.Object y = default(UnityEngine.UI.HorizontalOrVerticalLayoutGroup);
            bool _ = x == y;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, x, y);
            invoker.Invoke(null);
        }
        [Preserve]
        public static void UnityEngine_UI_HorizontalOrVerticalLayoutGroup_op_Inequality()
        {
            UnityEngine.Object x = default(UnityEngine.UI.HorizontalOrVerticalLayoutGroup);
            UnityEngine.Object y = default(UnityEngine.UI.HorizontalOrVerticalLayoutGroup);
            bool _ = x != y;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, x, y);
            invoker.Invoke(null);
        }
        /// <summary>
        /// Nothing depends on where LayoutElement sits in this listing: member order within a class
        /// has no effect on these stubs.
        /// </summary>
        [Preserve]
        public static void UnityEngine_UI_LayoutElement_op_Implicit()
        {
            UnityEngine.Object exists = default(UnityEngine.UI.LayoutElement);
            bool _ = (bool)exists;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, exists);
            invoker.Invoke(null);
        }
        [Preserve]
        public static void UnityEngine_UI_LayoutElement_op_Equality()
        {
            UnityEngine.Object x = default(UnityEngine.UI.LayoutElement);
            UnityEngine.Object y = default(UnityEngine.UI.LayoutElement);
            bool _ = x == y;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, x, y);
            invoker.Invoke(null);
        }
        [Preserve]
        public static void UnityEngine_UI_LayoutElement_op_Inequality()
        {
            UnityEngine.Object x = default(UnityEngine.UI.LayoutElement);
            UnityEngine.Object y = default(UnityEngine.UI.LayoutElement);
            bool _ = x != y;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, x, y);
            invoker.Invoke(null);
        }
        /// <summary>
        /// Every component type is written fully qualified under TMPro or UnityEngine.UI, so the
        /// file needs no using directive for those namespaces beyond the System,
        /// Unity.VisualScripting and UnityEngine.Scripting ones it has.
        /// </summary>
        [Preserve]
        public static void UnityEngine_UI_LayoutGroup_op_Implicit()
        {
            UnityEngine.Object exists = default(UnityEngine.UI.LayoutGroup);
            bool _ = (bool)exists;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, exists);
            invoker.Invoke(null);
        }
        [Preserve]
        public static void UnityEngine_UI_LayoutGroup_op_Equality()
        {
            UnityEngine.Object x = default(UnityEngine.UI.LayoutGroup);
            UnityEngine.Object y = default(UnityEngine.UI.LayoutGroup);
            bool _ = x == y;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, x, y);
            invoker.Invoke(null);
        }
        [Preserve]
        public static void UnityEngine_UI_LayoutGroup_op_Inequality()
        {
            UnityEngine.Object x = default(UnityEngine.UI.LayoutGroup);
            UnityEngine.Object y = default(UnityEngine.UI.LayoutGroup);
            bool _ = x != y;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, x, y);
            invoker.Invoke(null);
        }
        [Preserve]
        public static void UnityEngine_UI_VerticalLayoutGroup_op_Implicit()
        {
            UnityEngine.Object exists = default(UnityEngine.UI.VerticalLayoutGroup);
            bool _ = (bool)exists;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, exists);
            invoker.Invoke(null);
        }
        [Preserve]
        public static void UnityEngine_UI_VerticalLayoutGroup_op_Equality()
        {
            UnityEngine.Object x = default(UnityEngine.UI.VerticalLayoutGroup);
            UnityEngine.Object y = default(UnityEngine.UI.VerticalLayoutGroup);
            bool _ = x == y;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, x, y);
            invoker.Invoke(null);
        }
        [Preserve]
        public static void UnityEngine_UI_VerticalLayoutGroup_op_Inequality()
        {
            UnityEngine.Object x = default(UnityEngine.UI.VerticalLayoutGroup);
            UnityEngine.Object y = default(UnityEngine.UI.VerticalLayoutGroup);
            bool _ = x != y;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, x, y);
            invoker.Invoke(null);
        }
        /// <summary>
        /// Stubs for one type never mention another, so removing Mask's stubs leaves
        /// MaskableGraphic's and the rest untouched.
        /// </summary>
        [Preserve]
        public static void UnityEngine_UI_Mask_op_Implicit()
        {
            UnityEngine.Object exists = default(UnityEngine.UI.Mask);
            bool _ = (bool)exists;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, exists);
            invoker.Invoke(null);
        }
        [Preserve]
        public static void UnityEngine_UI_Mask_op_Equality()
        {
            UnityEngine.Object x = default(UnityEngine.UI.Mask);
            UnityEngine.Object y = default(UnityEngine.UI.Mask);
            bool _ = x == y;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, x, y);
            invoker.Invoke(null);
        }
        [Preserve]
        public static void UnityEngine_UI_Mask_op_Inequality()
        {
            UnityEngine.Object x = default(UnityEngine.UI.Mask);
            UnityEngine.Object y = default(UnityEngine.UI.Mask);
            bool _ = x != y;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, x, y);
            invoker.Invoke(null);
        }
        [Preserve]
        public static void UnityEngine_UI_MaskableGraphic_op_Implicit()
        {
            // Same conversion body as the earlier ones; with exists null it yields false whatever
            // component type default names, since no instance exists to differ by type.
            UnityEngine.Object exists = default(UnityEngine.UI.MaskableGraphic);
            bool _ = (bool)exists;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, exists);
            invoker.Invoke(null);
        }
        [Preserve]
        public static void UnityEngine_UI_MaskableGraphic_op_Equality()
        {
            UnityEngine.Object x = default(UnityEngine.UI.MaskableGraphic);
            UnityEngine.Object y = default(UnityEngine.UI.MaskableGraphic);
            bool _ = x == y;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, x, y);
            invoker.Invoke(null);
        }
        [Preserve]
        public static void UnityEngine_UI_MaskableGraphic_op_Inequality()
        {
            UnityEngine.Object x = default(UnityEngine.UI.MaskableGraphic);
            UnityEngine.Object y = default(UnityEngine.UI.MaskableGraphic);
            bool _ = x != y;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, x, y);
            invoker.Invoke(null);
        }
        /// <summary>
        /// RawImage's conversion stub follows the same single-operand body; only the class inside
        /// default and the method name change.
        /// </summary>
        [Preserve]
        public static void UnityEngine_UI_RawImage_op_Implicit()
        {
            UnityEngine.Object exists = default(UnityEngine.UI.RawImage);
            bool _ = (bool)exists;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, exists);
            invoker.Invoke(null);
        }
        [Preserve]
        public static void UnityEngine_UI_RawImage_op_Equality()
        {
            UnityEngine.Object x = default(UnityEngine.UI.RawImage);
            UnityEngine.Object y = default(UnityEngine.UI.RawImage);
            // Both locals are null, so UnityEngine.Object's == evaluates to true, as in every
            // equality stub, and that result is not read.
            bool _ = x == y;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            // The last Invoke in the file, like those before it, ignores what Invoke returns; the
            // method then ends without touching x, y or the invoker again.
            invoker.Invoke(null, x, y);
            invoker.Invoke(null);
        }
    }
}
