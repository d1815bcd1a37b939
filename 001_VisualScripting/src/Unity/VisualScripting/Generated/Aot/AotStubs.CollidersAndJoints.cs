// AUTO GENERATED
// Do not modify!

using Unity.VisualScripting;
using UnityEngine;
using UnityEngine.UI;

namespace Unity.VisualScripting.Generated.Aot
{
    public partial class AotStubs
    {
        /// <summary>
        /// Unity's Preserve attribute keeps this method in the build when the managed code linker
        /// strips members. That keeps the operator reference and the generic invoker instantiation
        /// written inside it.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_BoxCollider_op_Equality()
        {
            // default(UnityEngine.Object) is null, so both operands start as null. Their declared
            // type is what matters: it selects the operator overload and the invoker's generic
            // arguments.
            UnityEngine.Object first = default(UnityEngine.Object);
            UnityEngine.Object second = default(UnityEngine.Object);
            // Both operands are typed UnityEngine.Object, so this == binds to the equality
            // operator that UnityEngine.Object declares, whatever type the method name mentions.
            // Traced with the null defaults, Unity's operator treats null as equal to null, so
            // this evaluates to true.
            var op_BoxCollider_op_Equality = first == second;
            
            // AOT types
            var virtualInvoker_Object_Object_Boolean_BoxCollider_op_Equality = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            // The invoker's type arguments mirror the operator's signature: two UnityEngine.Object
            // parameters returning bool. The first argument is a null target because the operator
            // is static. The call after it passes only the target, which reaches a different
            // Invoke overload, so both call shapes are referenced for this instantiation.
            virtualInvoker_Object_Object_Boolean_BoxCollider_op_Equality.Invoke(default(object), first, second);
            // Boxings
            virtualInvoker_Object_Object_Boolean_BoxCollider_op_Equality.Invoke(default(object));
        }
        
        /// <summary>
        /// This is the inequality counterpart of the method above. Each operator gets its own
        /// preserved method, so op_Equality and op_Inequality are both referenced independently.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_BoxCollider_op_Inequality()
        {
            // Any UnityEngine.Object subtype assigned to these locals would still bind the same
            // operator, because overload selection uses the declared type of the locals.
            UnityEngine.Object first = default(UnityEngine.Object);
            UnityEngine.Object second = default(UnityEngine.Object);
            // Unity's != returns the opposite of its equality check. With two nulls, the traced
            // result is false.
            var op_BoxCollider_op_Inequality = first != second;
            
            // AOT types
            var virtualInvoker_Object_Object_Boolean_BoxCollider_op_Inequality = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            // The arguments follow the invoker's generic parameter order: target, then first, then
            // second. Swapping first and second leaves the instantiation unchanged, since both
            // have the same type.
            virtualInvoker_Object_Object_Boolean_BoxCollider_op_Inequality.Invoke(default(object), first, second);
            // Boxings
            virtualInvoker_Object_Object_Boolean_BoxCollider_op_Inequality.Invoke(default(object));
        }
        
        /// <summary>
        /// This references the conversion from UnityEngine.Object to bool, which Unity defines so
        /// an object can be tested directly in a condition. It takes a single operand.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_SphereCollider_op_Implicit()
        {
            // One null operand is enough, because the conversion is unary.
            UnityEngine.Object value = default(UnityEngine.Object);
            // The explicit (bool) cast still binds to Unity's implicit operator. For null it
            // yields false, and Unity also reports false for an object whose native counterpart
            // has been destroyed.
            var op_SphereCollider_op_Implicit = (bool)value;
            
            // AOT types
            var virtualInvoker_Object_Boolean_SphereCollider_op_Implicit = new StaticFunctionInvoker<UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            // Two type arguments, UnityEngine.Object in and bool out, match the unary operator.
            // This is a different generic instantiation from the three-argument one used by the
            // equality methods, so both kinds appear in this class.
            virtualInvoker_Object_Boolean_SphereCollider_op_Implicit.Invoke(default(object), value);
            // Boxings
            virtualInvoker_Object_Boolean_SphereCollider_op_Implicit.Invoke(default(object));
        }
        
        /// <summary>
        /// This equality method for SphereCollider has the same body shape as the BoxCollider one;
        /// only the method and local names differ.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_SphereCollider_op_Equality()
        {
            UnityEngine.Object first = default(UnityEngine.Object);
            UnityEngine.Object second = default(UnityEngine.Object);
            // As traced earlier, null == null gives true here.
            var op_SphereCollider_op_Equality = first == second;
            
            // AOT types
            var virtualInvoker_Object_Object_Boolean_SphereCollider_op_Equality = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            // Passing a null target and then both operands references the typed Invoke path for
            // Object, Object and bool once more, under this method's name.
            virtualInvoker_Object_Object_Boolean_SphereCollider_op_Equality.Invoke(default(object), first, second);
            // Boxings
            virtualInvoker_Object_Object_Boolean_SphereCollider_op_Equality.Invoke(default(object));
        }
        
        /// <summary>
        /// This is the SphereCollider inequality method. Its name is the only thing that ties it to
        /// that collider type; every operand is plain UnityEngine.Object.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_SphereCollider_op_Inequality()
        {
            UnityEngine.Object first = default(UnityEngine.Object);
            UnityEngine.Object second = default(UnityEngine.Object);
            // For the two null defaults this evaluates to false, the negation of the equality
            // result.
            var op_SphereCollider_op_Inequality = first != second;
            
            // AOT types
            var virtualInvoker_Object_Object_Boolean_SphereCollider_op_Inequality = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            // Each method constructs its own invoker instance rather than sharing a field. That
            // keeps every method self-contained, so removing one does not affect the others.
            virtualInvoker_Object_Object_Boolean_SphereCollider_op_Inequality.Invoke(default(object), first, second);
            // Boxings
            virtualInvoker_Object_Object_Boolean_SphereCollider_op_Inequality.Invoke(default(object));
        }
        
        /// <summary>
        /// This unary bool conversion is listed under ConstantForce. The code it references is the
        /// same UnityEngine.Object conversion as in the SphereCollider method.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_ConstantForce_op_Implicit()
        {
            UnityEngine.Object value = default(UnityEngine.Object);
            // Traced: a null UnityEngine.Object converts to false.
            var op_ConstantForce_op_Implicit = (bool)value;
            
            // AOT types
            var virtualInvoker_Object_Boolean_ConstantForce_op_Implicit = new StaticFunctionInvoker<UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            // The typed call passes the null target and the single operand, matching the
            // two-parameter generic invoker.
            virtualInvoker_Object_Boolean_ConstantForce_op_Implicit.Invoke(default(object), value);
            // Boxings
            virtualInvoker_Object_Boolean_ConstantForce_op_Implicit.Invoke(default(object));
        }
        
        /// <summary>
        /// The ConstantForce equality method keeps its operands typed as UnityEngine.Object rather
        /// than ConstantForce, so it reuses the Object, Object, bool instantiation.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_ConstantForce_op_Equality()
        {
            UnityEngine.Object first = default(UnityEngine.Object);
            UnityEngine.Object second = default(UnityEngine.Object);
            // The result is true for the two null defaults.
            var op_ConstantForce_op_Equality = first == second;
            
            // AOT types
            var virtualInvoker_Object_Object_Boolean_ConstantForce_op_Equality = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            // Changing these type arguments to a subtype would create a different generic
            // instantiation that no longer mirrors the operator's declared parameter types.
            virtualInvoker_Object_Object_Boolean_ConstantForce_op_Equality.Invoke(default(object), first, second);
            // Boxings
            virtualInvoker_Object_Object_Boolean_ConstantForce_op_Equality.Invoke(default(object));
        }
        
        /// <summary>
        /// This inequality method for ConstantForce follows the shared pattern: it declares two
        /// locals, applies the operator, then builds and calls a matching invoker.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_ConstantForce_op_Inequality()
        {
            UnityEngine.Object first = default(UnityEngine.Object);
            UnityEngine.Object second = default(UnityEngine.Object);
            // The result is false for two nulls.
            var op_ConstantForce_op_Inequality = first != second;
            
            // AOT types
            var virtualInvoker_Object_Object_Boolean_ConstantForce_op_Inequality = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            // The typed Invoke receives the operands in declaration order, after the null static
            // target.
            virtualInvoker_Object_Object_Boolean_ConstantForce_op_Inequality.Invoke(default(object), first, second);
            // Boxings
            virtualInvoker_Object_Object_Boolean_ConstantForce_op_Inequality.Invoke(default(object));
        }
        
        /// <summary>
        /// Joint's bool conversion method has a single operand and a two-argument invoker, unlike
        /// the equality methods that follow.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Joint_op_Implicit()
        {
            UnityEngine.Object value = default(UnityEngine.Object);
            // Per Unity's conversion rules, this is false for a null or destroyed object and true
            // for a live one. The default here is null, so the result is false.
            var op_Joint_op_Implicit = (bool)value;
            
            // AOT types
            var virtualInvoker_Object_Boolean_Joint_op_Implicit = new StaticFunctionInvoker<UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            // The typed call uses the unary shape: the target plus one operand.
            virtualInvoker_Object_Boolean_Joint_op_Implicit.Invoke(default(object), value);
            // Boxings
            virtualInvoker_Object_Boolean_Joint_op_Implicit.Invoke(default(object));
        }
        
        /// <summary>
        /// Joint equality: the expression and the invoker together reference UnityEngine.Object's
        /// == both as a direct call and through the generic invoker type.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Joint_op_Equality()
        {
            UnityEngine.Object first = default(UnityEngine.Object);
            UnityEngine.Object second = default(UnityEngine.Object);
            // The result is true, because both defaults are null.
            var op_Joint_op_Equality = first == second;
            
            // AOT types
            var virtualInvoker_Object_Object_Boolean_Joint_op_Equality = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            // The null first argument stands for the missing instance; static operators have no
            // receiver.
            virtualInvoker_Object_Object_Boolean_Joint_op_Equality.Invoke(default(object), first, second);
            // Boxings
            virtualInvoker_Object_Object_Boolean_Joint_op_Equality.Invoke(default(object));
        }
        
        /// <summary>
        /// Joint inequality follows the same layout as the other inequality methods: two null
        /// locals, then the != expression, then a three-argument invoker.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Joint_op_Inequality()
        {
            UnityEngine.Object first = default(UnityEngine.Object);
            UnityEngine.Object second = default(UnityEngine.Object);
            // The result is false for the null defaults.
            var op_Joint_op_Inequality = first != second;
            
            // AOT types
            var virtualInvoker_Object_Object_Boolean_Joint_op_Inequality = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            // The typed Invoke gets the target followed by both operands.
            virtualInvoker_Object_Object_Boolean_Joint_op_Inequality.Invoke(default(object), first, second);
            // Boxings
            virtualInvoker_Object_Object_Boolean_Joint_op_Inequality.Invoke(default(object));
        }
        
        /// <summary>
        /// This unary conversion is listed under HingeJoint. Its operand type is
        /// UnityEngine.Object, so the conversion it binds is declared there.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_HingeJoint_op_Implicit()
        {
            UnityEngine.Object value = default(UnityEngine.Object);
            // The cast returns false for the null default.
            var op_HingeJoint_op_Implicit = (bool)value;
            
            // AOT types
            var virtualInvoker_Object_Boolean_HingeJoint_op_Implicit = new StaticFunctionInvoker<UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            // The invoker's generic arguments are UnityEngine.Object and bool, the conversion's
            // input and output types.
            virtualInvoker_Object_Boolean_HingeJoint_op_Implicit.Invoke(default(object), value);
            // Boxings
            virtualInvoker_Object_Boolean_HingeJoint_op_Implicit.Invoke(default(object));
        }
        
        /// <summary>
        /// HingeJoint equality mirrors the Joint equality method line for line, apart from its
        /// names.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_HingeJoint_op_Equality()
        {
            UnityEngine.Object first = default(UnityEngine.Object);
            UnityEngine.Object second = default(UnityEngine.Object);
            // Traced: null == null yields true.
            var op_HingeJoint_op_Equality = first == second;
            
            // AOT types
            var virtualInvoker_Object_Object_Boolean_HingeJoint_op_Equality = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            // The typed Invoke passes the null target, then first and second.
            virtualInvoker_Object_Object_Boolean_HingeJoint_op_Equality.Invoke(default(object), first, second);
            // Boxings
            virtualInvoker_Object_Object_Boolean_HingeJoint_op_Equality.Invoke(default(object));
        }
        
        /// <summary>
        /// HingeJoint inequality: only the method and local names set it apart from the other
        /// inequality methods.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_HingeJoint_op_Inequality()
        {
            UnityEngine.Object first = default(UnityEngine.Object);
            UnityEngine.Object second = default(UnityEngine.Object);
            // Two null operands make this false.
            var op_HingeJoint_op_Inequality = first != second;
            
            // AOT types
            var virtualInvoker_Object_Object_Boolean_HingeJoint_op_Inequality = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            // The invoker's type parameters are unchanged from the equality form; only the
            // operator the method name refers to differs.
            virtualInvoker_Object_Object_Boolean_HingeJoint_op_Inequality.Invoke(default(object), first, second);
            // Boxings
            virtualInvoker_Object_Object_Boolean_HingeJoint_op_Inequality.Invoke(default(object));
        }
        
        /// <summary>
        /// This conversion method is listed under SpringJoint. Like the others, it keeps a
        /// reference to UnityEngine.Object's bool conversion.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_SpringJoint_op_Implicit()
        {
            UnityEngine.Object value = default(UnityEngine.Object);
            // The result is false, since the operand is null.
            var op_SpringJoint_op_Implicit = (bool)value;
            
            // AOT types
            var virtualInvoker_Object_Boolean_SpringJoint_op_Implicit = new StaticFunctionInvoker<UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            // The typed call has two arguments, the null target and the value; the unary invoker
            // expects one operand.
            virtualInvoker_Object_Boolean_SpringJoint_op_Implicit.Invoke(default(object), value);
            // Boxings
            virtualInvoker_Object_Boolean_SpringJoint_op_Implicit.Invoke(default(object));
        }
        
        /// <summary>
        /// SpringJoint equality uses the shared Object, Object, bool signature.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_SpringJoint_op_Equality()
        {
            UnityEngine.Object first = default(UnityEngine.Object);
            UnityEngine.Object second = default(UnityEngine.Object);
            // Evaluated with null defaults, the result is true.
            var op_SpringJoint_op_Equality = first == second;
            
            // AOT types
            var virtualInvoker_Object_Object_Boolean_SpringJoint_op_Equality = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            // Operands follow the null target in the same order they are declared.
            virtualInvoker_Object_Object_Boolean_SpringJoint_op_Equality.Invoke(default(object), first, second);
            // Boxings
            virtualInvoker_Object_Object_Boolean_SpringJoint_op_Equality.Invoke(default(object));
        }
        
        /// <summary>
        /// SpringJoint inequality completes the three operator methods for this type name.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_SpringJoint_op_Inequality()
        {
            UnityEngine.Object first = default(UnityEngine.Object);
            UnityEngine.Object second = default(UnityEngine.Object);
            // The result is false for the two nulls.
            var op_SpringJoint_op_Inequality = first != second;
            
            // AOT types
            var virtualInvoker_Object_Object_Boolean_SpringJoint_op_Inequality = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            // This typed call and the target-only call after it exercise two separate Invoke
            // overloads.
            virtualInvoker_Object_Object_Boolean_SpringJoint_op_Inequality.Invoke(default(object), first, second);
            // Boxings
            virtualInvoker_Object_Object_Boolean_SpringJoint_op_Inequality.Invoke(default(object));
        }
        
        /// <summary>
        /// The FixedJoint bool conversion method binds to the single-operand conversion on
        /// UnityEngine.Object.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_FixedJoint_op_Implicit()
        {
            UnityEngine.Object value = default(UnityEngine.Object);
            // A null value casts to false.
            var op_FixedJoint_op_Implicit = (bool)value;
            
            // AOT types
            var virtualInvoker_Object_Boolean_FixedJoint_op_Implicit = new StaticFunctionInvoker<UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            // The unary invoker receives the target and then the one operand.
            virtualInvoker_Object_Boolean_FixedJoint_op_Implicit.Invoke(default(object), value);
            // Boxings
            virtualInvoker_Object_Boolean_FixedJoint_op_Implicit.Invoke(default(object));
        }
        
        /// <summary>
        /// FixedJoint equality: a null left operand still goes through Unity's overloaded ==, not
        /// plain reference comparison, because the declared type is UnityEngine.Object.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_FixedJoint_op_Equality()
        {
            UnityEngine.Object first = default(UnityEngine.Object);
            UnityEngine.Object second = default(UnityEngine.Object);
            // The result is true for two nulls.
            var op_FixedJoint_op_Equality = first == second;
            
            // AOT types
            var virtualInvoker_Object_Object_Boolean_FixedJoint_op_Equality = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            // The null target comes first, then both operands.
            virtualInvoker_Object_Object_Boolean_FixedJoint_op_Equality.Invoke(default(object), first, second);
            // Boxings
            virtualInvoker_Object_Object_Boolean_FixedJoint_op_Equality.Invoke(default(object));
        }
        
        /// <summary>
        /// FixedJoint inequality, built like the other inequality methods.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_FixedJoint_op_Inequality()
        {
            UnityEngine.Object first = default(UnityEngine.Object);
            UnityEngine.Object second = default(UnityEngine.Object);
            // The result is false for the null defaults.
            var op_FixedJoint_op_Inequality = first != second;
            
            // AOT types
            var virtualInvoker_Object_Object_Boolean_FixedJoint_op_Inequality = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            // The three type arguments again describe two UnityEngine.Object inputs and a bool
            // result.
            virtualInvoker_Object_Object_Boolean_FixedJoint_op_Inequality.Invoke(default(object), first, second);
            // Boxings
            virtualInvoker_Object_Object_Boolean_FixedJoint_op_Inequality.Invoke(default(object));
        }
        
        /// <summary>
        /// This conversion method is listed under CharacterJoint, with one operand typed
        /// UnityEngine.Object.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_CharacterJoint_op_Implicit()
        {
            UnityEngine.Object value = default(UnityEngine.Object);
            // Converting the null default gives false.
            var op_CharacterJoint_op_Implicit = (bool)value;
            
            // AOT types
            var virtualInvoker_Object_Boolean_CharacterJoint_op_Implicit = new StaticFunctionInvoker<UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            // The typed Invoke carries the target and the single value.
            virtualInvoker_Object_Boolean_CharacterJoint_op_Implicit.Invoke(default(object), value);
            // Boxings
            virtualInvoker_Object_Boolean_CharacterJoint_op_Implicit.Invoke(default(object));
        }
        
        /// <summary>
        /// CharacterJoint equality: the direct operator use and the invoker construction are
        /// independent statements in the same method.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_CharacterJoint_op_Equality()
        {
            UnityEngine.Object first = default(UnityEngine.Object);
            UnityEngine.Object second = default(UnityEngine.Object);
            // With both operands null, the result is true.
            var op_CharacterJoint_op_Equality = first == second;
            
            // AOT types
            var virtualInvoker_Object_Object_Boolean_CharacterJoint_op_Equality = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            // The target argument is null because op_Equality is static.
            virtualInvoker_Object_Object_Boolean_CharacterJoint_op_Equality.Invoke(default(object), first, second);
            // Boxings
            virtualInvoker_Object_Object_Boolean_CharacterJoint_op_Equality.Invoke(default(object));
        }
        
        /// <summary>
        /// CharacterJoint inequality, the last of its three operator methods.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_CharacterJoint_op_Inequality()
        {
            UnityEngine.Object first = default(UnityEngine.Object);
            UnityEngine.Object second = default(UnityEngine.Object);
            // The result is false for two nulls.
            var op_CharacterJoint_op_Inequality = first != second;
            
            // AOT types
            var virtualInvoker_Object_Object_Boolean_CharacterJoint_op_Inequality = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            // Operands are passed to the typed Invoke after the static target.
            virtualInvoker_Object_Object_Boolean_CharacterJoint_op_Inequality.Invoke(default(object), first, second);
            // Boxings
            virtualInvoker_Object_Object_Boolean_CharacterJoint_op_Inequality.Invoke(default(object));
        }
        
        /// <summary>
        /// The ConfigurableJoint conversion method uses the same unary shape and instantiation as
        /// the other Object-to-bool methods.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_ConfigurableJoint_op_Implicit()
        {
            UnityEngine.Object value = default(UnityEngine.Object);
            // For the null default, the cast returns false.
            var op_ConfigurableJoint_op_Implicit = (bool)value;
            
            // AOT types
            var virtualInvoker_Object_Boolean_ConfigurableJoint_op_Implicit = new StaticFunctionInvoker<UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            // This call uses the target-plus-operand form for the unary invoker.
            virtualInvoker_Object_Boolean_ConfigurableJoint_op_Implicit.Invoke(default(object), value);
            // Boxings
            virtualInvoker_Object_Boolean_ConfigurableJoint_op_Implicit.Invoke(default(object));
        }
        
        /// <summary>
        /// ConfigurableJoint equality with the shared two-operand signature.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_ConfigurableJoint_op_Equality()
        {
            UnityEngine.Object first = default(UnityEngine.Object);
            UnityEngine.Object second = default(UnityEngine.Object);
            // Traced with null defaults: true.
            var op_ConfigurableJoint_op_Equality = first == second;
            
            // AOT types
            var virtualInvoker_Object_Object_Boolean_ConfigurableJoint_op_Equality = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            // The null target is followed by first and second.
            virtualInvoker_Object_Object_Boolean_ConfigurableJoint_op_Equality.Invoke(default(object), first, second);
            // Boxings
            virtualInvoker_Object_Object_Boolean_ConfigurableJoint_op_Equality.Invoke(default(object));
        }
        
        /// <summary>
        /// ConfigurableJoint inequality closes the 3D joint group; the 2D types follow.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_ConfigurableJoint_op_Inequality()
        {
            UnityEngine.Object first = default(UnityEngine.Object);
            UnityEngine.Object second = default(UnityEngine.Object);
            // The result is false for the two null operands.
            var op_ConfigurableJoint_op_Inequality = first != second;
            
            // AOT types
            var virtualInvoker_Object_Object_Boolean_ConfigurableJoint_op_Inequality = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            // The typed Invoke matches the three generic arguments of the invoker.
            virtualInvoker_Object_Object_Boolean_ConfigurableJoint_op_Inequality.Invoke(default(object), first, second);
            // Boxings
            virtualInvoker_Object_Object_Boolean_ConfigurableJoint_op_Inequality.Invoke(default(object));
        }
        
        /// <summary>
        /// This is the only method here whose operand is the RaycastHit2D struct rather than
        /// UnityEngine.Object. Its invoker instantiation therefore differs from every other one in
        /// this class, and it has only a conversion method, with no equality pair.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_RaycastHit2D_op_Implicit()
        {
            // The local's type is RaycastHit2D, so the conversion applied next is the one that
            // struct declares for itself, not UnityEngine.Object's.
            UnityEngine.RaycastHit2D value = default(UnityEngine.RaycastHit2D);
            // The explicit cast binds to RaycastHit2D's own conversion to bool. Unity uses this
            // conversion to tell whether a 2D cast hit something.
            var op_RaycastHit2D_op_Implicit = (bool)value;
            
            // AOT types
            var virtualInvoker_RaycastHit2D_Boolean_RaycastHit2D_op_Implicit = new StaticFunctionInvoker<UnityEngine.RaycastHit2D, bool>(default(System.Reflection.MethodInfo));
            // The typed call passes the struct as the generic parameter type RaycastHit2D. The
            // call after it passes only the target, giving this value-type instantiation its
            // second Invoke overload as well.
            virtualInvoker_RaycastHit2D_Boolean_RaycastHit2D_op_Implicit.Invoke(default(object), value);
            // Boxings
            virtualInvoker_RaycastHit2D_Boolean_RaycastHit2D_op_Implicit.Invoke(default(object));
        }
        
        /// <summary>
        /// The Rigidbody2D conversion method returns to UnityEngine.Object as the operand type, so
        /// it binds the same conversion as the 3D methods.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Rigidbody2D_op_Implicit()
        {
            UnityEngine.Object value = default(UnityEngine.Object);
            // The null default converts to false.
            var op_Rigidbody2D_op_Implicit = (bool)value;
            
            // AOT types
            var virtualInvoker_Object_Boolean_Rigidbody2D_op_Implicit = new StaticFunctionInvoker<UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            // The typed Invoke takes the target and a single value.
            virtualInvoker_Object_Boolean_Rigidbody2D_op_Implicit.Invoke(default(object), value);
            // Boxings
            virtualInvoker_Object_Boolean_Rigidbody2D_op_Implicit.Invoke(default(object));
        }
        
        /// <summary>
        /// Rigidbody2D equality, using the two-operand UnityEngine.Object signature.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Rigidbody2D_op_Equality()
        {
            UnityEngine.Object first = default(UnityEngine.Object);
            UnityEngine.Object second = default(UnityEngine.Object);
            // Both operands are null, so the result is true.
            var op_Rigidbody2D_op_Equality = first == second;
            
            // AOT types
            var virtualInvoker_Object_Object_Boolean_Rigidbody2D_op_Equality = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            // The target argument is null for this static operator call.
            virtualInvoker_Object_Object_Boolean_Rigidbody2D_op_Equality.Invoke(default(object), first, second);
            // Boxings
            virtualInvoker_Object_Object_Boolean_Rigidbody2D_op_Equality.Invoke(default(object));
        }
        
        /// <summary>
        /// Rigidbody2D inequality completes the operator set for this type.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Rigidbody2D_op_Inequality()
        {
            UnityEngine.Object first = default(UnityEngine.Object);
            UnityEngine.Object second = default(UnityEngine.Object);
            // The result is false for two nulls.
            var op_Rigidbody2D_op_Inequality = first != second;
            
            // AOT types
            var virtualInvoker_Object_Object_Boolean_Rigidbody2D_op_Inequality = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            // Operands follow the target in declaration order.
            virtualInvoker_Object_Object_Boolean_Rigidbody2D_op_Inequality.Invoke(default(object), first, second);
            // Boxings
            virtualInvoker_Object_Object_Boolean_Rigidbody2D_op_Inequality.Invoke(default(object));
        }
        
        /// <summary>
        /// This conversion method is listed under Collider2D; its operand type is
        /// UnityEngine.Object.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Collider2D_op_Implicit()
        {
            UnityEngine.Object value = default(UnityEngine.Object);
            // The result is false for the null default.
            var op_Collider2D_op_Implicit = (bool)value;
            
            // AOT types
            var virtualInvoker_Object_Boolean_Collider2D_op_Implicit = new StaticFunctionInvoker<UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            // The unary invoker gets the target and one value.
            virtualInvoker_Object_Boolean_Collider2D_op_Implicit.Invoke(default(object), value);
            // Boxings
            virtualInvoker_Object_Boolean_Collider2D_op_Implicit.Invoke(default(object));
        }
        
        /// <summary>
        /// Collider2D equality, using the shared Object, Object, bool instantiation.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Collider2D_op_Equality()
        {
            UnityEngine.Object first = default(UnityEngine.Object);
            UnityEngine.Object second = default(UnityEngine.Object);
            // Traced with nulls: true.
            var op_Collider2D_op_Equality = first == second;
            
            // AOT types
            var virtualInvoker_Object_Object_Boolean_Collider2D_op_Equality = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            // A null target, then first and second.
            virtualInvoker_Object_Object_Boolean_Collider2D_op_Equality.Invoke(default(object), first, second);
            // Boxings
            virtualInvoker_Object_Object_Boolean_Collider2D_op_Equality.Invoke(default(object));
        }
        
        /// <summary>
        /// Collider2D inequality, in the same shape as the methods above.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Collider2D_op_Inequality()
        {
            UnityEngine.Object first = default(UnityEngine.Object);
            UnityEngine.Object second = default(UnityEngine.Object);
            // The result is false.
            var op_Collider2D_op_Inequality = first != second;
            
            // AOT types
            var virtualInvoker_Object_Object_Boolean_Collider2D_op_Inequality = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            // These three-argument typed calls all reference one instantiation, whatever type the
            // method names mention.
            virtualInvoker_Object_Object_Boolean_Collider2D_op_Inequality.Invoke(default(object), first, second);
            // Boxings
            virtualInvoker_Object_Object_Boolean_Collider2D_op_Inequality.Invoke(default(object));
        }
        
        /// <summary>
        /// The CustomCollider2D conversion method, in the unary Object-to-bool shape.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_CustomCollider2D_op_Implicit()
        {
            UnityEngine.Object value = default(UnityEngine.Object);
            // The null operand gives false.
            var op_CustomCollider2D_op_Implicit = (bool)value;
            
            // AOT types
            var virtualInvoker_Object_Boolean_CustomCollider2D_op_Implicit = new StaticFunctionInvoker<UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            // The target and the value are passed to the typed Invoke.
            virtualInvoker_Object_Boolean_CustomCollider2D_op_Implicit.Invoke(default(object), value);
            // Boxings
            virtualInvoker_Object_Boolean_CustomCollider2D_op_Implicit.Invoke(default(object));
        }
        
        /// <summary>
        /// CustomCollider2D equality.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_CustomCollider2D_op_Equality()
        {
            UnityEngine.Object first = default(UnityEngine.Object);
            UnityEngine.Object second = default(UnityEngine.Object);
            // The result is true for two nulls.
            var op_CustomCollider2D_op_Equality = first == second;
            
            // AOT types
            var virtualInvoker_Object_Object_Boolean_CustomCollider2D_op_Equality = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            // The null static target comes first.
            virtualInvoker_Object_Object_Boolean_CustomCollider2D_op_Equality.Invoke(default(object), first, second);
            // Boxings
            virtualInvoker_Object_Object_Boolean_CustomCollider2D_op_Equality.Invoke(default(object));
        }
        
        /// <summary>
        /// CustomCollider2D inequality.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_CustomCollider2D_op_Inequality()
        {
            UnityEngine.Object first = default(UnityEngine.Object);
            UnityEngine.Object second = default(UnityEngine.Object);
            // The result is false.
            var op_CustomCollider2D_op_Inequality = first != second;
            
            // AOT types
            var virtualInvoker_Object_Object_Boolean_CustomCollider2D_op_Inequality = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            // Both operands follow the target.
            virtualInvoker_Object_Object_Boolean_CustomCollider2D_op_Inequality.Invoke(default(object), first, second);
            // Boxings
            virtualInvoker_Object_Object_Boolean_CustomCollider2D_op_Inequality.Invoke(default(object));
        }
        
        /// <summary>
        /// The CircleCollider2D conversion method; its operand is typed UnityEngine.Object.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_CircleCollider2D_op_Implicit()
        {
            UnityEngine.Object value = default(UnityEngine.Object);
            // The result is false for null.
            var op_CircleCollider2D_op_Implicit = (bool)value;
            
            // AOT types
            var virtualInvoker_Object_Boolean_CircleCollider2D_op_Implicit = new StaticFunctionInvoker<UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            // The unary typed call.
            virtualInvoker_Object_Boolean_CircleCollider2D_op_Implicit.Invoke(default(object), value);
            // Boxings
            virtualInvoker_Object_Boolean_CircleCollider2D_op_Implicit.Invoke(default(object));
        }
        
        /// <summary>
        /// CircleCollider2D equality.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_CircleCollider2D_op_Equality()
        {
            UnityEngine.Object first = default(UnityEngine.Object);
            UnityEngine.Object second = default(UnityEngine.Object);
            // Traced: true.
            var op_CircleCollider2D_op_Equality = first == second;
            
            // AOT types
            var virtualInvoker_Object_Object_Boolean_CircleCollider2D_op_Equality = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            // The target is null, followed by the two operands.
            virtualInvoker_Object_Object_Boolean_CircleCollider2D_op_Equality.Invoke(default(object), first, second);
            // Boxings
            virtualInvoker_Object_Object_Boolean_CircleCollider2D_op_Equality.Invoke(default(object));
        }
        
        /// <summary>
        /// CircleCollider2D inequality.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_CircleCollider2D_op_Inequality()
        {
            UnityEngine.Object first = default(UnityEngine.Object);
            UnityEngine.Object second = default(UnityEngine.Object);
            // The result is false for the null defaults.
            var op_CircleCollider2D_op_Inequality = first != second;
            
            // AOT types
            var virtualInvoker_Object_Object_Boolean_CircleCollider2D_op_Inequality = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            // This is the same three-argument typed Invoke as the other equality and inequality
            // methods.
            virtualInvoker_Object_Object_Boolean_CircleCollider2D_op_Inequality.Invoke(default(object), first, second);
            // Boxings
            virtualInvoker_Object_Object_Boolean_CircleCollider2D_op_Inequality.Invoke(default(object));
        }
        
        /// <summary>
        /// The CapsuleCollider2D bool conversion method.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_CapsuleCollider2D_op_Implicit()
        {
            UnityEngine.Object value = default(UnityEngine.Object);
            // The null default converts to false.
            var op_CapsuleCollider2D_op_Implicit = (bool)value;
            
            // AOT types
            var virtualInvoker_Object_Boolean_CapsuleCollider2D_op_Implicit = new StaticFunctionInvoker<UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            // The target plus a single operand.
            virtualInvoker_Object_Boolean_CapsuleCollider2D_op_Implicit.Invoke(default(object), value);
            // Boxings
            virtualInvoker_Object_Boolean_CapsuleCollider2D_op_Implicit.Invoke(default(object));
        }
        
        /// <summary>
        /// CapsuleCollider2D equality.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_CapsuleCollider2D_op_Equality()
        {
            UnityEngine.Object first = default(UnityEngine.Object);
            UnityEngine.Object second = default(UnityEngine.Object);
            // Both null, so true.
            var op_CapsuleCollider2D_op_Equality = first == second;
            
            // AOT types
            var virtualInvoker_Object_Object_Boolean_CapsuleCollider2D_op_Equality = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            // The null target, then both operands.
            virtualInvoker_Object_Object_Boolean_CapsuleCollider2D_op_Equality.Invoke(default(object), first, second);
            // Boxings
            virtualInvoker_Object_Object_Boolean_CapsuleCollider2D_op_Equality.Invoke(default(object));
        }
        
        /// <summary>
        /// CapsuleCollider2D inequality.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_CapsuleCollider2D_op_Inequality()
        {
            UnityEngine.Object first = default(UnityEngine.Object);
            UnityEngine.Object second = default(UnityEngine.Object);
            // The result is false.
            var op_CapsuleCollider2D_op_Inequality = first != second;
            
            // AOT types
            var virtualInvoker_Object_Object_Boolean_CapsuleCollider2D_op_Inequality = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            // The operands follow the target.
            virtualInvoker_Object_Object_Boolean_CapsuleCollider2D_op_Inequality.Invoke(default(object), first, second);
            // Boxings
            virtualInvoker_Object_Object_Boolean_CapsuleCollider2D_op_Inequality.Invoke(default(object));
        }
        
        /// <summary>
        /// The EdgeCollider2D conversion method, with one UnityEngine.Object operand.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_EdgeCollider2D_op_Implicit()
        {
            UnityEngine.Object value = default(UnityEngine.Object);
            // The result is false for null.
            var op_EdgeCollider2D_op_Implicit = (bool)value;
            
            // AOT types
            var virtualInvoker_Object_Boolean_EdgeCollider2D_op_Implicit = new StaticFunctionInvoker<UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            // The unary typed Invoke call.
            virtualInvoker_Object_Boolean_EdgeCollider2D_op_Implicit.Invoke(default(object), value);
            // Boxings
            virtualInvoker_Object_Boolean_EdgeCollider2D_op_Implicit.Invoke(default(object));
        }
        
        /// <summary>
        /// EdgeCollider2D equality.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_EdgeCollider2D_op_Equality()
        {
            UnityEngine.Object first = default(UnityEngine.Object);
            UnityEngine.Object second = default(UnityEngine.Object);
            // The result is true for two nulls.
            var op_EdgeCollider2D_op_Equality = first == second;
            
            // AOT types
            var virtualInvoker_Object_Object_Boolean_EdgeCollider2D_op_Equality = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            // The null target comes first.
            virtualInvoker_Object_Object_Boolean_EdgeCollider2D_op_Equality.Invoke(default(object), first, second);
            // Boxings
            virtualInvoker_Object_Object_Boolean_EdgeCollider2D_op_Equality.Invoke(default(object));
        }
        
        /// <summary>
        /// EdgeCollider2D inequality.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_EdgeCollider2D_op_Inequality()
        {
            UnityEngine.Object first = default(UnityEngine.Object);
            UnityEngine.Object second = default(UnityEngine.Object);
            // The result is false.
            var op_EdgeCollider2D_op_Inequality = first != second;
            
            // AOT types
            var virtualInvoker_Object_Object_Boolean_EdgeCollider2D_op_Inequality = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            // The two operands come after the static target.
            virtualInvoker_Object_Object_Boolean_EdgeCollider2D_op_Inequality.Invoke(default(object), first, second);
            // Boxings
            virtualInvoker_Object_Object_Boolean_EdgeCollider2D_op_Inequality.Invoke(default(object));
        }
        
        /// <summary>
        /// The BoxCollider2D conversion method. Unlike the 3D BoxCollider, which has only the two
        /// comparison methods here, this type has a conversion method as well.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_BoxCollider2D_op_Implicit()
        {
            UnityEngine.Object value = default(UnityEngine.Object);
            // The null default gives false.
            var op_BoxCollider2D_op_Implicit = (bool)value;
            
            // AOT types
            var virtualInvoker_Object_Boolean_BoxCollider2D_op_Implicit = new StaticFunctionInvoker<UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            // The target and one value.
            virtualInvoker_Object_Boolean_BoxCollider2D_op_Implicit.Invoke(default(object), value);
            // Boxings
            virtualInvoker_Object_Boolean_BoxCollider2D_op_Implicit.Invoke(default(object));
        }
        
        /// <summary>
        /// BoxCollider2D equality.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_BoxCollider2D_op_Equality()
        {
            UnityEngine.Object first = default(UnityEngine.Object);
            UnityEngine.Object second = default(UnityEngine.Object);
            // The result is true.
            var op_BoxCollider2D_op_Equality = first == second;
            
            // AOT types
            var virtualInvoker_Object_Object_Boolean_BoxCollider2D_op_Equality = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            // The null target, then first and second.
            virtualInvoker_Object_Object_Boolean_BoxCollider2D_op_Equality.Invoke(default(object), first, second);
            // Boxings
            virtualInvoker_Object_Object_Boolean_BoxCollider2D_op_Equality.Invoke(default(object));
        }
        
        /// <summary>
        /// BoxCollider2D inequality.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_BoxCollider2D_op_Inequality()
        {
            UnityEngine.Object first = default(UnityEngine.Object);
            UnityEngine.Object second = default(UnityEngine.Object);
            // The result is false for the nulls.
            var op_BoxCollider2D_op_Inequality = first != second;
            
            // AOT types
            var virtualInvoker_Object_Object_Boolean_BoxCollider2D_op_Inequality = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            // The three-argument typed call.
            virtualInvoker_Object_Object_Boolean_BoxCollider2D_op_Inequality.Invoke(default(object), first, second);
            // Boxings
            virtualInvoker_Object_Object_Boolean_BoxCollider2D_op_Inequality.Invoke(default(object));
        }
        
        /// <summary>
        /// The PolygonCollider2D conversion method.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_PolygonCollider2D_op_Implicit()
        {
            UnityEngine.Object value = default(UnityEngine.Object);
            // The result is false for null.
            var op_PolygonCollider2D_op_Implicit = (bool)value;
            
            // AOT types
            var virtualInvoker_Object_Boolean_PolygonCollider2D_op_Implicit = new StaticFunctionInvoker<UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            // The unary typed Invoke.
            virtualInvoker_Object_Boolean_PolygonCollider2D_op_Implicit.Invoke(default(object), value);
            // Boxings
            virtualInvoker_Object_Boolean_PolygonCollider2D_op_Implicit.Invoke(default(object));
        }
        
        /// <summary>
        /// PolygonCollider2D equality.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_PolygonCollider2D_op_Equality()
        {
            UnityEngine.Object first = default(UnityEngine.Object);
            UnityEngine.Object second = default(UnityEngine.Object);
            // Traced: true.
            var op_PolygonCollider2D_op_Equality = first == second;
            
            // AOT types
            var virtualInvoker_Object_Object_Boolean_PolygonCollider2D_op_Equality = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            // The null target, then the operands.
            virtualInvoker_Object_Object_Boolean_PolygonCollider2D_op_Equality.Invoke(default(object), first, second);
            // Boxings
            virtualInvoker_Object_Object_Boolean_PolygonCollider2D_op_Equality.Invoke(default(object));
        }
        
        /// <summary>
        /// PolygonCollider2D inequality.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_PolygonCollider2D_op_Inequality()
        {
            UnityEngine.Object first = default(UnityEngine.Object);
            UnityEngine.Object second = default(UnityEngine.Object);
            // The result is false.
            var op_PolygonCollider2D_op_Inequality = first != second;
            
            // AOT types
            var virtualInvoker_Object_Object_Boolean_PolygonCollider2D_op_Inequality = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            // The operands follow the target.
            virtualInvoker_Object_Object_Boolean_PolygonCollider2D_op_Inequality.Invoke(default(object), first, second);
            // Boxings
            virtualInvoker_Object_Object_Boolean_PolygonCollider2D_op_Inequality.Invoke(default(object));
        }
        
        /// <summary>
        /// The CompositeCollider2D conversion method, with a UnityEngine.Object operand.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_CompositeCollider2D_op_Implicit()
        {
            UnityEngine.Object value = default(UnityEngine.Object);
            // The null default converts to false.
            var op_CompositeCollider2D_op_Implicit = (bool)value;
            
            // AOT types
            var virtualInvoker_Object_Boolean_CompositeCollider2D_op_Implicit = new StaticFunctionInvoker<UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            // The target and a single operand.
            virtualInvoker_Object_Boolean_CompositeCollider2D_op_Implicit.Invoke(default(object), value);
            // Boxings
            virtualInvoker_Object_Boolean_CompositeCollider2D_op_Implicit.Invoke(default(object));
        }
        
        /// <summary>
        /// CompositeCollider2D equality.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_CompositeCollider2D_op_Equality()
        {
            UnityEngine.Object first = default(UnityEngine.Object);
            UnityEngine.Object second = default(UnityEngine.Object);
            // Both null, so true.
            var op_CompositeCollider2D_op_Equality = first == second;
            
            // AOT types
            var virtualInvoker_Object_Object_Boolean_CompositeCollider2D_op_Equality = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            // The null static target comes first.
            virtualInvoker_Object_Object_Boolean_CompositeCollider2D_op_Equality.Invoke(default(object), first, second);
            // Boxings
            virtualInvoker_Object_Object_Boolean_CompositeCollider2D_op_Equality.Invoke(default(object));
        }
        
        /// <summary>
        /// CompositeCollider2D inequality.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_CompositeCollider2D_op_Inequality()
        {
            UnityEngine.Object first = default(UnityEngine.Object);
            UnityEngine.Object second = default(UnityEngine.Object);
            // The result is false.
            var op_CompositeCollider2D_op_Inequality = first != second;
            
            // AOT types
            var virtualInvoker_Object_Object_Boolean_CompositeCollider2D_op_Inequality = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            // Both operands are passed after the target.
            virtualInvoker_Object_Object_Boolean_CompositeCollider2D_op_Inequality.Invoke(default(object), first, second);
            // Boxings
            virtualInvoker_Object_Object_Boolean_CompositeCollider2D_op_Inequality.Invoke(default(object));
        }
        
        /// <summary>
        /// The Joint2D conversion method, the first of the 2D joint group.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Joint2D_op_Implicit()
        {
            UnityEngine.Object value = default(UnityEngine.Object);
            // The result is false for null.
            var op_Joint2D_op_Implicit = (bool)value;
            
            // AOT types
            var virtualInvoker_Object_Boolean_Joint2D_op_Implicit = new StaticFunctionInvoker<UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            // The unary typed Invoke.
            virtualInvoker_Object_Boolean_Joint2D_op_Implicit.Invoke(default(object), value);
            // Boxings
            virtualInvoker_Object_Boolean_Joint2D_op_Implicit.Invoke(default(object));
        }
        
        /// <summary>
        /// Joint2D equality.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Joint2D_op_Equality()
        {
            UnityEngine.Object first = default(UnityEngine.Object);
            UnityEngine.Object second = default(UnityEngine.Object);
            // The result is true for the two nulls.
            var op_Joint2D_op_Equality = first == second;
            
            // AOT types
            var virtualInvoker_Object_Object_Boolean_Joint2D_op_Equality = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            // The null target, then first and second.
            virtualInvoker_Object_Object_Boolean_Joint2D_op_Equality.Invoke(default(object), first, second);
            // Boxings
            virtualInvoker_Object_Object_Boolean_Joint2D_op_Equality.Invoke(default(object));
        }
        
        /// <summary>
        /// Joint2D inequality.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Joint2D_op_Inequality()
        {
            UnityEngine.Object first = default(UnityEngine.Object);
            UnityEngine.Object second = default(UnityEngine.Object);
            // The result is false.
            var op_Joint2D_op_Inequality = first != second;
            
            // AOT types
            var virtualInvoker_Object_Object_Boolean_Joint2D_op_Inequality = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            // The three-argument typed call.
            virtualInvoker_Object_Object_Boolean_Joint2D_op_Inequality.Invoke(default(object), first, second);
            // Boxings
            virtualInvoker_Object_Object_Boolean_Joint2D_op_Inequality.Invoke(default(object));
        }
        
        /// <summary>
        /// The AnchoredJoint2D conversion method is the last method in this class; only its
        /// conversion appears here, with no equality or inequality pair.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_AnchoredJoint2D_op_Implicit()
        {
            // A single null UnityEngine.Object operand.
            UnityEngine.Object value = default(UnityEngine.Object);
            // Converting null yields false.
            var op_AnchoredJoint2D_op_Implicit = (bool)value;
            
            // AOT types
            var virtualInvoker_Object_Boolean_AnchoredJoint2D_op_Implicit = new StaticFunctionInvoker<UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            // The target and one value, matching the unary Object-to-bool invoker.
            virtualInvoker_Object_Boolean_AnchoredJoint2D_op_Implicit.Invoke(default(object), value);
            // Boxings
            virtualInvoker_Object_Boolean_AnchoredJoint2D_op_Implicit.Invoke(default(object));
        }
    }
}
