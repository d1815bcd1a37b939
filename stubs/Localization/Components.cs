// Stand-in for Unity Localization's components, events and the types only the visual scripting AOT code names.
using System;
using UnityEngine.Events;
using UnityEngine.Localization.Events;

namespace UnityEngine.Localization.Components
{
    public class LocalizeStringEvent : MonoBehaviour
    {
        [SerializeField] LocalizedString m_StringReference = new LocalizedString();
        [SerializeField] UnityEventString m_UpdateString = new UnityEventString();
        public LocalizedString StringReference
        {
            get => m_StringReference;
            set { if (isActiveAndEnabled) m_StringReference.StringChanged -= UpdateString; m_StringReference = value; if (isActiveAndEnabled) m_StringReference.StringChanged += UpdateString; }
        }
        public void RefreshString() => m_StringReference.RefreshString();
        protected virtual void UpdateString(string value) => m_UpdateString.Invoke(value);
        protected virtual void OnEnable() => m_StringReference.StringChanged += UpdateString;
        protected virtual void OnDisable() => m_StringReference.StringChanged -= UpdateString;
    }
}

namespace UnityEngine.Localization.Events
{
    [Serializable] public class UnityEventString : UnityEvent<string> { }
    [Serializable] public class UnityEventGameObject : UnityEvent<GameObject> { }
    [Serializable] public class UnityEventSprite : UnityEvent<Sprite> { }
    [Serializable] public class UnityEventTexture : UnityEvent<Texture> { }
    /// <summary>
    /// In this stub the audio clip event carries any Object, whereas Unity Localization's carries
    /// an AudioClip.
    /// </summary>
    [Serializable] public class UnityEventAudioClip : UnityEvent<Object> { }
}

namespace UnityEngine.Localization.Metadata { [Serializable] public class PlatformOverride { } }
namespace UnityEngine.Localization.PropertyVariants.TrackedProperties { [Serializable] public class LocalizedStringProperty { } }
namespace UnityEngine.Localization.Pseudo
{
    [Serializable] public class CharacterSubstitutor { }
    [Serializable] public class Expander { }
}
namespace UnityEngine.Localization.SmartFormat { [Serializable] public class SmartFormatter { } }
namespace UnityEngine.Localization.SmartFormat.Extensions
{
    [Serializable] public class PersistentVariablesSource { }
    [Serializable] public class TimeFormatter { }
}
