// Stand-in for FMOD's Unity integration (RuntimeManager, StudioEventEmitter, event references): keeps state, makes no sound.
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using FMOD;
using FMOD.Studio;
using UnityEngine;

namespace FMODUnity
{
    public enum EmitterGameEvent { None, ObjectStart, ObjectDestroy, ObjectEnable, ObjectDisable }

    [AttributeUsage(AttributeTargets.Field)]
    public class EventRefAttribute : Attribute { }

    [Serializable]
    public struct EventReference
    {
        public GUID Guid;
        public string Path;
        public bool IsNull => Guid.IsNull;
        // Stand-in only: no banks to look a path up in, so a path's GUID is made from the path itself.
        public static EventReference Find(string path)
        {
            var b = MD5.HashData(Encoding.UTF8.GetBytes(path));
            return new EventReference { Path = path, Guid = new GUID { Data1 = BitConverter.ToInt32(b, 0), Data2 = BitConverter.ToInt32(b, 4), Data3 = BitConverter.ToInt32(b, 8), Data4 = BitConverter.ToInt32(b, 12) } };
        }
    }

    public class RuntimeManager : MonoBehaviour
    {
        /// <summary>
        /// Returns a default handle in this stub, whereas FMODUnity returns its initialised Studio
        /// system. Parameter calls on it still work, because System keeps global parameters in one
        /// shared table.
        /// </summary>
        public static FMOD.Studio.System StudioSystem => default;

        public static EventInstance CreateInstance(EventReference eventReference)
        {
            // A null reference throws ArgumentException in this stub, whereas FMODUnity throws its
            // own EventNotFoundException.
            if (eventReference.IsNull) throw new ArgumentException("FMOD event not found: null EventReference");
            return EventInstance.New(eventReference.Guid, eventReference.Path);
        }
        public static EventInstance CreateInstance(string path) => CreateInstance(EventReference.Find(path));

        public static Bus GetBus(string path)
        {
            if (!Native.buses.TryGetValue(path, out var bus)) Native.buses[path] = bus = Bus.New(path);
            return bus;
        }

        public static void AttachInstanceToGameObject(EventInstance instance, Transform transform) => instance.attach(transform);
    }

    public class StudioListener : MonoBehaviour { }

    public class StudioEventEmitter : MonoBehaviour
    {
        public EventReference EventReference;
        public EmitterGameEvent PlayEvent, StopEvent;
        public bool OverrideAttenuation;
        public float OverrideMinDistance = -1, OverrideMaxDistance = -1;

        // runtime state, not copied by Instantiate (Unity doesn't serialize it)
        sealed class Live { public EventInstance instance; public readonly Dictionary<string, float> cachedParams = new(); }
        readonly Live live = new();
        ref EventInstance instance => ref live.instance;
        Dictionary<string, float> cachedParams => live.cachedParams;

        public EventInstance EventInstance => instance;
        public EventDescription EventDescription => EventReference.IsNull ? default : EventDescription.Of(EventReference.Guid, EventReference.Path);

        public void Play()
        {
            if (EventReference.IsNull) return;
            if (!instance.isValid()) instance = RuntimeManager.CreateInstance(EventReference);
            foreach (var p in cachedParams) instance.setParameterByName(p.Key, p.Value);
            RuntimeManager.AttachInstanceToGameObject(instance, transform);
            instance.start();
        }

        public void Stop()
        {
            if (instance.isValid()) { instance.stop(STOP_MODE.IMMEDIATE); instance.release(); }
            instance = default;
        }

        public bool IsPlaying() => instance.getPlaybackState(out var s) == RESULT.OK && s != PLAYBACK_STATE.STOPPED;

        public void SetParameter(string name, float value, bool ignoreseekspeed = false)
        {
            cachedParams[name] = value;
            if (instance.isValid()) instance.setParameterByName(name, value, ignoreseekspeed);
        }

        void HandleGameEvent(EmitterGameEvent e) { if (PlayEvent == e) Play(); if (StopEvent == e) Stop(); }
        void Start() => HandleGameEvent(EmitterGameEvent.ObjectStart);
        void OnEnable() => HandleGameEvent(EmitterGameEvent.ObjectEnable);
        void OnDisable() => HandleGameEvent(EmitterGameEvent.ObjectDisable);
        void OnDestroy() => HandleGameEvent(EmitterGameEvent.ObjectDestroy);
    }
}
