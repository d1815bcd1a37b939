// Stand-in for Unity's Animator and legacy Animation: parameters kept, the played state's clock runs on Time.time; nothing is posed.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Animator : Behaviour
    {
        public float speed = 1;
        public bool applyRootMotion, keepAnimatorStateOnDisable;
        readonly Dictionary<int, float> floats = new Dictionary<int, float>();
        readonly Dictionary<int, int> ints = new Dictionary<int, int>();
        readonly Dictionary<int, bool> bools = new Dictionary<int, bool>();
        readonly Dictionary<int, (int hash, float start)> states = new Dictionary<int, (int, float)>();
        readonly Dictionary<int, float> layerWeights = new Dictionary<int, float>();

        // FNV-1a: any fixed string hash serves, the game only compares them.
        public static int StringToHash(string name)
        {
            uint h = 2166136261;
            foreach (char ch in name) h = (h ^ ch) * 16777619;
            return (int)h;
        }

        public void SetBool(string name, bool value) => bools[StringToHash(name)] = value;
        public void SetBool(int id, bool value) => bools[id] = value;
        public bool GetBool(string name) => GetBool(StringToHash(name));
        public bool GetBool(int id) => bools.TryGetValue(id, out var v) && v;
        /// <summary>
        /// The trigger stays set until ResetTrigger, while Unity clears a trigger once a transition
        /// consumes it.
        /// </summary>
        public void SetTrigger(string name) => SetBool(name, true);
        public void SetTrigger(int id) => SetBool(id, true);
        public void ResetTrigger(string name) => SetBool(name, false);
        public void ResetTrigger(int id) => SetBool(id, false);
        public void SetFloat(string name, float value) => floats[StringToHash(name)] = value;
        public void SetFloat(int id, float value) => floats[id] = value;
        public float GetFloat(string name) => GetFloat(StringToHash(name));
        public float GetFloat(int id) => floats.TryGetValue(id, out var v) ? v : 0;
        public void SetInteger(string name, int value) => ints[StringToHash(name)] = value;
        public void SetInteger(int id, int value) => ints[id] = value;
        public int GetInteger(string name) => GetInteger(StringToHash(name));
        public int GetInteger(int id) => ints.TryGetValue(id, out var v) ? v : 0;

        public void Play(string stateName, int layer = -1, float normalizedTime = float.NegativeInfinity) => Play(StringToHash(stateName), layer, normalizedTime);
        /// <summary>
        /// Layer -1 becomes layer 0, while Unity plays on the first layer that holds the state.
        /// </summary>
        public void Play(int stateNameHash, int layer = -1, float normalizedTime = float.NegativeInfinity)
            => states[Mathf.Max(layer, 0)] = (stateNameHash, Time.time - (float.IsInfinity(normalizedTime) ? 0 : normalizedTime * AnimatorStateInfo.DefaultLength / speed));
        /// <summary>
        /// The transition duration is ignored and the state switches at once, while Unity blends
        /// over that duration.
        /// </summary>
        public void CrossFade(string stateName, float normalizedTransitionDuration, int layer = -1, float normalizedTimeOffset = float.NegativeInfinity) => Play(stateName, layer, normalizedTimeOffset);
        public void CrossFade(int stateHashName, float normalizedTransitionDuration, int layer = -1, float normalizedTimeOffset = float.NegativeInfinity) => Play(stateHashName, layer, normalizedTimeOffset);

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
            => states.TryGetValue(layerIndex, out var s) ? new AnimatorStateInfo(s.hash, (Time.time - s.start) * speed / AnimatorStateInfo.DefaultLength, speed) : default;
        public AnimatorClipInfo[] GetCurrentAnimatorClipInfo(int layerIndex)
            => states.ContainsKey(layerIndex) ? new[] { new AnimatorClipInfo { weight = 1 } } : new AnimatorClipInfo[0];
    }

    public struct AnimatorStateInfo
    {
        internal const float DefaultLength = 1;
        internal AnimatorStateInfo(int hash, float time, float speed) { shortNameHash = fullPathHash = hash; normalizedTime = time; this.speed = speed; length = DefaultLength; }
        public int shortNameHash { get; }
        public int fullPathHash { get; }
        public float normalizedTime { get; }
        public float length { get; }
        public float speed { get; }
    }

    public struct AnimatorClipInfo
    {
        public AnimationClip clip { get; internal set; }
        public float weight { get; internal set; }
    }

    public class RuntimeAnimatorController : Object { public AnimationClip[] animationClips = new AnimationClip[0]; }

    public class AnimationClip : Object
    {
        public float length = AnimatorStateInfo.DefaultLength, frameRate = 60;
        /// <summary>
        /// Does nothing, while Unity poses the object at the given time of the clip.
        /// </summary>
        public void SampleAnimation(GameObject go, float time) { }
    }

    public class Animation : Behaviour
    {
        public AnimationClip clip;
    }
}
