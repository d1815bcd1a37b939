using UnityEngine;
using UnityEngine.Scripting;
using UnityEngine.Serialization;
using Unity.VisualScripting.FullSerializer;
using UnityEngine.InputSystem;
using UnityEngine.InputSystem.Controls;
using UnityEngine.InputSystem.LowLevel;
using UnityEngine.InputSystem.Layouts;
using UnityEngine.InputSystem.Utilities;
#if UNITY_EDITOR || ((UNITY_IOS || UNITY_TVOS) && (NET_4_0 || NET_STANDARD_2_0))
using System.Runtime.CompilerServices;
#endif
namespace Unity.VisualScripting.Generated.Aot
{
  [Preserve]
  public partial class AotStubs
  {
    [Preserve]
    public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_ProBuilder_Shapes_Cube_op_Implicit()
    {
      UnityEngine.Object value0 = default(UnityEngine.Object);
      var value1 = (bool)value0;
      var value2 = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
      value2.Invoke(null, value0);
      value2.Invoke(null);
    }
    [Preserve]
    public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_ProBuilder_Shapes_Cube_op_Equality()
    {
      UnityEngine.Object value0 = default(UnityEngine.Object);
      UnityEngine.Object value1 = default(UnityEngine.Object);
      var value2 = value0 == value1;
      var value3 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
      value3.Invoke(null, value0, value1);
      value3.Invoke(null);
    }
    [Preserve]
    public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_ProBuilder_Shapes_Cube_op_Inequality()
    {
      UnityEngine.Object value0 = default(UnityEngine.Object);
      UnityEngine.Object value1 = default(UnityEngine.Object);
      var value2 = value0 != value1;
      var value3 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
      value3.Invoke(null, value0, value1);
      value3.Invoke(null);
    }
    [Preserve]
    public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_ProBuilder_Shapes_Cylinder_op_Implicit()
    {
      UnityEngine.Object value0 = default(UnityEngine.Object);
      var value1 = (bool)value0;
      var value2 = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
      value2.Invoke(null, value0);
      value2.Invoke(null);
    }
    [Preserve]
    public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_ProBuilder_Shapes_Cylinder_op_Equality()
    {
      UnityEngine.Object value0 = default(UnityEngine.Object);
      UnityEngine.Object value1 = default(UnityEngine.Object);
      var value2 = value0 == value1;
      var value3 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
      value3.Invoke(null, value0, value1);
      value3.Invoke(null);
    }
    [Preserve]
    public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_ProBuilder_Shapes_Cylinder_op_Inequality()
    {
      UnityEngine.Object value0 = default(UnityEngine.Object);
      UnityEngine.Object value1 = default(UnityEngine.Object);
      var value2 = value0 != value1;
      var value3 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
      value3.Invoke(null, value0, value1);
      value3.Invoke(null);
    }
    [Preserve]
    public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_ProBuilder_Shapes_Door_op_Implicit()
    {
      UnityEngine.Object value0 = default(UnityEngine.Object);
      var value1 = (bool)value0;
      var value2 = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
      value2.Invoke(null, value0);
      value2.Invoke(null);
    }
    [Preserve]
    public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_ProBuilder_Shapes_Door_op_Equality()
    {
      UnityEngine.Object value0 = default(UnityEngine.Object);
      UnityEngine.Object value1 = default(UnityEngine.Object);
      var value2 = value0 == value1;
      var value3 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
      value3.Invoke(null, value0, value1);
      value3.Invoke(null);
    }
    [Preserve]
    public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_ProBuilder_Shapes_Door_op_Inequality()
    {
      UnityEngine.Object value0 = default(UnityEngine.Object);
      UnityEngine.Object value1 = default(UnityEngine.Object);
      var value2 = value0 != value1;
      var value3 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
      value3.Invoke(null, value0, value1);
      value3.Invoke(null);
    }
    [Preserve]
    public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_ProBuilder_Shapes_Pipe_op_Implicit()
    {
      UnityEngine.Object value0 = default(UnityEngine.Object);
      var value1 = (bool)value0;
      var value2 = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
      value2.Invoke(null, value0);
      value2.Invoke(null);
    }
    [Preserve]
    public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_ProBuilder_Shapes_Pipe_op_Equality()
    {
      UnityEngine.Object value0 = default(UnityEngine.Object);
      UnityEngine.Object value1 = default(UnityEngine.Object);
      var value2 = value0 == value1;
      var value3 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
      value3.Invoke(null, value0, value1);
      value3.Invoke(null);
    }
    [Preserve]
    public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_ProBuilder_Shapes_Pipe_op_Inequality()
    {
      UnityEngine.Object value0 = default(UnityEngine.Object);
      UnityEngine.Object value1 = default(UnityEngine.Object);
      var value2 = value0 != value1;
      var value3 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
      value3.Invoke(null, value0, value1);
      value3.Invoke(null);
    }
    [Preserve]
    public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_ProBuilder_Shapes_Plane_op_Implicit()
    {
      UnityEngine.Object value0 = default(UnityEngine.Object);
      var value1 = (bool)value0;
      var value2 = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
      value2.Invoke(null, value0);
      value2.Invoke(null);
    }
    [Preserve]
    public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_ProBuilder_Shapes_Plane_op_Equality()
    {
      UnityEngine.Object value0 = default(UnityEngine.Object);
      UnityEngine.Object value1 = default(UnityEngine.Object);
      var value2 = value0 == value1;
      var value3 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
      value3.Invoke(null, value0, value1);
      value3.Invoke(null);
    }
    [Preserve]
    public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_ProBuilder_Shapes_Plane_op_Inequality()
    {
      UnityEngine.Object value0 = default(UnityEngine.Object);
      UnityEngine.Object value1 = default(UnityEngine.Object);
      var value2 = value0 != value1;
      var value3 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
      value3.Invoke(null, value0, value1);
      value3.Invoke(null);
    }
    [Preserve]
    public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_ProBuilder_Shapes_Prism_op_Implicit()
    {
      UnityEngine.Object value0 = default(UnityEngine.Object);
      var value1 = (bool)value0;
      var value2 = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
      value2.Invoke(null, value0);
      value2.Invoke(null);
    }
    [Preserve]
    public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_ProBuilder_Shapes_Prism_op_Equality()
    {
      UnityEngine.Object value0 = default(UnityEngine.Object);
      UnityEngine.Object value1 = default(UnityEngine.Object);
      var value2 = value0 == value1;
      var value3 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
      value3.Invoke(null, value0, value1);
      value3.Invoke(null);
    }
    [Preserve]
    public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_ProBuilder_Shapes_Prism_op_Inequality()
    {
      UnityEngine.Object value0 = default(UnityEngine.Object);
      UnityEngine.Object value1 = default(UnityEngine.Object);
      var value2 = value0 != value1;
      var value3 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
      value3.Invoke(null, value0, value1);
      value3.Invoke(null);
    }
    [Preserve]
    public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_ProBuilder_Shapes_Sphere_op_Implicit()
    {
      UnityEngine.Object value0 = default(UnityEngine.Object);
      var value1 = (bool)value0;
      var value2 = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
      value2.Invoke(null, value0);
      value2.Invoke(null);
    }
    [Preserve]
    public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_ProBuilder_Shapes_Sphere_op_Equality()
    {
      UnityEngine.Object value0 = default(UnityEngine.Object);
      UnityEngine.Object value1 = default(UnityEngine.Object);
      var value2 = value0 == value1;
      var value3 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
      value3.Invoke(null, value0, value1);
      value3.Invoke(null);
    }
    [Preserve]
    public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_ProBuilder_Shapes_Sphere_op_Inequality()
    {
      UnityEngine.Object value0 = default(UnityEngine.Object);
      UnityEngine.Object value1 = default(UnityEngine.Object);
      var value2 = value0 != value1;
      var value3 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
      value3.Invoke(null, value0, value1);
      value3.Invoke(null);
    }
    [Preserve]
    public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_ProBuilder_Shapes_Sprite_op_Implicit()
    {
      UnityEngine.Object value0 = default(UnityEngine.Object);
      var value1 = (bool)value0;
      var value2 = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
      value2.Invoke(null, value0);
      value2.Invoke(null);
    }
    [Preserve]
    public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_ProBuilder_Shapes_Sprite_op_Equality()
    {
      UnityEngine.Object value0 = default(UnityEngine.Object);
      UnityEngine.Object value1 = default(UnityEngine.Object);
      var value2 = value0 == value1;
      var value3 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
      value3.Invoke(null, value0, value1);
      value3.Invoke(null);
    }
    [Preserve]
    public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_ProBuilder_Shapes_Sprite_op_Inequality()
    {
      UnityEngine.Object value0 = default(UnityEngine.Object);
      UnityEngine.Object value1 = default(UnityEngine.Object);
      var value2 = value0 != value1;
      var value3 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
      value3.Invoke(null, value0, value1);
      value3.Invoke(null);
    }
    [Preserve]
    public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_ProBuilder_Shapes_Stairs_op_Implicit()
    {
      UnityEngine.Object value0 = default(UnityEngine.Object);
      var value1 = (bool)value0;
      var value2 = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
      value2.Invoke(null, value0);
      value2.Invoke(null);
    }
    [Preserve]
    public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_ProBuilder_Shapes_Stairs_op_Equality()
    {
      UnityEngine.Object value0 = default(UnityEngine.Object);
      UnityEngine.Object value1 = default(UnityEngine.Object);
      var value2 = value0 == value1;
      var value3 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
      value3.Invoke(null, value0, value1);
      value3.Invoke(null);
    }
    [Preserve]
    public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_ProBuilder_Shapes_Stairs_op_Inequality()
    {
      UnityEngine.Object value0 = default(UnityEngine.Object);
      UnityEngine.Object value1 = default(UnityEngine.Object);
      var value2 = value0 != value1;
      var value3 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
      value3.Invoke(null, value0, value1);
      value3.Invoke(null);
    }
    [Preserve]
    public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_ProBuilder_Shapes_Torus_op_Implicit()
    {
      UnityEngine.Object value0 = default(UnityEngine.Object);
      var value1 = (bool)value0;
      var value2 = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
      value2.Invoke(null, value0);
      value2.Invoke(null);
    }
    [Preserve]
    public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_ProBuilder_Shapes_Torus_op_Equality()
    {
      UnityEngine.Object value0 = default(UnityEngine.Object);
      UnityEngine.Object value1 = default(UnityEngine.Object);
      var value2 = value0 == value1;
      var value3 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
      value3.Invoke(null, value0, value1);
      value3.Invoke(null);
    }
    [Preserve]
    public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_ProBuilder_Shapes_Torus_op_Inequality()
    {
      UnityEngine.Object value0 = default(UnityEngine.Object);
      UnityEngine.Object value1 = default(UnityEngine.Object);
      var value2 = value0 != value1;
      var value3 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
      value3.Invoke(null, value0, value1);
      value3.Invoke(null);
    }
    [Preserve]
    public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_ResourceManagement_Util_SerializedType_op_Implicit()
    {
      UnityEngine.Object value0 = default(UnityEngine.Object);
      var value1 = (bool)value0;
      var value2 = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
      value2.Invoke(null, value0);
      value2.Invoke(null);
    }
    [Preserve]
    public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_ResourceManagement_Util_SerializedType_op_Equality()
    {
      UnityEngine.Object value0 = default(UnityEngine.Object);
      UnityEngine.Object value1 = default(UnityEngine.Object);
      var value2 = value0 == value1;
      var value3 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
      value3.Invoke(null, value0, value1);
      value3.Invoke(null);
    }
    [Preserve]
    public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_ResourceManagement_Util_SerializedType_op_Inequality()
    {
      UnityEngine.Object value0 = default(UnityEngine.Object);
      UnityEngine.Object value1 = default(UnityEngine.Object);
      var value2 = value0 != value1;
      var value3 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
      value3.Invoke(null, value0, value1);
      value3.Invoke(null);
    }
    [Preserve]
    public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_TextCore_Glyph_op_Implicit()
    {
      UnityEngine.Object value0 = default(UnityEngine.Object);
      var value1 = (bool)value0;
      var value2 = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
      value2.Invoke(null, value0);
      value2.Invoke(null);
    }
    [Preserve]
    public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_TextCore_Glyph_op_Equality()
    {
      UnityEngine.Object value0 = default(UnityEngine.Object);
      UnityEngine.Object value1 = default(UnityEngine.Object);
      var value2 = value0 == value1;
      var value3 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
      value3.Invoke(null, value0, value1);
      value3.Invoke(null);
    }
    [Preserve]
    public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_TextCore_Glyph_op_Inequality()
    {
      UnityEngine.Object value0 = default(UnityEngine.Object);
      UnityEngine.Object value1 = default(UnityEngine.Object);
      var value2 = value0 != value1;
      var value3 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
      value3.Invoke(null, value0, value1);
      value3.Invoke(null);
    }
    [Preserve]
    public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_TextCore_GlyphMetrics_op_Implicit()
    {
      UnityEngine.Object value0 = default(UnityEngine.Object);
      var value1 = (bool)value0;
      var value2 = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
      value2.Invoke(null, value0);
      value2.Invoke(null);
    }
    [Preserve]
    public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_TextCore_GlyphMetrics_op_Equality()
    {
      UnityEngine.Object value0 = default(UnityEngine.Object);
      UnityEngine.Object value1 = default(UnityEngine.Object);
      var value2 = value0 == value1;
      var value3 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
      value3.Invoke(null, value0, value1);
      value3.Invoke(null);
    }
    [Preserve]
    public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_TextCore_GlyphMetrics_op_Inequality()
    {
      UnityEngine.Object value0 = default(UnityEngine.Object);
      UnityEngine.Object value1 = default(UnityEngine.Object);
      var value2 = value0 != value1;
      var value3 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
      value3.Invoke(null, value0, value1);
      value3.Invoke(null);
    }
    [Preserve]
    public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_TextCore_GlyphRect_op_Implicit()
    {
      UnityEngine.Object value0 = default(UnityEngine.Object);
      var value1 = (bool)value0;
      var value2 = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
      value2.Invoke(null, value0);
      value2.Invoke(null);
    }
    [Preserve]
    public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_TextCore_GlyphRect_op_Equality()
    {
      UnityEngine.Object value0 = default(UnityEngine.Object);
      UnityEngine.Object value1 = default(UnityEngine.Object);
      var value2 = value0 == value1;
      var value3 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
      value3.Invoke(null, value0, value1);
      value3.Invoke(null);
    }
    [Preserve]
    public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_TextCore_GlyphRect_op_Inequality()
    {
      UnityEngine.Object value0 = default(UnityEngine.Object);
      UnityEngine.Object value1 = default(UnityEngine.Object);
      var value2 = value0 != value1;
      var value3 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
      value3.Invoke(null, value0, value1);
      value3.Invoke(null);
    }
    [Preserve]
    public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_UI_AnimationTriggers_op_Implicit()
    {
      UnityEngine.Object value0 = default(UnityEngine.Object);
      var value1 = (bool)value0;
      var value2 = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
      value2.Invoke(null, value0);
      value2.Invoke(null);
    }
    [Preserve]
    public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_UI_AnimationTriggers_op_Equality()
    {
      UnityEngine.Object value0 = default(UnityEngine.Object);
      UnityEngine.Object value1 = default(UnityEngine.Object);
      var value2 = value0 == value1;
      var value3 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
      value3.Invoke(null, value0, value1);
      value3.Invoke(null);
    }
    [Preserve]
    public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_UI_AnimationTriggers_op_Inequality()
    {
      UnityEngine.Object value0 = default(UnityEngine.Object);
      UnityEngine.Object value1 = default(UnityEngine.Object);
      var value2 = value0 != value1;
      var value3 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
      value3.Invoke(null, value0, value1);
      value3.Invoke(null);
    }
    [Preserve]
    public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_UI_Button_ButtonClickedEvent_op_Implicit()
    {
      UnityEngine.Object value0 = default(UnityEngine.Object);
      var value1 = (bool)value0;
      var value2 = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
      value2.Invoke(null, value0);
      value2.Invoke(null);
    }
    [Preserve]
    public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_UI_Button_ButtonClickedEvent_op_Equality()
    {
      UnityEngine.Object value0 = default(UnityEngine.Object);
      UnityEngine.Object value1 = default(UnityEngine.Object);
      var value2 = value0 == value1;
      var value3 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
      value3.Invoke(null, value0, value1);
      value3.Invoke(null);
    }
    [Preserve]
    public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_UI_Button_ButtonClickedEvent_op_Inequality()
    {
      UnityEngine.Object value0 = default(UnityEngine.Object);
      UnityEngine.Object value1 = default(UnityEngine.Object);
      var value2 = value0 != value1;
      var value3 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
      value3.Invoke(null, value0, value1);
      value3.Invoke(null);
    }
    [Preserve]
    public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_UI_ColorBlock_op_Implicit()
    {
      UnityEngine.Object value0 = default(UnityEngine.Object);
      var value1 = (bool)value0;
      var value2 = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
      value2.Invoke(null, value0);
      value2.Invoke(null);
    }
  }
}
