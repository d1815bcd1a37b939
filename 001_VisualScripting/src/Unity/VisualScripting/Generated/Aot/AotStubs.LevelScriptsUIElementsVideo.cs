/*
 * Keeps the UnityEngine.Object comparison and truth-test operators reachable in ahead-of-time
 * builds for a set of UIElements assets, video, physics and scene script types. Each [Preserve]
 * method declares null locals of one type and calls that type's ==, != or implicit bool conversion
 * directly. It then builds a StaticFunctionInvoker closed over the operator's UnityEngine.Object
 * parameter types and bool result, and calls Invoke on it twice. The methods share no state and
 * need no call order. Their bodies reference code so that managed stripping and ahead-of-time
 * compilation keep the operators and generic instantiations they name.
 */
using Unity.VisualScripting.Generated.Aot;
using System;
using System.Reflection;
using UnityEngine.Scripting;
using UnityEngine;
using Unity.VisualScripting;
using UnityEngine.UIElements;
using UnityEngine.Video;

namespace Unity.VisualScripting.Generated.Aot {
	
	
	
	public partial class AotStubs {
		/// <summary>
		/// [Preserve] stops Unity's managed code stripping from removing this method, even though
		/// nothing shown here calls it. The operator and invoker references inside it stay
		/// reachable through it. Each stub name joins namespace, type and operator metadata name
		/// with underscores, so StyleSheet's op_Inequality becomes
		/// UnityEngine_UIElements_StyleSheet_op_Inequality.
		/// </summary>
		[Preserve]
		public static void UnityEngine_UIElements_StyleSheet_op_Inequality()
		{
			// Both operands are null through default, so nothing has to be constructed or loaded.
			// They only need the exact static type, so the compiler binds the operator as seen
			// from StyleSheet.
			StyleSheet arg0=default;
			StyleSheet arg1=default;
			
				// o holds the result because C# rejects a bare comparison as a statement:
				// arg0!=arg1; on its own does not compile. The value is never read afterwards.
				bool o;
				// Trace: arg0 and arg1 are both null, so UnityEngine.Object's != compares two null
				// references and o becomes false.
				o=arg0!=arg1;
				// The type arguments are UnityEngine.Object, UnityEngine.Object and System.Boolean
				// rather than StyleSheet, matching the parameter and return types of the operator
				// as declared on UnityEngine.Object. It is built from default(MethodInfo), a null
				// reference, so no real method is bound here.
				StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(default(MethodInfo));
				// Passes null first, where a static operator has no target, then the two operands.
				// This references the form of Invoke that takes the full argument list for this
				// closed invoker type.
				invoker.Invoke(null,arg0,arg1);
				// This call passes only the first argument, so that shorter call shape is
				// referenced for the same closed invoker type as well.
				invoker.Invoke(null);
		}
		
		/// <summary>
		/// Covers the implicit conversion from ThemeStyleSheet to bool, the truth test used when an
		/// object appears directly in a condition such as if (sheet).
		/// </summary>
		[Preserve]
		public static void UnityEngine_UIElements_ThemeStyleSheet_op_Implicit()
		{
			ThemeStyleSheet arg0=default;
			
				bool o;
				// Assigning a ThemeStyleSheet to a bool invokes the implicit bool conversion,
				// which yields false for the null arg0. A conversion alone is not a valid
				// statement either, so it is written as an assignment.
				o=arg0;
				// A conversion has one parameter, so the invoker is closed over UnityEngine.Object
				// and System.Boolean only. Every _op_Implicit stub in this class uses this same
				// pair.
				StaticFunctionInvoker<UnityEngine.Object, System.Boolean> invoker = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(default(MethodInfo));
				invoker.Invoke(null,arg0);
				invoker.Invoke(null);
		}
		
		/// <summary>
		/// The ThemeStyleSheet stubs repeat the StyleSheet pattern. Every Equality and Inequality
		/// stub in this class closes the invoker over the same three types, so all of them
		/// reference one shared generic instantiation and differ only in the direct operator call.
		/// </summary>
		[Preserve]
		public static void UnityEngine_UIElements_ThemeStyleSheet_op_Equality()
		{
			ThemeStyleSheet arg0=default;
			ThemeStyleSheet arg1=default;
			
				bool o;
				// Trace: both operands are null, so UnityEngine.Object's == returns true and o is
				// true.
				o=arg0==arg1;
				StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(default(MethodInfo));
				invoker.Invoke(null,arg0,arg1);
				invoker.Invoke(null);
		}
		
		[Preserve]
		public static void UnityEngine_UIElements_ThemeStyleSheet_op_Inequality()
		{
			ThemeStyleSheet arg0=default;
			ThemeStyleSheet arg1=default;
			
				bool o;
				// Inequality is the negation of equality here, so with the same two nulls o is
				// false.
				o=arg0!=arg1;
				StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(default(MethodInfo));
				invoker.Invoke(null,arg0,arg1);
				invoker.Invoke(null);
		}
		
		/// <summary>
		/// PanelTextSettings gets the same three stubs as the types above: implicit bool, == and
		/// !=, each working on null defaults.
		/// </summary>
		[Preserve]
		public static void UnityEngine_UIElements_PanelTextSettings_op_Implicit()
		{
			PanelTextSettings arg0=default;
			
				bool o;
				// The direct conversion resolves through the static type PanelTextSettings. That
				// per-type binding is what each stub adds beyond the shared invoker instantiation.
				o=arg0;
				StaticFunctionInvoker<UnityEngine.Object, System.Boolean> invoker = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(default(MethodInfo));
				invoker.Invoke(null,arg0);
				invoker.Invoke(null);
		}
		
		[Preserve]
		public static void UnityEngine_UIElements_PanelTextSettings_op_Equality()
		{
			PanelTextSettings arg0=default;
			PanelTextSettings arg1=default;
			
				bool o;
				o=arg0==arg1;
				StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(default(MethodInfo));
				invoker.Invoke(null,arg0,arg1);
				invoker.Invoke(null);
		}
		
		[Preserve]
		public static void UnityEngine_UIElements_PanelTextSettings_op_Inequality()
		{
			PanelTextSettings arg0=default;
			PanelTextSettings arg1=default;
			
				bool o;
				o=arg0!=arg1;
				StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(default(MethodInfo));
				invoker.Invoke(null,arg0,arg1);
				invoker.Invoke(null);
		}
		
		/// <summary>
		/// VisualTreeAsset follows the same three-stub layout. Its Implicit, Equality and
		/// Inequality methods sit next to each other, in that order, like the other types here.
		/// </summary>
		[Preserve]
		public static void UnityEngine_UIElements_VisualTreeAsset_op_Implicit()
		{
			VisualTreeAsset arg0=default;
			
				bool o;
				o=arg0;
				StaticFunctionInvoker<UnityEngine.Object, System.Boolean> invoker = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(default(MethodInfo));
				invoker.Invoke(null,arg0);
				invoker.Invoke(null);
		}
		
		[Preserve]
		public static void UnityEngine_UIElements_VisualTreeAsset_op_Equality()
		{
			VisualTreeAsset arg0=default;
			VisualTreeAsset arg1=default;
			
				bool o;
				// With both arguments null this is true; comparing two different live assets would
				// be false, but no instance is ever created in these stubs.
				o=arg0==arg1;
				StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(default(MethodInfo));
				invoker.Invoke(null,arg0,arg1);
				invoker.Invoke(null);
		}
		
		[Preserve]
		public static void UnityEngine_UIElements_VisualTreeAsset_op_Inequality()
		{
			VisualTreeAsset arg0=default;
			VisualTreeAsset arg1=default;
			
				bool o;
				o=arg0!=arg1;
				StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(default(MethodInfo));
				invoker.Invoke(null,arg0,arg1);
				invoker.Invoke(null);
		}
		
		/// <summary>
		/// VectorImage's stubs keep the UnityEngine_UIElements prefix in their names because the
		/// prefix comes from the type's namespace.
		/// </summary>
		[Preserve]
		public static void UnityEngine_UIElements_VectorImage_op_Implicit()
		{
			VectorImage arg0=default;
			
				bool o;
				o=arg0;
				StaticFunctionInvoker<UnityEngine.Object, System.Boolean> invoker = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(default(MethodInfo));
				invoker.Invoke(null,arg0);
				invoker.Invoke(null);
		}
		
		[Preserve]
		public static void UnityEngine_UIElements_VectorImage_op_Equality()
		{
			VectorImage arg0=default;
			VectorImage arg1=default;
			
				bool o;
				o=arg0==arg1;
				StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(default(MethodInfo));
				invoker.Invoke(null,arg0,arg1);
				invoker.Invoke(null);
		}
		
		[Preserve]
		public static void UnityEngine_UIElements_VectorImage_op_Inequality()
		{
			VectorImage arg0=default;
			VectorImage arg1=default;
			
				bool o;
				// o is false for two nulls, the mirror of the Equality stub just above.
				o=arg0!=arg1;
				StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(default(MethodInfo));
				invoker.Invoke(null,arg0,arg1);
				invoker.Invoke(null);
		}
		
		/// <summary>
		/// WheelCollider is a component rather than an asset, yet its stubs are identical in shape.
		/// Its operators come from UnityEngine.Object through the Component hierarchy, so the
		/// invoker arguments stay UnityEngine.Object.
		/// </summary>
		[Preserve]
		public static void UnityEngine_WheelCollider_op_Implicit()
		{
			WheelCollider arg0=default;
			
				bool o;
				// The truth test gives false for the null arg0. A WheelCollider that had been
				// destroyed would also test false through this conversion.
				o=arg0;
				StaticFunctionInvoker<UnityEngine.Object, System.Boolean> invoker = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(default(MethodInfo));
				invoker.Invoke(null,arg0);
				invoker.Invoke(null);
		}
		
		[Preserve]
		public static void UnityEngine_WheelCollider_op_Equality()
		{
			WheelCollider arg0=default;
			WheelCollider arg1=default;
			
				bool o;
				o=arg0==arg1;
				StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(default(MethodInfo));
				invoker.Invoke(null,arg0,arg1);
				invoker.Invoke(null);
		}
		
		[Preserve]
		public static void UnityEngine_WheelCollider_op_Inequality()
		{
			WheelCollider arg0=default;
			WheelCollider arg1=default;
			
				bool o;
				o=arg0!=arg1;
				StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(default(MethodInfo));
				invoker.Invoke(null,arg0,arg1);
				invoker.Invoke(null);
		}
		
		/// <summary>
		/// VideoClip lives in UnityEngine.Video, which is why its stub names start with
		/// UnityEngine_Video rather than UnityEngine_UIElements.
		/// </summary>
		[Preserve]
		public static void UnityEngine_Video_VideoClip_op_Implicit()
		{
			VideoClip arg0=default;
			
				bool o;
				o=arg0;
				StaticFunctionInvoker<UnityEngine.Object, System.Boolean> invoker = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(default(MethodInfo));
				invoker.Invoke(null,arg0);
				invoker.Invoke(null);
		}
		
		[Preserve]
		public static void UnityEngine_Video_VideoClip_op_Equality()
		{
			VideoClip arg0=default;
			VideoClip arg1=default;
			
				bool o;
				// Two null VideoClip references compare equal, so o is true.
				o=arg0==arg1;
				StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(default(MethodInfo));
				invoker.Invoke(null,arg0,arg1);
				invoker.Invoke(null);
		}
		
		[Preserve]
		public static void UnityEngine_Video_VideoClip_op_Inequality()
		{
			VideoClip arg0=default;
			VideoClip arg1=default;
			
				bool o;
				o=arg0!=arg1;
				StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(default(MethodInfo));
				invoker.Invoke(null,arg0,arg1);
				invoker.Invoke(null);
		}
		
		/// <summary>
		/// VideoPlayer gets the same three stubs. The invoker still takes UnityEngine.Object
		/// operands, so the arguments are passed as that base type.
		/// </summary>
		[Preserve]
		public static void UnityEngine_Video_VideoPlayer_op_Implicit()
		{
			VideoPlayer arg0=default;
			
				bool o;
				o=arg0;
				StaticFunctionInvoker<UnityEngine.Object, System.Boolean> invoker = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(default(MethodInfo));
				invoker.Invoke(null,arg0);
				invoker.Invoke(null);
		}
		
		[Preserve]
		public static void UnityEngine_Video_VideoPlayer_op_Equality()
		{
			VideoPlayer arg0=default;
			VideoPlayer arg1=default;
			
				bool o;
				// Trace: null == null under UnityEngine.Object's operator gives true.
				o=arg0==arg1;
				StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(default(MethodInfo));
				invoker.Invoke(null,arg0,arg1);
				invoker.Invoke(null);
		}
		
		[Preserve]
		public static void UnityEngine_Video_VideoPlayer_op_Inequality()
		{
			VideoPlayer arg0=default;
			VideoPlayer arg1=default;
			
				bool o;
				o=arg0!=arg1;
				StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(default(MethodInfo));
				invoker.Invoke(null,arg0,arg1);
				invoker.Invoke(null);
		}
		
		/// <summary>
		/// WindZone is the last UnityEngine type in this class; the stubs after it use names with
		/// no namespace prefix.
		/// </summary>
		[Preserve]
		public static void UnityEngine_WindZone_op_Implicit()
		{
			WindZone arg0=default;
			
				bool o;
				// The null WindZone converts to false.
				o=arg0;
				StaticFunctionInvoker<UnityEngine.Object, System.Boolean> invoker = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(default(MethodInfo));
				invoker.Invoke(null,arg0);
				invoker.Invoke(null);
		}
		
		[Preserve]
		public static void UnityEngine_WindZone_op_Equality()
		{
			WindZone arg0=default;
			WindZone arg1=default;
			
				bool o;
				o=arg0==arg1;
				StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(default(MethodInfo));
				invoker.Invoke(null,arg0,arg1);
				invoker.Invoke(null);
		}
		
		[Preserve]
		public static void UnityEngine_WindZone_op_Inequality()
		{
			WindZone arg0=default;
			WindZone arg1=default;
			
				bool o;
				o=arg0!=arg1;
				StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(default(MethodInfo));
				invoker.Invoke(null,arg0,arg1);
				invoker.Invoke(null);
		}
		
		/// <summary>
		/// Passing arg0 to Invoke's UnityEngine.Object parameter compiles only if AnimationOffset
		/// converts to UnityEngine.Object. So this stub pattern only fits types in that hierarchy,
		/// which includes every type stubbed in this class.
		/// </summary>
		[Preserve]
		public static void AnimationOffset_op_Implicit()
		{
			AnimationOffset arg0=default;
			
				bool o;
				// Unless AnimationOffset declares a conversion of its own, this binds to
				// UnityEngine.Object's implicit bool, which is false for the null arg0.
				o=arg0;
				StaticFunctionInvoker<UnityEngine.Object, System.Boolean> invoker = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(default(MethodInfo));
				invoker.Invoke(null,arg0);
				invoker.Invoke(null);
		}
		
		[Preserve]
		public static void AnimationOffset_op_Equality()
		{
			AnimationOffset arg0=default;
			AnimationOffset arg1=default;
			
				bool o;
				// Unless AnimationOffset defines its own ==, this resolves to UnityEngine.Object's
				// operator, giving true for two nulls.
				o=arg0==arg1;
				StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(default(MethodInfo));
				invoker.Invoke(null,arg0,arg1);
				invoker.Invoke(null);
		}
		
		[Preserve]
		public static void AnimationOffset_op_Inequality()
		{
			AnimationOffset arg0=default;
			AnimationOffset arg1=default;
			
				bool o;
				o=arg0!=arg1;
				StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(default(MethodInfo));
				invoker.Invoke(null,arg0,arg1);
				invoker.Invoke(null);
		}
		
		/// <summary>
		/// The stub name keeps the type name exactly as written, including its lower case, because
		/// it is formed from the type name itself.
		/// </summary>
		[Preserve]
		public static void doorswitch_op_Implicit()
		{
			doorswitch arg0=default;
			
				bool o;
				o=arg0;
				StaticFunctionInvoker<UnityEngine.Object, System.Boolean> invoker = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(default(MethodInfo));
				invoker.Invoke(null,arg0);
				invoker.Invoke(null);
		}
		
		[Preserve]
		public static void doorswitch_op_Equality()
		{
			doorswitch arg0=default;
			doorswitch arg1=default;
			
				bool o;
				// Both doorswitch references are null, so o is true.
				o=arg0==arg1;
				StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(default(MethodInfo));
				invoker.Invoke(null,arg0,arg1);
				invoker.Invoke(null);
		}
		
		[Preserve]
		public static void doorswitch_op_Inequality()
		{
			doorswitch arg0=default;
			doorswitch arg1=default;
			
				bool o;
				o=arg0!=arg1;
				StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(default(MethodInfo));
				invoker.Invoke(null,arg0,arg1);
				invoker.Invoke(null);
		}
		
		/// <summary>
		/// ElevatorDrop's three stubs follow the same order: Implicit, Equality, Inequality.
		/// </summary>
		[Preserve]
		public static void ElevatorDrop_op_Implicit()
		{
			ElevatorDrop arg0=default;
			
				bool o;
				o=arg0;
				StaticFunctionInvoker<UnityEngine.Object, System.Boolean> invoker = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(default(MethodInfo));
				invoker.Invoke(null,arg0);
				invoker.Invoke(null);
		}
		
		[Preserve]
		public static void ElevatorDrop_op_Equality()
		{
			ElevatorDrop arg0=default;
			ElevatorDrop arg1=default;
			
				bool o;
				o=arg0==arg1;
				StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(default(MethodInfo));
				invoker.Invoke(null,arg0,arg1);
				invoker.Invoke(null);
		}
		
		[Preserve]
		public static void ElevatorDrop_op_Inequality()
		{
			ElevatorDrop arg0=default;
			ElevatorDrop arg1=default;
			
				bool o;
				// With two null operands o is false.
				o=arg0!=arg1;
				StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(default(MethodInfo));
				invoker.Invoke(null,arg0,arg1);
				invoker.Invoke(null);
		}
		
		/// <summary>
		/// FreeCam and the following FreeCamera are separate types. Each gets its own trio, and
		/// their distinct names keep the stub methods from colliding.
		/// </summary>
		[Preserve]
		public static void FreeCam_op_Implicit()
		{
			FreeCam arg0=default;
			
				bool o;
				o=arg0;
				StaticFunctionInvoker<UnityEngine.Object, System.Boolean> invoker = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(default(MethodInfo));
				invoker.Invoke(null,arg0);
				invoker.Invoke(null);
		}
		
		[Preserve]
		public static void FreeCam_op_Equality()
		{
			FreeCam arg0=default;
			FreeCam arg1=default;
			
				bool o;
				o=arg0==arg1;
				StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(default(MethodInfo));
				invoker.Invoke(null,arg0,arg1);
				invoker.Invoke(null);
		}
		
		[Preserve]
		public static void FreeCam_op_Inequality()
		{
			FreeCam arg0=default;
			FreeCam arg1=default;
			
				bool o;
				o=arg0!=arg1;
				StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(default(MethodInfo));
				invoker.Invoke(null,arg0,arg1);
				invoker.Invoke(null);
		}
		
		/// <summary>
		/// FreeCamera's stubs mirror FreeCam's. Only the static type of arg0 and arg1 differs, and
		/// with it the operator the direct call binds to.
		/// </summary>
		[Preserve]
		public static void FreeCamera_op_Implicit()
		{
			FreeCamera arg0=default;
			
				bool o;
				o=arg0;
				StaticFunctionInvoker<UnityEngine.Object, System.Boolean> invoker = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(default(MethodInfo));
				invoker.Invoke(null,arg0);
				invoker.Invoke(null);
		}
		
		[Preserve]
		public static void FreeCamera_op_Equality()
		{
			FreeCamera arg0=default;
			FreeCamera arg1=default;
			
				bool o;
				o=arg0==arg1;
				StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(default(MethodInfo));
				invoker.Invoke(null,arg0,arg1);
				invoker.Invoke(null);
		}
		
		[Preserve]
		public static void FreeCamera_op_Inequality()
		{
			FreeCamera arg0=default;
			FreeCamera arg1=default;
			
				bool o;
				o=arg0!=arg1;
				StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(default(MethodInfo));
				invoker.Invoke(null,arg0,arg1);
				invoker.Invoke(null);
		}
		
		/// <summary>
		/// SuperCamera follows the same pattern of null defaults, a direct operator call and a
		/// shared invoker instantiation.
		/// </summary>
		[Preserve]
		public static void SuperCamera_op_Implicit()
		{
			SuperCamera arg0=default;
			
				bool o;
				o=arg0;
				StaticFunctionInvoker<UnityEngine.Object, System.Boolean> invoker = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(default(MethodInfo));
				invoker.Invoke(null,arg0);
				invoker.Invoke(null);
		}
		
		[Preserve]
		public static void SuperCamera_op_Equality()
		{
			SuperCamera arg0=default;
			SuperCamera arg1=default;
			
				bool o;
				o=arg0==arg1;
				StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(default(MethodInfo));
				invoker.Invoke(null,arg0,arg1);
				invoker.Invoke(null);
		}
		
		[Preserve]
		public static void SuperCamera_op_Inequality()
		{
			SuperCamera arg0=default;
			SuperCamera arg1=default;
			
				bool o;
				o=arg0!=arg1;
				StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(default(MethodInfo));
				invoker.Invoke(null,arg0,arg1);
				invoker.Invoke(null);
		}
		
		/// <summary>
		/// The underscore in UIButton_ShowNext belongs to the type name. So the stub name
		/// UIButton_ShowNext_op_Implicit cannot be split on underscores to recover the type and
		/// operator reliably.
		/// </summary>
		[Preserve]
		public static void UIButton_ShowNext_op_Implicit()
		{
			UIButton_ShowNext arg0=default;
			
				bool o;
				o=arg0;
				StaticFunctionInvoker<UnityEngine.Object, System.Boolean> invoker = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(default(MethodInfo));
				invoker.Invoke(null,arg0);
				invoker.Invoke(null);
		}
		
		[Preserve]
		public static void UIButton_ShowNext_op_Equality()
		{
			UIButton_ShowNext arg0=default;
			UIButton_ShowNext arg1=default;
			
				bool o;
				// Trace: two null UIButton_ShowNext references compare equal, so o is true.
				o=arg0==arg1;
				StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(default(MethodInfo));
				invoker.Invoke(null,arg0,arg1);
				invoker.Invoke(null);
		}
		
		[Preserve]
		public static void UIButton_ShowNext_op_Inequality()
		{
			UIButton_ShowNext arg0=default;
			UIButton_ShowNext arg1=default;
			
				bool o;
				o=arg0!=arg1;
				StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(default(MethodInfo));
				invoker.Invoke(null,arg0,arg1);
				invoker.Invoke(null);
		}
		
		/// <summary>
		/// FoamObjectMovement, FoamSpeedChange and HorizontalFoam each get the standard three stubs
		/// in turn.
		/// </summary>
		[Preserve]
		public static void FoamObjectMovement_op_Implicit()
		{
			FoamObjectMovement arg0=default;
			
				bool o;
				o=arg0;
				StaticFunctionInvoker<UnityEngine.Object, System.Boolean> invoker = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(default(MethodInfo));
				invoker.Invoke(null,arg0);
				invoker.Invoke(null);
		}
		
		[Preserve]
		public static void FoamObjectMovement_op_Equality()
		{
			FoamObjectMovement arg0=default;
			FoamObjectMovement arg1=default;
			
				bool o;
				o=arg0==arg1;
				StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(default(MethodInfo));
				invoker.Invoke(null,arg0,arg1);
				invoker.Invoke(null);
		}
		
		[Preserve]
		public static void FoamObjectMovement_op_Inequality()
		{
			FoamObjectMovement arg0=default;
			FoamObjectMovement arg1=default;
			
				bool o;
				// Inequality of two nulls gives false.
				o=arg0!=arg1;
				StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(default(MethodInfo));
				invoker.Invoke(null,arg0,arg1);
				invoker.Invoke(null);
		}
		
		/// <summary>
		/// FoamSpeedChange's stubs reuse the same two closed invoker types as every other stub, so
		/// they add no new generic instantiation.
		/// </summary>
		[Preserve]
		public static void FoamSpeedChange_op_Implicit()
		{
			FoamSpeedChange arg0=default;
			
				bool o;
				o=arg0;
				StaticFunctionInvoker<UnityEngine.Object, System.Boolean> invoker = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(default(MethodInfo));
				invoker.Invoke(null,arg0);
				invoker.Invoke(null);
		}
		
		[Preserve]
		public static void FoamSpeedChange_op_Equality()
		{
			FoamSpeedChange arg0=default;
			FoamSpeedChange arg1=default;
			
				bool o;
				o=arg0==arg1;
				StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(default(MethodInfo));
				invoker.Invoke(null,arg0,arg1);
				invoker.Invoke(null);
		}
		
		[Preserve]
		public static void FoamSpeedChange_op_Inequality()
		{
			FoamSpeedChange arg0=default;
			FoamSpeedChange arg1=default;
			
				bool o;
				o=arg0!=arg1;
				StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(default(MethodInfo));
				invoker.Invoke(null,arg0,arg1);
				invoker.Invoke(null);
		}
		
		/// <summary>
		/// HorizontalFoam follows the same three-stub layout.
		/// </summary>
		[Preserve]
		public static void HorizontalFoam_op_Implicit()
		{
			HorizontalFoam arg0=default;
			
				bool o;
				o=arg0;
				StaticFunctionInvoker<UnityEngine.Object, System.Boolean> invoker = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(default(MethodInfo));
				invoker.Invoke(null,arg0);
				invoker.Invoke(null);
		}
		
		[Preserve]
		public static void HorizontalFoam_op_Equality()
		{
			HorizontalFoam arg0=default;
			HorizontalFoam arg1=default;
			
				bool o;
				o=arg0==arg1;
				StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(default(MethodInfo));
				invoker.Invoke(null,arg0,arg1);
				invoker.Invoke(null);
		}
		
		[Preserve]
		public static void HorizontalFoam_op_Inequality()
		{
			HorizontalFoam arg0=default;
			HorizontalFoam arg1=default;
			
				bool o;
				// Both operands are null, so o is false.
				o=arg0!=arg1;
				StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(default(MethodInfo));
				invoker.Invoke(null,arg0,arg1);
				invoker.Invoke(null);
		}
		
		/// <summary>
		/// LocalVolumetricCloud gets the same trio. As with the other types, its operands are never
		/// constructed.
		/// </summary>
		[Preserve]
		public static void LocalVolumetricCloud_op_Implicit()
		{
			LocalVolumetricCloud arg0=default;
			
				bool o;
				o=arg0;
				StaticFunctionInvoker<UnityEngine.Object, System.Boolean> invoker = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(default(MethodInfo));
				invoker.Invoke(null,arg0);
				invoker.Invoke(null);
		}
		
		[Preserve]
		public static void LocalVolumetricCloud_op_Equality()
		{
			LocalVolumetricCloud arg0=default;
			LocalVolumetricCloud arg1=default;
			
				bool o;
				// Trace: null == null yields true.
				o=arg0==arg1;
				StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(default(MethodInfo));
				invoker.Invoke(null,arg0,arg1);
				invoker.Invoke(null);
		}
		
		[Preserve]
		public static void LocalVolumetricCloud_op_Inequality()
		{
			LocalVolumetricCloud arg0=default;
			LocalVolumetricCloud arg1=default;
			
				bool o;
				o=arg0!=arg1;
				StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(default(MethodInfo));
				invoker.Invoke(null,arg0,arg1);
				invoker.Invoke(null);
		}
		
		/// <summary>
		/// match_position gets the implicit bool stub, the last member of the class. With arg0
		/// null, the conversion yields false, and the invoker is closed over UnityEngine.Object and
		/// System.Boolean as in every other Implicit stub.
		/// </summary>
		[Preserve]
		public static void match_position_op_Implicit()
		{
			match_position arg0=default;
			
				bool o;
				o=arg0;
				StaticFunctionInvoker<UnityEngine.Object, System.Boolean> invoker = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(default(MethodInfo));
				// The full-argument call passes null for the target and arg0 as the operand. The
				// next call references the shorter form, as in every stub above.
				invoker.Invoke(null,arg0);
				invoker.Invoke(null);
		}
		
	}
}
