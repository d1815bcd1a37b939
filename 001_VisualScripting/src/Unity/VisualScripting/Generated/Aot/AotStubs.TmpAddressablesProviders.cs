/*
 * Holds parameterless static stub methods, each marked [Preserve] so Unity's managed code
 * stripping keeps it. Each body applies an operator of UnityEngine.Object to null locals: the
 * implicit bool conversion, == or !=. It then builds a StaticFunctionInvoker whose type arguments
 * mirror that operator's operands and bool result, and calls Invoke on it twice. Every stub works
 * on UnityEngine.Object alone, whatever type its name mentions, so stubs of one kind have
 * identical bodies. No stub shares state with another or needs any call order, since each creates
 * its own locals and invoker.
 */
using Unity.VisualScripting;
using UnityEngine;
using UnityEngine.Scripting;

namespace Unity.VisualScripting.Generated.Aot
{
    public partial class AotStubs
    {
        /// <summary>
        /// Conversion stub: one UnityEngine.Object operand, bool result. [Preserve] keeps this
        /// method through managed code stripping even when nothing calls it, and with it everything
        /// its body names.
        /// </summary>
        [Preserve]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_TMPro_TMP_InputField_SubmitEvent_op_Implicit()
        {
            // The null goes through a UnityEngine.Object local because a bare (bool)null would not
            // compile; the typed local makes the cast below bind to UnityEngine.Object's own bool
            // operator.
            UnityEngine.Object instance = null;
            // UnityEngine.Object's bool conversion is false for a null reference and for a
            // destroyed object, and true for a live one; here instance is null, so returnValue is
            // false.
            bool returnValue = (bool)instance;
            // The type arguments mirror the conversion above: one UnityEngine.Object in, bool out.
            // The one instance built here serves both Invoke calls that follow.
            StaticFunctionInvoker<UnityEngine.Object, bool> staticFunctionInvoker0 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            // First call shape: a null first argument followed by the operand.
            staticFunctionInvoker0.Invoke(null, instance);
            // Second call shape: only the null first argument, with no operand after it. Both
            // calls run in order on the same invoker, this one last.
            staticFunctionInvoker0.Invoke(null);
        }

        /// <summary>
        /// Equality stub: two UnityEngine.Object operands compared with Unity's overloaded ==,
        /// followed by a two-operand invoker of matching shape.
        /// </summary>
        [Preserve]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_TMPro_TMP_InputField_SubmitEvent_op_Equality()
        {
            UnityEngine.Object lhs = null;
            UnityEngine.Object rhs = null;
            // Unity's == also counts a destroyed object as equal to null, which a plain reference
            // check would not; with both locals null, returnValue is true.
            bool returnValue = lhs == rhs;
            // Three type arguments here, two UnityEngine.Object operands then bool. This is a
            // different closed generic type from the single-operand one in the conversion stubs.
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFunctionInvoker0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            // Both operands follow the null first argument, lhs before rhs, in the same order the
            // operator takes them.
            staticFunctionInvoker0.Invoke(null, lhs, rhs);
            staticFunctionInvoker0.Invoke(null);
        }

        /// <summary>
        /// Inequality stub; its body matches the equality stub above apart from the operator.
        /// </summary>
        [Preserve]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_TMPro_TMP_InputField_SubmitEvent_op_Inequality()
        {
            UnityEngine.Object lhs = null;
            UnityEngine.Object rhs = null;
            // != is the negation of Unity's ==: both locals are null, so == would give true and
            // this gives false.
            bool returnValue = lhs != rhs;
            // Same two-operand invoker type as the equality stubs, since != also takes two
            // UnityEngine.Object operands and returns bool.
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFunctionInvoker0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            staticFunctionInvoker0.Invoke(null, lhs, rhs);
            staticFunctionInvoker0.Invoke(null);
        }

        /// <summary>
        /// Conversion stub with a body identical to the SubmitEvent one, so it names the same
        /// closed invoker type rather than a new one.
        /// </summary>
        [Preserve]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_TMPro_TMP_InputField_TextSelectionEvent_op_Implicit()
        {
            UnityEngine.Object instance = null;
            bool returnValue = (bool)instance;
            StaticFunctionInvoker<UnityEngine.Object, bool> staticFunctionInvoker0 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            staticFunctionInvoker0.Invoke(null, instance);
            staticFunctionInvoker0.Invoke(null);
        }

        /// <summary>
        /// Equality stub, line for line the same as the SubmitEvent equality stub; giving these
        /// locals another declared type would create a different closed invoker type.
        /// </summary>
        [Preserve]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_TMPro_TMP_InputField_TextSelectionEvent_op_Equality()
        {
            UnityEngine.Object lhs = null;
            UnityEngine.Object rhs = null;
            bool returnValue = lhs == rhs;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFunctionInvoker0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            staticFunctionInvoker0.Invoke(null, lhs, rhs);
            staticFunctionInvoker0.Invoke(null);
        }

        /// <summary>
        /// Inequality stub; were one operand a live object and the other null, != would give true,
        /// but with both null it gives false.
        /// </summary>
        [Preserve]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_TMPro_TMP_InputField_TextSelectionEvent_op_Inequality()
        {
            UnityEngine.Object lhs = null;
            UnityEngine.Object rhs = null;
            bool returnValue = lhs != rhs;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFunctionInvoker0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            staticFunctionInvoker0.Invoke(null, lhs, rhs);
            staticFunctionInvoker0.Invoke(null);
        }

        /// <summary>
        /// Conversion stub; a live UnityEngine.Object would make the cast true, while this null
        /// local yields false.
        /// </summary>
        [Preserve]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_TMPro_TMP_InputField_TouchScreenKeyboardEvent_op_Implicit()
        {
            UnityEngine.Object instance = null;
            bool returnValue = (bool)instance;
            StaticFunctionInvoker<UnityEngine.Object, bool> staticFunctionInvoker0 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            staticFunctionInvoker0.Invoke(null, instance);
            staticFunctionInvoker0.Invoke(null);
        }

        /// <summary>
        /// Equality stub; because both operands are declared as UnityEngine.Object, the C# compiler
        /// picks UnityEngine.Object's operator == rather than plain reference equality.
        /// </summary>
        [Preserve]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_TMPro_TMP_InputField_TouchScreenKeyboardEvent_op_Equality()
        {
            UnityEngine.Object lhs = null;
            UnityEngine.Object rhs = null;
            bool returnValue = lhs == rhs;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFunctionInvoker0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            staticFunctionInvoker0.Invoke(null, lhs, rhs);
            staticFunctionInvoker0.Invoke(null);
        }

        /// <summary>
        /// Inequality stub; as with ==, the declared operand types make != bind to
        /// UnityEngine.Object's overload.
        /// </summary>
        [Preserve]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_TMPro_TMP_InputField_TouchScreenKeyboardEvent_op_Inequality()
        {
            UnityEngine.Object lhs = null;
            UnityEngine.Object rhs = null;
            // Both operands are null, so != yields false here.
            bool returnValue = lhs != rhs;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFunctionInvoker0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            staticFunctionInvoker0.Invoke(null, lhs, rhs);
            staticFunctionInvoker0.Invoke(null);
        }

        /// <summary>
        /// Conversion stub; running it creates only fresh locals and a fresh invoker, so it touches
        /// no static or shared state.
        /// </summary>
        [Preserve]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_TMPro_TMP_SpriteCharacter_op_Implicit()
        {
            UnityEngine.Object instance = null;
            bool returnValue = (bool)instance;
            StaticFunctionInvoker<UnityEngine.Object, bool> staticFunctionInvoker0 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            staticFunctionInvoker0.Invoke(null, instance);
            staticFunctionInvoker0.Invoke(null);
        }

        /// <summary>
        /// Equality stub; with lhs and rhs both null, the result is true whichever side is
        /// evaluated first.
        /// </summary>
        [Preserve]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_TMPro_TMP_SpriteCharacter_op_Equality()
        {
            UnityEngine.Object lhs = null;
            UnityEngine.Object rhs = null;
            bool returnValue = lhs == rhs;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFunctionInvoker0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            staticFunctionInvoker0.Invoke(null, lhs, rhs);
            staticFunctionInvoker0.Invoke(null);
        }

        /// <summary>
        /// Inequality stub, using the two-operand invoker type shared with every equality stub.
        /// </summary>
        [Preserve]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_TMPro_TMP_SpriteCharacter_op_Inequality()
        {
            UnityEngine.Object lhs = null;
            UnityEngine.Object rhs = null;
            bool returnValue = lhs != rhs;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFunctionInvoker0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            staticFunctionInvoker0.Invoke(null, lhs, rhs);
            staticFunctionInvoker0.Invoke(null);
        }

        /// <summary>
        /// Conversion stub; the call that passes the operand runs first and the call with only the
        /// null argument second, both on one invoker.
        /// </summary>
        [Preserve]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_TMPro_TMP_SpriteGlyph_op_Implicit()
        {
            UnityEngine.Object instance = null;
            bool returnValue = (bool)instance;
            StaticFunctionInvoker<UnityEngine.Object, bool> staticFunctionInvoker0 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            staticFunctionInvoker0.Invoke(null, instance);
            staticFunctionInvoker0.Invoke(null);
        }

        /// <summary>
        /// Equality stub; returnValue is declared bool to match both the operator's result and the
        /// invoker's last type argument.
        /// </summary>
        [Preserve]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_TMPro_TMP_SpriteGlyph_op_Equality()
        {
            UnityEngine.Object lhs = null;
            UnityEngine.Object rhs = null;
            bool returnValue = lhs == rhs;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFunctionInvoker0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            staticFunctionInvoker0.Invoke(null, lhs, rhs);
            staticFunctionInvoker0.Invoke(null);
        }

        /// <summary>
        /// Inequality stub; the operands go to the invoker lhs first, then rhs, matching the
        /// operator's order.
        /// </summary>
        [Preserve]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_TMPro_TMP_SpriteGlyph_op_Inequality()
        {
            UnityEngine.Object lhs = null;
            UnityEngine.Object rhs = null;
            bool returnValue = lhs != rhs;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFunctionInvoker0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            staticFunctionInvoker0.Invoke(null, lhs, rhs);
            staticFunctionInvoker0.Invoke(null);
        }

        /// <summary>
        /// Conversion stub; the explicit (bool) cast runs the same user-defined implicit operator
        /// that an if (instance) test would use.
        /// </summary>
        [Preserve]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_TMPro_TMP_Style_op_Implicit()
        {
            UnityEngine.Object instance = null;
            bool returnValue = (bool)instance;
            StaticFunctionInvoker<UnityEngine.Object, bool> staticFunctionInvoker0 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            staticFunctionInvoker0.Invoke(null, instance);
            staticFunctionInvoker0.Invoke(null);
        }

        /// <summary>
        /// Equality stub; == on two null operands returns true without any object existing.
        /// </summary>
        [Preserve]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_TMPro_TMP_Style_op_Equality()
        {
            UnityEngine.Object lhs = null;
            UnityEngine.Object rhs = null;
            bool returnValue = lhs == rhs;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFunctionInvoker0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            staticFunctionInvoker0.Invoke(null, lhs, rhs);
            staticFunctionInvoker0.Invoke(null);
        }

        /// <summary>
        /// Inequality stub whose body matches the Style equality stub apart from the operator
        /// token.
        /// </summary>
        [Preserve]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_TMPro_TMP_Style_op_Inequality()
        {
            UnityEngine.Object lhs = null;
            UnityEngine.Object rhs = null;
            bool returnValue = lhs != rhs;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFunctionInvoker0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            staticFunctionInvoker0.Invoke(null, lhs, rhs);
            staticFunctionInvoker0.Invoke(null);
        }

        /// <summary>
        /// Conversion stub; whatever the name says, the operand is a UnityEngine.Object, as in
        /// every stub here.
        /// </summary>
        [Preserve]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_TMPro_VerticalAlignmentOptions_op_Implicit()
        {
            UnityEngine.Object instance = null;
            bool returnValue = (bool)instance;
            StaticFunctionInvoker<UnityEngine.Object, bool> staticFunctionInvoker0 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            staticFunctionInvoker0.Invoke(null, instance);
            staticFunctionInvoker0.Invoke(null);
        }

        /// <summary>
        /// Equality stub; the constructor argument and every first Invoke argument are null, as in
        /// all the stubs.
        /// </summary>
        [Preserve]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_TMPro_VerticalAlignmentOptions_op_Equality()
        {
            UnityEngine.Object lhs = null;
            UnityEngine.Object rhs = null;
            bool returnValue = lhs == rhs;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFunctionInvoker0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            staticFunctionInvoker0.Invoke(null, lhs, rhs);
            staticFunctionInvoker0.Invoke(null);
        }

        /// <summary>
        /// Inequality stub; both null operands make != false.
        /// </summary>
        [Preserve]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_TMPro_VerticalAlignmentOptions_op_Inequality()
        {
            UnityEngine.Object lhs = null;
            UnityEngine.Object rhs = null;
            bool returnValue = lhs != rhs;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFunctionInvoker0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            staticFunctionInvoker0.Invoke(null, lhs, rhs);
            staticFunctionInvoker0.Invoke(null);
        }

        /// <summary>
        /// Conversion stub; the names move on to AddressableAssets types, but the body is still the
        /// UnityEngine.Object conversion, one invoker and two calls.
        /// </summary>
        [Preserve]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_AddressableAssets_AssetLabelReference_op_Implicit()
        {
            UnityEngine.Object instance = null;
            bool returnValue = (bool)instance;
            StaticFunctionInvoker<UnityEngine.Object, bool> staticFunctionInvoker0 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            staticFunctionInvoker0.Invoke(null, instance);
            staticFunctionInvoker0.Invoke(null);
        }

        /// <summary>
        /// Equality stub for AssetLabelReference; same operands, operator and invoker shape as the
        /// equality stubs above.
        /// </summary>
        [Preserve]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_AddressableAssets_AssetLabelReference_op_Equality()
        {
            UnityEngine.Object lhs = null;
            UnityEngine.Object rhs = null;
            bool returnValue = lhs == rhs;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFunctionInvoker0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            staticFunctionInvoker0.Invoke(null, lhs, rhs);
            staticFunctionInvoker0.Invoke(null);
        }

        /// <summary>
        /// Inequality stub; the invoker line needs no change from the equality stub because both
        /// operators share the (UnityEngine.Object, UnityEngine.Object) to bool signature.
        /// </summary>
        [Preserve]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_AddressableAssets_AssetLabelReference_op_Inequality()
        {
            UnityEngine.Object lhs = null;
            UnityEngine.Object rhs = null;
            bool returnValue = lhs != rhs;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFunctionInvoker0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            staticFunctionInvoker0.Invoke(null, lhs, rhs);
            staticFunctionInvoker0.Invoke(null);
        }

        /// <summary>
        /// Conversion stub; editing its invoker's type arguments away from UnityEngine.Object and
        /// bool would stop them matching the conversion the body performs.
        /// </summary>
        [Preserve]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_AddressableAssets_AssetReference_op_Implicit()
        {
            UnityEngine.Object instance = null;
            bool returnValue = (bool)instance;
            StaticFunctionInvoker<UnityEngine.Object, bool> staticFunctionInvoker0 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            staticFunctionInvoker0.Invoke(null, instance);
            staticFunctionInvoker0.Invoke(null);
        }

        /// <summary>
        /// Equality stub; Unity's == on a live object and a destroyed one returns false, but both
        /// locals here are null.
        /// </summary>
        [Preserve]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_AddressableAssets_AssetReference_op_Equality()
        {
            UnityEngine.Object lhs = null;
            UnityEngine.Object rhs = null;
            bool returnValue = lhs == rhs;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFunctionInvoker0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            staticFunctionInvoker0.Invoke(null, lhs, rhs);
            staticFunctionInvoker0.Invoke(null);
        }

        /// <summary>
        /// Inequality stub; two null operands give false from !=.
        /// </summary>
        [Preserve]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_AddressableAssets_AssetReference_op_Inequality()
        {
            UnityEngine.Object lhs = null;
            UnityEngine.Object rhs = null;
            bool returnValue = lhs != rhs;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFunctionInvoker0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            staticFunctionInvoker0.Invoke(null, lhs, rhs);
            staticFunctionInvoker0.Invoke(null);
        }

        /// <summary>
        /// Conversion stub; returnValue is false because instance is null.
        /// </summary>
        [Preserve]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_AddressableAssets_AssetReferenceAtlasedSprite_op_Implicit()
        {
            UnityEngine.Object instance = null;
            bool returnValue = (bool)instance;
            StaticFunctionInvoker<UnityEngine.Object, bool> staticFunctionInvoker0 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            staticFunctionInvoker0.Invoke(null, instance);
            staticFunctionInvoker0.Invoke(null);
        }

        /// <summary>
        /// Equality stub; returnValue is true because both operands are null.
        /// </summary>
        [Preserve]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_AddressableAssets_AssetReferenceAtlasedSprite_op_Equality()
        {
            UnityEngine.Object lhs = null;
            UnityEngine.Object rhs = null;
            bool returnValue = lhs == rhs;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFunctionInvoker0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            staticFunctionInvoker0.Invoke(null, lhs, rhs);
            staticFunctionInvoker0.Invoke(null);
        }

        /// <summary>
        /// Inequality stub; the second call passes only the null first argument and no operands.
        /// </summary>
        [Preserve]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_AddressableAssets_AssetReferenceAtlasedSprite_op_Inequality()
        {
            UnityEngine.Object lhs = null;
            UnityEngine.Object rhs = null;
            bool returnValue = lhs != rhs;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFunctionInvoker0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            staticFunctionInvoker0.Invoke(null, lhs, rhs);
            staticFunctionInvoker0.Invoke(null);
        }

        /// <summary>
        /// Conversion stub; the invoker is built after the cast, so the cast's result plays no part
        /// in building or calling it.
        /// </summary>
        [Preserve]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_AddressableAssets_AssetReferenceGameObject_op_Implicit()
        {
            UnityEngine.Object instance = null;
            bool returnValue = (bool)instance;
            StaticFunctionInvoker<UnityEngine.Object, bool> staticFunctionInvoker0 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            staticFunctionInvoker0.Invoke(null, instance);
            staticFunctionInvoker0.Invoke(null);
        }

        /// <summary>
        /// Equality stub; the cast-free comparison still goes through UnityEngine.Object's
        /// overloaded == rather than object's reference comparison.
        /// </summary>
        [Preserve]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_AddressableAssets_AssetReferenceGameObject_op_Equality()
        {
            UnityEngine.Object lhs = null;
            UnityEngine.Object rhs = null;
            bool returnValue = lhs == rhs;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFunctionInvoker0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            staticFunctionInvoker0.Invoke(null, lhs, rhs);
            staticFunctionInvoker0.Invoke(null);
        }

        /// <summary>
        /// Inequality stub; returnValue comes from the negated Unity equality and is false here.
        /// </summary>
        [Preserve]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_AddressableAssets_AssetReferenceGameObject_op_Inequality()
        {
            UnityEngine.Object lhs = null;
            UnityEngine.Object rhs = null;
            bool returnValue = lhs != rhs;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFunctionInvoker0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            staticFunctionInvoker0.Invoke(null, lhs, rhs);
            staticFunctionInvoker0.Invoke(null);
        }

        /// <summary>
        /// Conversion stub matching every other conversion stub in this class.
        /// </summary>
        [Preserve]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_AddressableAssets_AssetReferenceSprite_op_Implicit()
        {
            UnityEngine.Object instance = null;
            bool returnValue = (bool)instance;
            StaticFunctionInvoker<UnityEngine.Object, bool> staticFunctionInvoker0 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            staticFunctionInvoker0.Invoke(null, instance);
            staticFunctionInvoker0.Invoke(null);
        }

        /// <summary>
        /// Equality stub; three type arguments, two operands then bool, as in every equality and
        /// inequality stub.
        /// </summary>
        [Preserve]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_AddressableAssets_AssetReferenceSprite_op_Equality()
        {
            UnityEngine.Object lhs = null;
            UnityEngine.Object rhs = null;
            bool returnValue = lhs == rhs;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFunctionInvoker0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            staticFunctionInvoker0.Invoke(null, lhs, rhs);
            staticFunctionInvoker0.Invoke(null);
        }

        /// <summary>
        /// Inequality stub; same invoker type as the AssetReferenceSprite equality stub just above.
        /// </summary>
        [Preserve]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_AddressableAssets_AssetReferenceSprite_op_Inequality()
        {
            UnityEngine.Object lhs = null;
            UnityEngine.Object rhs = null;
            bool returnValue = lhs != rhs;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFunctionInvoker0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            staticFunctionInvoker0.Invoke(null, lhs, rhs);
            staticFunctionInvoker0.Invoke(null);
        }

        /// <summary>
        /// Conversion stub; the single-operand invoker is constructed once and called twice.
        /// </summary>
        [Preserve]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_AddressableAssets_AssetReferenceTexture_op_Implicit()
        {
            UnityEngine.Object instance = null;
            bool returnValue = (bool)instance;
            StaticFunctionInvoker<UnityEngine.Object, bool> staticFunctionInvoker0 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            staticFunctionInvoker0.Invoke(null, instance);
            staticFunctionInvoker0.Invoke(null);
        }

        /// <summary>
        /// Equality stub; two null operands make == true.
        /// </summary>
        [Preserve]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_AddressableAssets_AssetReferenceTexture_op_Equality()
        {
            UnityEngine.Object lhs = null;
            UnityEngine.Object rhs = null;
            bool returnValue = lhs == rhs;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFunctionInvoker0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            staticFunctionInvoker0.Invoke(null, lhs, rhs);
            staticFunctionInvoker0.Invoke(null);
        }

        /// <summary>
        /// Inequality stub; two null operands make != false.
        /// </summary>
        [Preserve]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_AddressableAssets_AssetReferenceTexture_op_Inequality()
        {
            UnityEngine.Object lhs = null;
            UnityEngine.Object rhs = null;
            bool returnValue = lhs != rhs;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFunctionInvoker0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            staticFunctionInvoker0.Invoke(null, lhs, rhs);
            staticFunctionInvoker0.Invoke(null);
        }

        /// <summary>
        /// Conversion stub; a destroyed but still referenced object would also give false here, not
        /// only the null local used.
        /// </summary>
        [Preserve]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_AddressableAssets_AssetReferenceTexture2D_op_Implicit()
        {
            UnityEngine.Object instance = null;
            bool returnValue = (bool)instance;
            StaticFunctionInvoker<UnityEngine.Object, bool> staticFunctionInvoker0 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            staticFunctionInvoker0.Invoke(null, instance);
            staticFunctionInvoker0.Invoke(null);
        }

        /// <summary>
        /// Equality stub; the comparison has no side effects, so running it first or after the
        /// invoker would not change the result.
        /// </summary>
        [Preserve]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_AddressableAssets_AssetReferenceTexture2D_op_Equality()
        {
            UnityEngine.Object lhs = null;
            UnityEngine.Object rhs = null;
            bool returnValue = lhs == rhs;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFunctionInvoker0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            staticFunctionInvoker0.Invoke(null, lhs, rhs);
            staticFunctionInvoker0.Invoke(null);
        }

        /// <summary>
        /// Inequality stub identical to the AssetReferenceTexture2D equality stub apart from the
        /// operator.
        /// </summary>
        [Preserve]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_AddressableAssets_AssetReferenceTexture2D_op_Inequality()
        {
            UnityEngine.Object lhs = null;
            UnityEngine.Object rhs = null;
            bool returnValue = lhs != rhs;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFunctionInvoker0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            staticFunctionInvoker0.Invoke(null, lhs, rhs);
            staticFunctionInvoker0.Invoke(null);
        }

        /// <summary>
        /// Conversion stub; same operand type, cast and invoker shape as every conversion stub in
        /// this class.
        /// </summary>
        [Preserve]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_AddressableAssets_AssetReferenceTexture3D_op_Implicit()
        {
            UnityEngine.Object instance = null;
            bool returnValue = (bool)instance;
            StaticFunctionInvoker<UnityEngine.Object, bool> staticFunctionInvoker0 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            staticFunctionInvoker0.Invoke(null, instance);
            staticFunctionInvoker0.Invoke(null);
        }

        /// <summary>
        /// Equality stub; two null UnityEngine.Object operands give true.
        /// </summary>
        [Preserve]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_AddressableAssets_AssetReferenceTexture3D_op_Equality()
        {
            UnityEngine.Object lhs = null;
            UnityEngine.Object rhs = null;
            bool returnValue = lhs == rhs;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFunctionInvoker0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            staticFunctionInvoker0.Invoke(null, lhs, rhs);
            staticFunctionInvoker0.Invoke(null);
        }

        /// <summary>
        /// Inequality stub; the two-operand call passes lhs then rhs after the null first argument.
        /// </summary>
        [Preserve]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_AddressableAssets_AssetReferenceTexture3D_op_Inequality()
        {
            UnityEngine.Object lhs = null;
            UnityEngine.Object rhs = null;
            bool returnValue = lhs != rhs;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFunctionInvoker0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            staticFunctionInvoker0.Invoke(null, lhs, rhs);
            staticFunctionInvoker0.Invoke(null);
        }

        /// <summary>
        /// Conversion stub; despite the Initialization type in its name, the operand is still
        /// UnityEngine.Object.
        /// </summary>
        [Preserve]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_AddressableAssets_Initialization_CacheInitializationData_op_Implicit()
        {
            UnityEngine.Object instance = null;
            bool returnValue = (bool)instance;
            StaticFunctionInvoker<UnityEngine.Object, bool> staticFunctionInvoker0 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            staticFunctionInvoker0.Invoke(null, instance);
            staticFunctionInvoker0.Invoke(null);
        }

        /// <summary>
        /// Equality stub for CacheInitializationData, following the same comparison and invoker
        /// pattern.
        /// </summary>
        [Preserve]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_AddressableAssets_Initialization_CacheInitializationData_op_Equality()
        {
            UnityEngine.Object lhs = null;
            UnityEngine.Object rhs = null;
            bool returnValue = lhs == rhs;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFunctionInvoker0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            staticFunctionInvoker0.Invoke(null, lhs, rhs);
            staticFunctionInvoker0.Invoke(null);
        }

        /// <summary>
        /// Inequality stub; both operands null, so returnValue is false.
        /// </summary>
        [Preserve]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_AddressableAssets_Initialization_CacheInitializationData_op_Inequality()
        {
            UnityEngine.Object lhs = null;
            UnityEngine.Object rhs = null;
            bool returnValue = lhs != rhs;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFunctionInvoker0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            staticFunctionInvoker0.Invoke(null, lhs, rhs);
            staticFunctionInvoker0.Invoke(null);
        }

        /// <summary>
        /// Last conversion stub in this class; the name has no matching equality or inequality
        /// stub, and the body is the same UnityEngine.Object cast and single-operand invoker.
        /// </summary>
        [Preserve]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_EventSystems_EventTrigger_TriggerEvent_op_Implicit()
        {
            UnityEngine.Object instance = null;
            // With instance null, the cast yields false, as in every conversion stub here.
            bool returnValue = (bool)instance;
            StaticFunctionInvoker<UnityEngine.Object, bool> staticFunctionInvoker0 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            staticFunctionInvoker0.Invoke(null, instance);
            // Final call with only the null first argument, ending the last stub.
            staticFunctionInvoker0.Invoke(null);
        }
    }
}
