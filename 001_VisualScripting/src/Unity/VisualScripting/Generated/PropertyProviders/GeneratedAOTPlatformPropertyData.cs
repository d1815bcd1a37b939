/*
 * Declares one empty subclass of SerializedPropertyProvider<T> for each listed type, and tags each
 * with SerializedPropertyProviderAttribute carrying that same type through typeof. The classes add
 * no members, so all behaviour comes from the generic base. Their job is to make each closed form
 * SerializedPropertyProvider<T> appear as a concrete class in compiled code, which ahead-of-time
 * compilation needs because it cannot create new generic instantiations at run time. The attribute
 * is readable by reflection and links each target type to its provider class. No class refers to
 * another or shares state, so block order has no effect and blocks can be added or removed one at
 * a time.
 */
namespace Unity.VisualScripting.Generated.PropertyProviders
{
  /// <summary>
  /// The global:: prefix makes the compiler look up SceneReference from the global namespace, so a
  /// type with the same simple name inside Unity.VisualScripting cannot be picked instead. The
  /// typeof argument and the generic argument must name the same type, or the attribute would point
  /// at one type while the base class is closed over another.
  /// </summary>
  [SerializedPropertyProviderAttribute(typeof(global::SceneReference))]
  public class PropertyProvider_SceneReference : SerializedPropertyProvider<global::SceneReference>
  {
  }
}

namespace Unity.VisualScripting.Generated.PropertyProviders
{
  /// <summary>
  /// Every block reopens the namespace with no using directives, so each type is written fully
  /// qualified to compile on its own.
  /// </summary>
  [SerializedPropertyProviderAttribute(typeof(UnityEngine.AddressableAssets.AssetLabelReference))]
  public class PropertyProvider_UnityEngine_AddressableAssets_AssetLabelReference : SerializedPropertyProvider<UnityEngine.AddressableAssets.AssetLabelReference>
  {
  }
}

namespace Unity.VisualScripting.Generated.PropertyProviders
{
  /// <summary>
  /// The AssetReference types that follow each get a block of their own.
  /// SerializedPropertyProvider&lt;AssetReference&gt; and, for example,
  /// SerializedPropertyProvider&lt;AssetReferenceSprite&gt; are distinct closed types, and one does
  /// not stand in for the other.
  /// </summary>
  [SerializedPropertyProviderAttribute(typeof(UnityEngine.AddressableAssets.AssetReference))]
  public class PropertyProvider_UnityEngine_AddressableAssets_AssetReference : SerializedPropertyProvider<UnityEngine.AddressableAssets.AssetReference>
  {
  }
}

namespace Unity.VisualScripting.Generated.PropertyProviders
{
  /// <summary>
  /// Same pattern for the atlased-sprite reference. The empty body means every member is inherited
  /// from the base.
  /// </summary>
  [SerializedPropertyProviderAttribute(typeof(UnityEngine.AddressableAssets.AssetReferenceAtlasedSprite))]
  public class PropertyProvider_UnityEngine_AddressableAssets_AssetReferenceAtlasedSprite : SerializedPropertyProvider<UnityEngine.AddressableAssets.AssetReferenceAtlasedSprite>
  {
  }
}

namespace Unity.VisualScripting.Generated.PropertyProviders
{
  /// <summary>
  /// The class name is the namespace path with dots replaced by underscores, which keeps it unique
  /// within this namespace.
  /// </summary>
  [SerializedPropertyProviderAttribute(typeof(UnityEngine.AddressableAssets.AssetReferenceGameObject))]
  public class PropertyProvider_UnityEngine_AddressableAssets_AssetReferenceGameObject : SerializedPropertyProvider<UnityEngine.AddressableAssets.AssetReferenceGameObject>
  {
  }
}

namespace Unity.VisualScripting.Generated.PropertyProviders
{
  /// <summary>
  /// Provider for the sprite reference. The attribute argument and the base type argument match.
  /// </summary>
  [SerializedPropertyProviderAttribute(typeof(UnityEngine.AddressableAssets.AssetReferenceSprite))]
  public class PropertyProvider_UnityEngine_AddressableAssets_AssetReferenceSprite : SerializedPropertyProvider<UnityEngine.AddressableAssets.AssetReferenceSprite>
  {
  }
}

namespace Unity.VisualScripting.Generated.PropertyProviders
{
  /// <summary>
  /// Texture and Texture2D are separate blocks below, because each generic argument is an exact
  /// type.
  /// </summary>
  [SerializedPropertyProviderAttribute(typeof(UnityEngine.AddressableAssets.AssetReferenceTexture))]
  public class PropertyProvider_UnityEngine_AddressableAssets_AssetReferenceTexture : SerializedPropertyProvider<UnityEngine.AddressableAssets.AssetReferenceTexture>
  {
  }
}

namespace Unity.VisualScripting.Generated.PropertyProviders
{
  /// <summary>
  /// Provider for the Texture2D reference. Any rename of the target type must be made in both
  /// places on this block.
  /// </summary>
  [SerializedPropertyProviderAttribute(typeof(UnityEngine.AddressableAssets.AssetReferenceTexture2D))]
  public class PropertyProvider_UnityEngine_AddressableAssets_AssetReferenceTexture2D : SerializedPropertyProvider<UnityEngine.AddressableAssets.AssetReferenceTexture2D>
  {
  }
}

namespace Unity.VisualScripting.Generated.PropertyProviders
{
  /// <summary>
  /// Provider for the Texture3D reference, following the same one-type-per-class rule.
  /// </summary>
  [SerializedPropertyProviderAttribute(typeof(UnityEngine.AddressableAssets.AssetReferenceTexture3D))]
  public class PropertyProvider_UnityEngine_AddressableAssets_AssetReferenceTexture3D : SerializedPropertyProvider<UnityEngine.AddressableAssets.AssetReferenceTexture3D>
  {
  }
}

namespace Unity.VisualScripting.Generated.PropertyProviders
{
  /// <summary>
  /// The type is two namespaces deep, and both levels appear in the class name.
  /// </summary>
  [SerializedPropertyProviderAttribute(typeof(UnityEngine.AddressableAssets.Initialization.CacheInitializationData))]
  public class PropertyProvider_UnityEngine_AddressableAssets_Initialization_CacheInitializationData : SerializedPropertyProvider<UnityEngine.AddressableAssets.Initialization.CacheInitializationData>
  {
  }
}

namespace Unity.VisualScripting.Generated.PropertyProviders
{
  /// <summary>
  /// TriggerEvent is nested in EventTrigger and is written Outer.Inner in C#. Reflection reports
  /// the name with a plus sign (EventTrigger+TriggerEvent), which matters whenever a type is
  /// matched by its string name.
  /// </summary>
  [SerializedPropertyProviderAttribute(typeof(UnityEngine.EventSystems.EventTrigger.TriggerEvent))]
  public class PropertyProvider_UnityEngine_EventSystems_EventTrigger_TriggerEvent : SerializedPropertyProvider<UnityEngine.EventSystems.EventTrigger.TriggerEvent>
  {
  }
}

namespace Unity.VisualScripting.Generated.PropertyProviders
{
  /// <summary>
  /// UnityEvent and UnityEventBase below are separate closed instantiations, each with its own
  /// provider.
  /// </summary>
  [SerializedPropertyProviderAttribute(typeof(UnityEngine.Events.UnityEvent))]
  public class PropertyProvider_UnityEngine_Events_UnityEvent : SerializedPropertyProvider<UnityEngine.Events.UnityEvent>
  {
  }
}

namespace Unity.VisualScripting.Generated.PropertyProviders
{
  /// <summary>
  /// The base event type gets its own entry. Listing it does not cover UnityEvent or the other
  /// event types in this file.
  /// </summary>
  [SerializedPropertyProviderAttribute(typeof(UnityEngine.Events.UnityEventBase))]
  public class PropertyProvider_UnityEngine_Events_UnityEventBase : SerializedPropertyProvider<UnityEngine.Events.UnityEventBase>
  {
  }
}

namespace Unity.VisualScripting.Generated.PropertyProviders
{
  /// <summary>
  /// Input System action. The class name carries the full namespace path.
  /// </summary>
  [SerializedPropertyProviderAttribute(typeof(UnityEngine.InputSystem.InputAction))]
  public class PropertyProvider_UnityEngine_InputSystem_InputAction : SerializedPropertyProvider<UnityEngine.InputSystem.InputAction>
  {
  }
}

namespace Unity.VisualScripting.Generated.PropertyProviders
{
  /// <summary>
  /// Provider for the action map. It is independent of the InputAction block above.
  /// </summary>
  [SerializedPropertyProviderAttribute(typeof(UnityEngine.InputSystem.InputActionMap))]
  public class PropertyProvider_UnityEngine_InputSystem_InputActionMap : SerializedPropertyProvider<UnityEngine.InputSystem.InputActionMap>
  {
  }
}

namespace Unity.VisualScripting.Generated.PropertyProviders
{
  /// <summary>
  /// Provider for the action property, following the same one-to-one pattern.
  /// </summary>
  [SerializedPropertyProviderAttribute(typeof(UnityEngine.InputSystem.InputActionProperty))]
  public class PropertyProvider_UnityEngine_InputSystem_InputActionProperty : SerializedPropertyProvider<UnityEngine.InputSystem.InputActionProperty>
  {
  }
}

namespace Unity.VisualScripting.Generated.PropertyProviders
{
  /// <summary>
  /// The event type is nested in PlayerInput. The outer type appears both in the typeof argument
  /// and in the class name.
  /// </summary>
  [SerializedPropertyProviderAttribute(typeof(UnityEngine.InputSystem.PlayerInput.ActionEvent))]
  public class PropertyProvider_UnityEngine_InputSystem_PlayerInput_ActionEvent : SerializedPropertyProvider<UnityEngine.InputSystem.PlayerInput.ActionEvent>
  {
  }
}

namespace Unity.VisualScripting.Generated.PropertyProviders
{
  /// <summary>
  /// Another PlayerInput nested event. Each nested event needs its own concrete provider.
  /// </summary>
  [SerializedPropertyProviderAttribute(typeof(UnityEngine.InputSystem.PlayerInput.ControlsChangedEvent))]
  public class PropertyProvider_UnityEngine_InputSystem_PlayerInput_ControlsChangedEvent : SerializedPropertyProvider<UnityEngine.InputSystem.PlayerInput.ControlsChangedEvent>
  {
  }
}

namespace Unity.VisualScripting.Generated.PropertyProviders
{
  /// <summary>
  /// Provider for the device-lost event nested in PlayerInput.
  /// </summary>
  [SerializedPropertyProviderAttribute(typeof(UnityEngine.InputSystem.PlayerInput.DeviceLostEvent))]
  public class PropertyProvider_UnityEngine_InputSystem_PlayerInput_DeviceLostEvent : SerializedPropertyProvider<UnityEngine.InputSystem.PlayerInput.DeviceLostEvent>
  {
  }
}

namespace Unity.VisualScripting.Generated.PropertyProviders
{
  /// <summary>
  /// Provider for the device-regained event nested in PlayerInput.
  /// </summary>
  [SerializedPropertyProviderAttribute(typeof(UnityEngine.InputSystem.PlayerInput.DeviceRegainedEvent))]
  public class PropertyProvider_UnityEngine_InputSystem_PlayerInput_DeviceRegainedEvent : SerializedPropertyProvider<UnityEngine.InputSystem.PlayerInput.DeviceRegainedEvent>
  {
  }
}

namespace Unity.VisualScripting.Generated.PropertyProviders
{
  /// <summary>
  /// The event type is nested in PlayerInputManager rather than PlayerInput, and the class name
  /// records that outer type.
  /// </summary>
  [SerializedPropertyProviderAttribute(typeof(UnityEngine.InputSystem.PlayerInputManager.PlayerJoinedEvent))]
  public class PropertyProvider_UnityEngine_InputSystem_PlayerInputManager_PlayerJoinedEvent : SerializedPropertyProvider<UnityEngine.InputSystem.PlayerInputManager.PlayerJoinedEvent>
  {
  }
}

namespace Unity.VisualScripting.Generated.PropertyProviders
{
  /// <summary>
  /// Provider for the player-left event, paired with the joined event above.
  /// </summary>
  [SerializedPropertyProviderAttribute(typeof(UnityEngine.InputSystem.PlayerInputManager.PlayerLeftEvent))]
  public class PropertyProvider_UnityEngine_InputSystem_PlayerInputManager_PlayerLeftEvent : SerializedPropertyProvider<UnityEngine.InputSystem.PlayerInputManager.PlayerLeftEvent>
  {
  }
}

namespace Unity.VisualScripting.Generated.PropertyProviders
{
  /// <summary>
  /// The Localization event types each get a separate closed base type.
  /// </summary>
  [SerializedPropertyProviderAttribute(typeof(UnityEngine.Localization.Events.UnityEventAudioClip))]
  public class PropertyProvider_UnityEngine_Localization_Events_UnityEventAudioClip : SerializedPropertyProvider<UnityEngine.Localization.Events.UnityEventAudioClip>
  {
  }
}

namespace Unity.VisualScripting.Generated.PropertyProviders
{
  /// <summary>
  /// Provider for the GameObject event variant.
  /// </summary>
  [SerializedPropertyProviderAttribute(typeof(UnityEngine.Localization.Events.UnityEventGameObject))]
  public class PropertyProvider_UnityEngine_Localization_Events_UnityEventGameObject : SerializedPropertyProvider<UnityEngine.Localization.Events.UnityEventGameObject>
  {
  }
}

namespace Unity.VisualScripting.Generated.PropertyProviders
{
  /// <summary>
  /// Provider for the Sprite event variant.
  /// </summary>
  [SerializedPropertyProviderAttribute(typeof(UnityEngine.Localization.Events.UnityEventSprite))]
  public class PropertyProvider_UnityEngine_Localization_Events_UnityEventSprite : SerializedPropertyProvider<UnityEngine.Localization.Events.UnityEventSprite>
  {
  }
}

namespace Unity.VisualScripting.Generated.PropertyProviders
{
  /// <summary>
  /// Provider for the string event variant.
  /// </summary>
  [SerializedPropertyProviderAttribute(typeof(UnityEngine.Localization.Events.UnityEventString))]
  public class PropertyProvider_UnityEngine_Localization_Events_UnityEventString : SerializedPropertyProvider<UnityEngine.Localization.Events.UnityEventString>
  {
  }
}

namespace Unity.VisualScripting.Generated.PropertyProviders
{
  /// <summary>
  /// Provider for the Texture event variant.
  /// </summary>
  [SerializedPropertyProviderAttribute(typeof(UnityEngine.Localization.Events.UnityEventTexture))]
  public class PropertyProvider_UnityEngine_Localization_Events_UnityEventTexture : SerializedPropertyProvider<UnityEngine.Localization.Events.UnityEventTexture>
  {
  }
}

namespace Unity.VisualScripting.Generated.PropertyProviders
{
  /// <summary>
  /// Provider for the locale identifier type in UnityEngine.Localization.
  /// </summary>
  [SerializedPropertyProviderAttribute(typeof(UnityEngine.Localization.LocaleIdentifier))]
  public class PropertyProvider_UnityEngine_Localization_LocaleIdentifier : SerializedPropertyProvider<UnityEngine.Localization.LocaleIdentifier>
  {
  }
}

namespace Unity.VisualScripting.Generated.PropertyProviders
{
  /// <summary>
  /// LocalizedAssetTable and LocalizedStringTable below are distinct types with distinct providers.
  /// </summary>
  [SerializedPropertyProviderAttribute(typeof(UnityEngine.Localization.LocalizedAssetTable))]
  public class PropertyProvider_UnityEngine_Localization_LocalizedAssetTable : SerializedPropertyProvider<UnityEngine.Localization.LocalizedAssetTable>
  {
  }
}

namespace Unity.VisualScripting.Generated.PropertyProviders
{
  /// <summary>
  /// Provider for LocalizedString. The typeof argument and the generic argument match.
  /// </summary>
  [SerializedPropertyProviderAttribute(typeof(UnityEngine.Localization.LocalizedString))]
  public class PropertyProvider_UnityEngine_Localization_LocalizedString : SerializedPropertyProvider<UnityEngine.Localization.LocalizedString>
  {
  }
}

namespace Unity.VisualScripting.Generated.PropertyProviders
{
  /// <summary>
  /// Provider for the string-table reference.
  /// </summary>
  [SerializedPropertyProviderAttribute(typeof(UnityEngine.Localization.LocalizedStringTable))]
  public class PropertyProvider_UnityEngine_Localization_LocalizedStringTable : SerializedPropertyProvider<UnityEngine.Localization.LocalizedStringTable>
  {
  }
}

namespace Unity.VisualScripting.Generated.PropertyProviders
{
  /// <summary>
  /// The type sits in the Metadata sub-namespace, which is reflected in the class name.
  /// </summary>
  [SerializedPropertyProviderAttribute(typeof(UnityEngine.Localization.Metadata.PlatformOverride))]
  public class PropertyProvider_UnityEngine_Localization_Metadata_PlatformOverride : SerializedPropertyProvider<UnityEngine.Localization.Metadata.PlatformOverride>
  {
  }
}

namespace Unity.VisualScripting.Generated.PropertyProviders
{
  /// <summary>
  /// The deepest namespace in this file. Every segment is kept in the class name so it stays
  /// unique.
  /// </summary>
  [SerializedPropertyProviderAttribute(typeof(UnityEngine.Localization.PropertyVariants.TrackedProperties.LocalizedStringProperty))]
  public class PropertyProvider_UnityEngine_Localization_PropertyVariants_TrackedProperties_LocalizedStringProperty : SerializedPropertyProvider<UnityEngine.Localization.PropertyVariants.TrackedProperties.LocalizedStringProperty>
  {
  }
}

namespace Unity.VisualScripting.Generated.PropertyProviders
{
  /// <summary>
  /// Provider for a Pseudo-localization type. Expander below is handled separately.
  /// </summary>
  [SerializedPropertyProviderAttribute(typeof(UnityEngine.Localization.Pseudo.CharacterSubstitutor))]
  public class PropertyProvider_UnityEngine_Localization_Pseudo_CharacterSubstitutor : SerializedPropertyProvider<UnityEngine.Localization.Pseudo.CharacterSubstitutor>
  {
  }
}

namespace Unity.VisualScripting.Generated.PropertyProviders
{
  /// <summary>
  /// Provider for Expander in the Pseudo namespace.
  /// </summary>
  [SerializedPropertyProviderAttribute(typeof(UnityEngine.Localization.Pseudo.Expander))]
  public class PropertyProvider_UnityEngine_Localization_Pseudo_Expander : SerializedPropertyProvider<UnityEngine.Localization.Pseudo.Expander>
  {
  }
}

namespace Unity.VisualScripting.Generated.PropertyProviders
{
  /// <summary>
  /// Provider for the Settings locales type.
  /// </summary>
  [SerializedPropertyProviderAttribute(typeof(UnityEngine.Localization.Settings.LocalesProvider))]
  public class PropertyProvider_UnityEngine_Localization_Settings_LocalesProvider : SerializedPropertyProvider<UnityEngine.Localization.Settings.LocalesProvider>
  {
  }
}

namespace Unity.VisualScripting.Generated.PropertyProviders
{
  /// <summary>
  /// Both the attribute and the base class name PersistentVariablesSource. That type, not the
  /// GlobalVariablesSource wording in the class name, is the one this block registers.
  /// </summary>
  [SerializedPropertyProviderAttribute(typeof(UnityEngine.Localization.SmartFormat.Extensions.PersistentVariablesSource))]
  public class PropertyProvider_UnityEngine_Localization_SmartFormat_Extensions_GlobalVariablesSource : SerializedPropertyProvider<UnityEngine.Localization.SmartFormat.Extensions.PersistentVariablesSource>
  {
  }
}

namespace Unity.VisualScripting.Generated.PropertyProviders
{
  /// <summary>
  /// Provider for TimeFormatter in the SmartFormat extensions.
  /// </summary>
  [SerializedPropertyProviderAttribute(typeof(UnityEngine.Localization.SmartFormat.Extensions.TimeFormatter))]
  public class PropertyProvider_UnityEngine_Localization_SmartFormat_Extensions_TimeFormatter : SerializedPropertyProvider<UnityEngine.Localization.SmartFormat.Extensions.TimeFormatter>
  {
  }
}

namespace Unity.VisualScripting.Generated.PropertyProviders
{
  /// <summary>
  /// Provider for SmartFormatter itself, one namespace level above the extensions.
  /// </summary>
  [SerializedPropertyProviderAttribute(typeof(UnityEngine.Localization.SmartFormat.SmartFormatter))]
  public class PropertyProvider_UnityEngine_Localization_SmartFormat_SmartFormatter : SerializedPropertyProvider<UnityEngine.Localization.SmartFormat.SmartFormatter>
  {
  }
}

namespace Unity.VisualScripting.Generated.PropertyProviders
{
  /// <summary>
  /// MinMaxCurve is nested in ParticleSystem and is written with a dot inside typeof.
  /// </summary>
  [SerializedPropertyProviderAttribute(typeof(UnityEngine.ParticleSystem.MinMaxCurve))]
  public class PropertyProvider_UnityEngine_ParticleSystem_MinMaxCurve : SerializedPropertyProvider<UnityEngine.ParticleSystem.MinMaxCurve>
  {
  }
}

namespace Unity.VisualScripting.Generated.PropertyProviders
{
  /// <summary>
  /// Provider for MinMaxGradient, also nested in ParticleSystem.
  /// </summary>
  [SerializedPropertyProviderAttribute(typeof(UnityEngine.ParticleSystem.MinMaxGradient))]
  public class PropertyProvider_UnityEngine_ParticleSystem_MinMaxGradient : SerializedPropertyProvider<UnityEngine.ParticleSystem.MinMaxGradient>
  {
  }
}

namespace Unity.VisualScripting.Generated.PropertyProviders
{
  /// <summary>
  /// The ProBuilder shape types run from here through Torus, each with its own closed provider.
  /// </summary>
  [SerializedPropertyProviderAttribute(typeof(UnityEngine.ProBuilder.Shapes.Arch))]
  public class PropertyProvider_UnityEngine_ProBuilder_Shapes_Arch : SerializedPropertyProvider<UnityEngine.ProBuilder.Shapes.Arch>
  {
  }
}

namespace Unity.VisualScripting.Generated.PropertyProviders
{
  /// <summary>
  /// Provider for the cone shape.
  /// </summary>
  [SerializedPropertyProviderAttribute(typeof(UnityEngine.ProBuilder.Shapes.Cone))]
  public class PropertyProvider_UnityEngine_ProBuilder_Shapes_Cone : SerializedPropertyProvider<UnityEngine.ProBuilder.Shapes.Cone>
  {
  }
}

namespace Unity.VisualScripting.Generated.PropertyProviders
{
  /// <summary>
  /// Provider for the cube shape.
  /// </summary>
  [SerializedPropertyProviderAttribute(typeof(UnityEngine.ProBuilder.Shapes.Cube))]
  public class PropertyProvider_UnityEngine_ProBuilder_Shapes_Cube : SerializedPropertyProvider<UnityEngine.ProBuilder.Shapes.Cube>
  {
  }
}

namespace Unity.VisualScripting.Generated.PropertyProviders
{
  /// <summary>
  /// Provider for the cylinder shape.
  /// </summary>
  [SerializedPropertyProviderAttribute(typeof(UnityEngine.ProBuilder.Shapes.Cylinder))]
  public class PropertyProvider_UnityEngine_ProBuilder_Shapes_Cylinder : SerializedPropertyProvider<UnityEngine.ProBuilder.Shapes.Cylinder>
  {
  }
}

namespace Unity.VisualScripting.Generated.PropertyProviders
{
  /// <summary>
  /// Provider for the door shape.
  /// </summary>
  [SerializedPropertyProviderAttribute(typeof(UnityEngine.ProBuilder.Shapes.Door))]
  public class PropertyProvider_UnityEngine_ProBuilder_Shapes_Door : SerializedPropertyProvider<UnityEngine.ProBuilder.Shapes.Door>
  {
  }
}

namespace Unity.VisualScripting.Generated.PropertyProviders
{
  /// <summary>
  /// Provider for the pipe shape.
  /// </summary>
  [SerializedPropertyProviderAttribute(typeof(UnityEngine.ProBuilder.Shapes.Pipe))]
  public class PropertyProvider_UnityEngine_ProBuilder_Shapes_Pipe : SerializedPropertyProvider<UnityEngine.ProBuilder.Shapes.Pipe>
  {
  }
}

namespace Unity.VisualScripting.Generated.PropertyProviders
{
  /// <summary>
  /// This Plane is UnityEngine.ProBuilder.Shapes.Plane, not UnityEngine.Plane. Full qualification,
  /// and a class name that includes the path, keep the two apart.
  /// </summary>
  [SerializedPropertyProviderAttribute(typeof(UnityEngine.ProBuilder.Shapes.Plane))]
  public class PropertyProvider_UnityEngine_ProBuilder_Shapes_Plane : SerializedPropertyProvider<UnityEngine.ProBuilder.Shapes.Plane>
  {
  }
}

namespace Unity.VisualScripting.Generated.PropertyProviders
{
  /// <summary>
  /// Provider for the prism shape.
  /// </summary>
  [SerializedPropertyProviderAttribute(typeof(UnityEngine.ProBuilder.Shapes.Prism))]
  public class PropertyProvider_UnityEngine_ProBuilder_Shapes_Prism : SerializedPropertyProvider<UnityEngine.ProBuilder.Shapes.Prism>
  {
  }
}

namespace Unity.VisualScripting.Generated.PropertyProviders
{
  /// <summary>
  /// Provider for the sphere shape.
  /// </summary>
  [SerializedPropertyProviderAttribute(typeof(UnityEngine.ProBuilder.Shapes.Sphere))]
  public class PropertyProvider_UnityEngine_ProBuilder_Shapes_Sphere : SerializedPropertyProvider<UnityEngine.ProBuilder.Shapes.Sphere>
  {
  }
}

namespace Unity.VisualScripting.Generated.PropertyProviders
{
  /// <summary>
  /// This Sprite is the ProBuilder shape, not UnityEngine.Sprite. The full name decides which type
  /// is meant.
  /// </summary>
  [SerializedPropertyProviderAttribute(typeof(UnityEngine.ProBuilder.Shapes.Sprite))]
  public class PropertyProvider_UnityEngine_ProBuilder_Shapes_Sprite : SerializedPropertyProvider<UnityEngine.ProBuilder.Shapes.Sprite>
  {
  }
}

namespace Unity.VisualScripting.Generated.PropertyProviders
{
  /// <summary>
  /// Provider for the stairs shape.
  /// </summary>
  [SerializedPropertyProviderAttribute(typeof(UnityEngine.ProBuilder.Shapes.Stairs))]
  public class PropertyProvider_UnityEngine_ProBuilder_Shapes_Stairs : SerializedPropertyProvider<UnityEngine.ProBuilder.Shapes.Stairs>
  {
  }
}

namespace Unity.VisualScripting.Generated.PropertyProviders
{
  /// <summary>
  /// Provider for the torus shape, the last ProBuilder entry.
  /// </summary>
  [SerializedPropertyProviderAttribute(typeof(UnityEngine.ProBuilder.Shapes.Torus))]
  public class PropertyProvider_UnityEngine_ProBuilder_Shapes_Torus : SerializedPropertyProvider<UnityEngine.ProBuilder.Shapes.Torus>
  {
  }
}

namespace Unity.VisualScripting.Generated.PropertyProviders
{
  /// <summary>
  /// This SerializedType comes from ResourceManagement.Util. The provider is keyed by that exact
  /// type.
  /// </summary>
  [SerializedPropertyProviderAttribute(typeof(UnityEngine.ResourceManagement.Util.SerializedType))]
  public class PropertyProvider_UnityEngine_ResourceManagement_Util_SerializedType : SerializedPropertyProvider<UnityEngine.ResourceManagement.Util.SerializedType>
  {
  }
}

namespace Unity.VisualScripting.Generated.PropertyProviders
{
  /// <summary>
  /// Glyph, GlyphMetrics and GlyphRect from TextCore each need separate blocks.
  /// </summary>
  [SerializedPropertyProviderAttribute(typeof(UnityEngine.TextCore.Glyph))]
  public class PropertyProvider_UnityEngine_TextCore_Glyph : SerializedPropertyProvider<UnityEngine.TextCore.Glyph>
  {
  }
}

namespace Unity.VisualScripting.Generated.PropertyProviders
{
  /// <summary>
  /// Provider for GlyphMetrics.
  /// </summary>
  [SerializedPropertyProviderAttribute(typeof(UnityEngine.TextCore.GlyphMetrics))]
  public class PropertyProvider_UnityEngine_TextCore_GlyphMetrics : SerializedPropertyProvider<UnityEngine.TextCore.GlyphMetrics>
  {
  }
}

namespace Unity.VisualScripting.Generated.PropertyProviders
{
  /// <summary>
  /// Provider for GlyphRect.
  /// </summary>
  [SerializedPropertyProviderAttribute(typeof(UnityEngine.TextCore.GlyphRect))]
  public class PropertyProvider_UnityEngine_TextCore_GlyphRect : SerializedPropertyProvider<UnityEngine.TextCore.GlyphRect>
  {
  }
}

namespace Unity.VisualScripting.Generated.PropertyProviders
{
  /// <summary>
  /// The UnityEngine.UI types start here, still in fully qualified form.
  /// </summary>
  [SerializedPropertyProviderAttribute(typeof(UnityEngine.UI.AnimationTriggers))]
  public class PropertyProvider_UnityEngine_UI_AnimationTriggers : SerializedPropertyProvider<UnityEngine.UI.AnimationTriggers>
  {
  }
}

namespace Unity.VisualScripting.Generated.PropertyProviders
{
  /// <summary>
  /// ButtonClickedEvent is nested in Button, so the outer type appears in both the typeof argument
  /// and the class name.
  /// </summary>
  [SerializedPropertyProviderAttribute(typeof(UnityEngine.UI.Button.ButtonClickedEvent))]
  public class PropertyProvider_UnityEngine_UI_Button_ButtonClickedEvent : SerializedPropertyProvider<UnityEngine.UI.Button.ButtonClickedEvent>
  {
  }
}

namespace Unity.VisualScripting.Generated.PropertyProviders
{
  /// <summary>
  /// Provider for ColorBlock.
  /// </summary>
  [SerializedPropertyProviderAttribute(typeof(UnityEngine.UI.ColorBlock))]
  public class PropertyProvider_UnityEngine_UI_ColorBlock : SerializedPropertyProvider<UnityEngine.UI.ColorBlock>
  {
  }
}

namespace Unity.VisualScripting.Generated.PropertyProviders
{
  /// <summary>
  /// Dropdown.DropdownEvent shares its simple name with TMP_Dropdown.DropdownEvent further down.
  /// Keeping the outer type in the class name avoids a duplicate class name in this namespace.
  /// </summary>
  [SerializedPropertyProviderAttribute(typeof(UnityEngine.UI.Dropdown.DropdownEvent))]
  public class PropertyProvider_UnityEngine_UI_Dropdown_DropdownEvent : SerializedPropertyProvider<UnityEngine.UI.Dropdown.DropdownEvent>
  {
  }
}

namespace Unity.VisualScripting.Generated.PropertyProviders
{
  /// <summary>
  /// Provider for the option list nested in Dropdown, separate from the TMP_Dropdown one below.
  /// </summary>
  [SerializedPropertyProviderAttribute(typeof(UnityEngine.UI.Dropdown.OptionDataList))]
  public class PropertyProvider_UnityEngine_UI_Dropdown_OptionDataList : SerializedPropertyProvider<UnityEngine.UI.Dropdown.OptionDataList>
  {
  }
}

namespace Unity.VisualScripting.Generated.PropertyProviders
{
  /// <summary>
  /// Provider for FontData.
  /// </summary>
  [SerializedPropertyProviderAttribute(typeof(UnityEngine.UI.FontData))]
  public class PropertyProvider_UnityEngine_UI_FontData : SerializedPropertyProvider<UnityEngine.UI.FontData>
  {
  }
}

namespace Unity.VisualScripting.Generated.PropertyProviders
{
  /// <summary>
  /// Provider for the end-edit event nested in InputField.
  /// </summary>
  [SerializedPropertyProviderAttribute(typeof(UnityEngine.UI.InputField.EndEditEvent))]
  public class PropertyProvider_UnityEngine_UI_InputField_EndEditEvent : SerializedPropertyProvider<UnityEngine.UI.InputField.EndEditEvent>
  {
  }
}

namespace Unity.VisualScripting.Generated.PropertyProviders
{
  /// <summary>
  /// InputField.OnChangeEvent and TMP_InputField.OnChangeEvent are different types with different
  /// providers.
  /// </summary>
  [SerializedPropertyProviderAttribute(typeof(UnityEngine.UI.InputField.OnChangeEvent))]
  public class PropertyProvider_UnityEngine_UI_InputField_OnChangeEvent : SerializedPropertyProvider<UnityEngine.UI.InputField.OnChangeEvent>
  {
  }
}

namespace Unity.VisualScripting.Generated.PropertyProviders
{
  /// <summary>
  /// TextMeshPro types begin here. Their position after the UnityEngine blocks has no effect.
  /// </summary>
  [SerializedPropertyProviderAttribute(typeof(TMPro.HorizontalAlignmentOptions))]
  public class PropertyProvider_TMPro_HorizontalAlignmentOptions : SerializedPropertyProvider<TMPro.HorizontalAlignmentOptions>
  {
  }
}

namespace Unity.VisualScripting.Generated.PropertyProviders
{
  /// <summary>
  /// Provider for the combined alignment options type.
  /// </summary>
  [SerializedPropertyProviderAttribute(typeof(TMPro.TextAlignmentOptions))]
  public class PropertyProvider_TMPro_TextAlignmentOptions : SerializedPropertyProvider<TMPro.TextAlignmentOptions>
  {
  }
}

namespace Unity.VisualScripting.Generated.PropertyProviders
{
  /// <summary>
  /// Provider for TMP_Character. The underscore already in the type name is kept as written.
  /// </summary>
  [SerializedPropertyProviderAttribute(typeof(TMPro.TMP_Character))]
  public class PropertyProvider_TMPro_TMP_Character : SerializedPropertyProvider<TMPro.TMP_Character>
  {
  }
}

namespace Unity.VisualScripting.Generated.PropertyProviders
{
  /// <summary>
  /// The TMP_Dropdown counterpart of the UI dropdown event above.
  /// </summary>
  [SerializedPropertyProviderAttribute(typeof(TMPro.TMP_Dropdown.DropdownEvent))]
  public class PropertyProvider_TMPro_TMP_Dropdown_DropdownEvent : SerializedPropertyProvider<TMPro.TMP_Dropdown.DropdownEvent>
  {
  }
}

namespace Unity.VisualScripting.Generated.PropertyProviders
{
  /// <summary>
  /// Provider for the option list nested in TMP_Dropdown.
  /// </summary>
  [SerializedPropertyProviderAttribute(typeof(TMPro.TMP_Dropdown.OptionDataList))]
  public class PropertyProvider_TMPro_TMP_Dropdown_OptionDataList : SerializedPropertyProvider<TMPro.TMP_Dropdown.OptionDataList>
  {
  }
}

namespace Unity.VisualScripting.Generated.PropertyProviders
{
  /// <summary>
  /// Provider for TMP_FontWeightPair.
  /// </summary>
  [SerializedPropertyProviderAttribute(typeof(TMPro.TMP_FontWeightPair))]
  public class PropertyProvider_TMPro_TMP_FontWeightPair : SerializedPropertyProvider<TMPro.TMP_FontWeightPair>
  {
  }
}

namespace Unity.VisualScripting.Generated.PropertyProviders
{
  /// <summary>
  /// Provider for the glyph pair adjustment record.
  /// </summary>
  [SerializedPropertyProviderAttribute(typeof(TMPro.TMP_GlyphPairAdjustmentRecord))]
  public class PropertyProvider_TMPro_TMP_GlyphPairAdjustmentRecord : SerializedPropertyProvider<TMPro.TMP_GlyphPairAdjustmentRecord>
  {
  }
}

namespace Unity.VisualScripting.Generated.PropertyProviders
{
  /// <summary>
  /// The TMP_InputField nested event types, from here through TouchScreenKeyboardEvent, each get
  /// their own block.
  /// </summary>
  [SerializedPropertyProviderAttribute(typeof(TMPro.TMP_InputField.OnChangeEvent))]
  public class PropertyProvider_TMPro_TMP_InputField_OnChangeEvent : SerializedPropertyProvider<TMPro.TMP_InputField.OnChangeEvent>
  {
  }
}

namespace Unity.VisualScripting.Generated.PropertyProviders
{
  /// <summary>
  /// Provider for the selection event.
  /// </summary>
  [SerializedPropertyProviderAttribute(typeof(TMPro.TMP_InputField.SelectionEvent))]
  public class PropertyProvider_TMPro_TMP_InputField_SelectionEvent : SerializedPropertyProvider<TMPro.TMP_InputField.SelectionEvent>
  {
  }
}

namespace Unity.VisualScripting.Generated.PropertyProviders
{
  /// <summary>
  /// Provider for the submit event.
  /// </summary>
  [SerializedPropertyProviderAttribute(typeof(TMPro.TMP_InputField.SubmitEvent))]
  public class PropertyProvider_TMPro_TMP_InputField_SubmitEvent : SerializedPropertyProvider<TMPro.TMP_InputField.SubmitEvent>
  {
  }
}

namespace Unity.VisualScripting.Generated.PropertyProviders
{
  /// <summary>
  /// Provider for the text selection event, separate from SelectionEvent above.
  /// </summary>
  [SerializedPropertyProviderAttribute(typeof(TMPro.TMP_InputField.TextSelectionEvent))]
  public class PropertyProvider_TMPro_TMP_InputField_TextSelectionEvent : SerializedPropertyProvider<TMPro.TMP_InputField.TextSelectionEvent>
  {
  }
}

namespace Unity.VisualScripting.Generated.PropertyProviders
{
  /// <summary>
  /// Provider for the touch screen keyboard event.
  /// </summary>
  [SerializedPropertyProviderAttribute(typeof(TMPro.TMP_InputField.TouchScreenKeyboardEvent))]
  public class PropertyProvider_TMPro_TMP_InputField_TouchScreenKeyboardEvent : SerializedPropertyProvider<TMPro.TMP_InputField.TouchScreenKeyboardEvent>
  {
  }
}

namespace Unity.VisualScripting.Generated.PropertyProviders
{
  /// <summary>
  /// Provider for TMP_SpriteCharacter.
  /// </summary>
  [SerializedPropertyProviderAttribute(typeof(TMPro.TMP_SpriteCharacter))]
  public class PropertyProvider_TMPro_TMP_SpriteCharacter : SerializedPropertyProvider<TMPro.TMP_SpriteCharacter>
  {
  }
}

namespace Unity.VisualScripting.Generated.PropertyProviders
{
  /// <summary>
  /// Provider for TMP_SpriteGlyph.
  /// </summary>
  [SerializedPropertyProviderAttribute(typeof(TMPro.TMP_SpriteGlyph))]
  public class PropertyProvider_TMPro_TMP_SpriteGlyph : SerializedPropertyProvider<TMPro.TMP_SpriteGlyph>
  {
  }
}

namespace Unity.VisualScripting.Generated.PropertyProviders
{
  /// <summary>
  /// Provider for TMP_Style.
  /// </summary>
  [SerializedPropertyProviderAttribute(typeof(TMPro.TMP_Style))]
  public class PropertyProvider_TMPro_TMP_Style : SerializedPropertyProvider<TMPro.TMP_Style>
  {
  }
}

namespace Unity.VisualScripting.Generated.PropertyProviders
{
  /// <summary>
  /// Provider for the vertical alignment options, the last entry. A new entry follows the same
  /// attribute-plus-subclass shape.
  /// </summary>
  [SerializedPropertyProviderAttribute(typeof(TMPro.VerticalAlignmentOptions))]
  public class PropertyProvider_TMPro_VerticalAlignmentOptions : SerializedPropertyProvider<TMPro.VerticalAlignmentOptions>
  {
  }
}
