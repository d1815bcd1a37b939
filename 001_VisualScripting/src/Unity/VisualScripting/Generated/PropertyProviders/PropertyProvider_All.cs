namespace Unity.VisualScripting.Generated.PropertyProviders
{
	using UnityEngine;
	using UnityEngine.SceneManagement;
	using UnityEngine.UI;
	using UnityEngine.Video;
	using Unity.VisualScripting;
	#pragma warning disable

	/// <summary>
	/// The attribute's type and the base class's type argument name the same type, and every class
	/// here keeps that match. A new entry should change both together.
	/// </summary>
	[SerializedPropertyProviderAttribute(typeof(UnityEngine.UI.InputField.SubmitEvent))]
	public class PropertyProvider_UnityEngine_UI_InputField_SubmitEvent : SerializedPropertyProvider<UnityEngine.UI.InputField.SubmitEvent>
	{
		/// <summary>
		/// This empty public parameterless constructor is the same as the implicit default the
		/// language would supply. It keeps the class constructible without arguments.
		/// </summary>
		public PropertyProvider_UnityEngine_UI_InputField_SubmitEvent()
		{
		}
	}

}

namespace Unity.VisualScripting.Generated.PropertyProviders
{
	using UnityEngine;
	using UnityEngine.SceneManagement;
	using UnityEngine.UI;
	using UnityEngine.Video;
	using Unity.VisualScripting;
	#pragma warning disable

	/// <summary>
	/// Nested event types follow the same pattern: the full nested name, here
	/// MaskableGraphic.CullStateChangedEvent, appears in both the attribute and the base type.
	/// </summary>
	[SerializedPropertyProviderAttribute(typeof(UnityEngine.UI.MaskableGraphic.CullStateChangedEvent))]
	public class PropertyProvider_UnityEngine_UI_MaskableGraphic_CullStateChangedEvent : SerializedPropertyProvider<UnityEngine.UI.MaskableGraphic.CullStateChangedEvent>
	{
		/// <summary>
		/// It has no body, so the only setup is the base class's parameterless constructor, which
		/// runs implicitly.
		/// </summary>
		public PropertyProvider_UnityEngine_UI_MaskableGraphic_CullStateChangedEvent()
		{
		}
	}

}

namespace Unity.VisualScripting.Generated.PropertyProviders
{
	using UnityEngine;
	using UnityEngine.SceneManagement;
	using UnityEngine.UI;
	using UnityEngine.Video;
	using Unity.VisualScripting;
	#pragma warning disable

	/// <summary>
	/// The class name is built from the full type name with each dot turned into an underscore,
	/// after the PropertyProvider_ prefix, so Navigation gives
	/// PropertyProvider_UnityEngine_UI_Navigation.
	/// </summary>
	[SerializedPropertyProviderAttribute(typeof(UnityEngine.UI.Navigation))]
	public class PropertyProvider_UnityEngine_UI_Navigation : SerializedPropertyProvider<UnityEngine.UI.Navigation>
	{
		public PropertyProvider_UnityEngine_UI_Navigation()
		{
		}
	}

}

namespace Unity.VisualScripting.Generated.PropertyProviders
{
	using UnityEngine;
	using UnityEngine.SceneManagement;
	using UnityEngine.UI;
	using UnityEngine.Video;
	using Unity.VisualScripting;
	#pragma warning disable

	/// <summary>
	/// The name follows the same rule for nested types: UI.Scrollbar.ScrollEvent gives
	/// UI_Scrollbar_ScrollEvent.
	/// </summary>
	[SerializedPropertyProviderAttribute(typeof(UnityEngine.UI.Scrollbar.ScrollEvent))]
	public class PropertyProvider_UnityEngine_UI_Scrollbar_ScrollEvent : SerializedPropertyProvider<UnityEngine.UI.Scrollbar.ScrollEvent>
	{
		public PropertyProvider_UnityEngine_UI_Scrollbar_ScrollEvent()
		{
		}
	}

}

namespace Unity.VisualScripting.Generated.PropertyProviders
{
	using UnityEngine;
	using UnityEngine.SceneManagement;
	using UnityEngine.UI;
	using UnityEngine.Video;
	using Unity.VisualScripting;
	#pragma warning disable

	[SerializedPropertyProviderAttribute(typeof(UnityEngine.UI.ScrollRect.ScrollRectEvent))]
	public class PropertyProvider_UnityEngine_UI_ScrollRect_ScrollRectEvent : SerializedPropertyProvider<UnityEngine.UI.ScrollRect.ScrollRectEvent>
	{
		public PropertyProvider_UnityEngine_UI_ScrollRect_ScrollRectEvent()
		{
		}
	}

}

namespace Unity.VisualScripting.Generated.PropertyProviders
{
	using UnityEngine;
	using UnityEngine.SceneManagement;
	using UnityEngine.UI;
	using UnityEngine.Video;
	using Unity.VisualScripting;
	#pragma warning disable

	/// <summary>
	/// Renaming a class changes nothing in the pairing, because only the attribute and base type
	/// name the provided type.
	/// </summary>
	[SerializedPropertyProviderAttribute(typeof(UnityEngine.UI.Slider.SliderEvent))]
	public class PropertyProvider_UnityEngine_UI_Slider_SliderEvent : SerializedPropertyProvider<UnityEngine.UI.Slider.SliderEvent>
	{
		public PropertyProvider_UnityEngine_UI_Slider_SliderEvent()
		{
		}
	}

}

namespace Unity.VisualScripting.Generated.PropertyProviders
{
	using UnityEngine;
	using UnityEngine.SceneManagement;
	using UnityEngine.UI;
	using UnityEngine.Video;
	using Unity.VisualScripting;
	#pragma warning disable

	/// <summary>
	/// SpriteState is paired like the event types above, through the same attribute and base type.
	/// </summary>
	[SerializedPropertyProviderAttribute(typeof(UnityEngine.UI.SpriteState))]
	public class PropertyProvider_UnityEngine_UI_SpriteState : SerializedPropertyProvider<UnityEngine.UI.SpriteState>
	{
		public PropertyProvider_UnityEngine_UI_SpriteState()
		{
		}
	}

}

namespace Unity.VisualScripting.Generated.PropertyProviders
{
	using UnityEngine;
	using UnityEngine.SceneManagement;
	using UnityEngine.UI;
	using UnityEngine.Video;
	using Unity.VisualScripting;
	#pragma warning disable

	[SerializedPropertyProviderAttribute(typeof(UnityEngine.UI.Toggle.ToggleEvent))]
	public class PropertyProvider_UnityEngine_UI_Toggle_ToggleEvent : SerializedPropertyProvider<UnityEngine.UI.Toggle.ToggleEvent>
	{
		public PropertyProvider_UnityEngine_UI_Toggle_ToggleEvent()
		{
		}
	}

}

namespace Unity.VisualScripting.Generated.PropertyProviders
{
	using UnityEngine;
	using UnityEngine.SceneManagement;
	using UnityEngine.UI;
	using UnityEngine.Video;
	using Unity.VisualScripting;
	#pragma warning disable

	/// <summary>
	/// UnityStandardAssets types are written fully qualified because none of the block's using
	/// directives covers their namespaces.
	/// </summary>
	[SerializedPropertyProviderAttribute(typeof(UnityStandardAssets.CrossPlatformInput.TiltInput.AxisMapping))]
	public class PropertyProvider_UnityStandardAssets_CrossPlatformInput_TiltInput_AxisMapping : SerializedPropertyProvider<UnityStandardAssets.CrossPlatformInput.TiltInput.AxisMapping>
	{
		public PropertyProvider_UnityStandardAssets_CrossPlatformInput_TiltInput_AxisMapping()
		{
		}
	}

}

namespace Unity.VisualScripting.Generated.PropertyProviders
{
	using UnityEngine;
	using UnityEngine.SceneManagement;
	using UnityEngine.UI;
	using UnityEngine.Video;
	using Unity.VisualScripting;
	#pragma warning disable

	/// <summary>
	/// Two levels of nesting below the namespace still map one dot to one underscore, giving
	/// Utility_AutoMobileShaderSwitch_ReplacementList.
	/// </summary>
	[SerializedPropertyProviderAttribute(typeof(UnityStandardAssets.Utility.AutoMobileShaderSwitch.ReplacementList))]
	public class PropertyProvider_UnityStandardAssets_Utility_AutoMobileShaderSwitch_ReplacementList : SerializedPropertyProvider<UnityStandardAssets.Utility.AutoMobileShaderSwitch.ReplacementList>
	{
		public PropertyProvider_UnityStandardAssets_Utility_AutoMobileShaderSwitch_ReplacementList()
		{
		}
	}

}

namespace Unity.VisualScripting.Generated.PropertyProviders
{
	using UnityEngine;
	using UnityEngine.SceneManagement;
	using UnityEngine.UI;
	using UnityEngine.Video;
	using Unity.VisualScripting;
	#pragma warning disable

	[SerializedPropertyProviderAttribute(typeof(UnityStandardAssets.Utility.TimedObjectActivator.Entries))]
	public class PropertyProvider_UnityStandardAssets_Utility_TimedObjectActivator_Entries : SerializedPropertyProvider<UnityStandardAssets.Utility.TimedObjectActivator.Entries>
	{
		public PropertyProvider_UnityStandardAssets_Utility_TimedObjectActivator_Entries()
		{
		}
	}

}

namespace Unity.VisualScripting.Generated.PropertyProviders
{
	using UnityEngine;
	using UnityEngine.SceneManagement;
	using UnityEngine.UI;
	using UnityEngine.Video;
	using Unity.VisualScripting;
	#pragma warning disable

	/// <summary>
	/// The attribute and base type here also repeat the full nested name
	/// WaypointCircuit.WaypointList.
	/// </summary>
	[SerializedPropertyProviderAttribute(typeof(UnityStandardAssets.Utility.WaypointCircuit.WaypointList))]
	public class PropertyProvider_UnityStandardAssets_Utility_WaypointCircuit_WaypointList : SerializedPropertyProvider<UnityStandardAssets.Utility.WaypointCircuit.WaypointList>
	{
		public PropertyProvider_UnityStandardAssets_Utility_WaypointCircuit_WaypointList()
		{
		}
	}

}

namespace Unity.VisualScripting.Generated.PropertyProviders
{
	using UnityEngine;
	using UnityEngine.SceneManagement;
	using UnityEngine.UI;
	using UnityEngine.Video;
	using Unity.VisualScripting;
	#pragma warning disable

	/// <summary>
	/// Unity.Mathematics types are also fully qualified, and the class name keeps the lowercase
	/// bool2 exactly as the type is declared.
	/// </summary>
	[SerializedPropertyProviderAttribute(typeof(Unity.Mathematics.bool2))]
	public class PropertyProvider_Unity_Mathematics_bool2 : SerializedPropertyProvider<Unity.Mathematics.bool2>
	{
		public PropertyProvider_Unity_Mathematics_bool2()
		{
		}
	}

}

namespace Unity.VisualScripting.Generated.PropertyProviders
{
	using UnityEngine;
	using UnityEngine.SceneManagement;
	using UnityEngine.UI;
	using UnityEngine.Video;
	using Unity.VisualScripting;
	#pragma warning disable

	/// <summary>
	/// bool2x2 gets its own provider; nothing here derives it from the bool2 entry above.
	/// </summary>
	[SerializedPropertyProviderAttribute(typeof(Unity.Mathematics.bool2x2))]
	public class PropertyProvider_Unity_Mathematics_bool2x2 : SerializedPropertyProvider<Unity.Mathematics.bool2x2>
	{
		public PropertyProvider_Unity_Mathematics_bool2x2()
		{
		}
	}

}

namespace Unity.VisualScripting.Generated.PropertyProviders
{
	using UnityEngine;
	using UnityEngine.SceneManagement;
	using UnityEngine.UI;
	using UnityEngine.Video;
	using Unity.VisualScripting;
	#pragma warning disable

	/// <summary>
	/// This quaternion is the Unity.Mathematics type, not UnityEngine.Quaternion from the using
	/// directive. C# names are case-sensitive, and the full name in both places keeps them apart.
	/// </summary>
	[SerializedPropertyProviderAttribute(typeof(Unity.Mathematics.quaternion))]
	public class PropertyProvider_Unity_Mathematics_quaternion : SerializedPropertyProvider<Unity.Mathematics.quaternion>
	{
		/// <summary>
		/// Like each constructor above it, this one is empty. A further provider would repeat the
		/// same namespace block with its own type in both places.
		/// </summary>
		public PropertyProvider_Unity_Mathematics_quaternion()
		{
		}
	}

}
