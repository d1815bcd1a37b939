// Stand-in for UnityEngine.MonoBehaviour: coroutines and Invoke by name, run by the stand-in's frames.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;
        internal readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal readonly List<StandIn.Invocation> invokes = new List<StandIn.Invocation>();

        /// <summary>
        /// Starts the coroutine even on an inactive object, while Unity logs an error and starts
        /// nothing there.
        /// </summary>
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            var c = new Coroutine(this, routine);
            coroutines.Add(c);
            c.Advance(StandIn.Phase.Now);
            return c;
        }
        public void StopCoroutine(Coroutine routine) { if (routine != null) { routine.done = true; coroutines.Remove(routine); } }
        public void StopCoroutine(IEnumerator routine) { coroutines.RemoveAll(c => { if (c.root != routine) return false; c.done = true; return true; }); }
        public void StopAllCoroutines() { foreach (var c in coroutines) c.done = true; coroutines.Clear(); }

        public void Invoke(string methodName, float time) => invokes.Add(new StandIn.Invocation { method = methodName, due = Time.time + time, repeat = -1 });
        public void InvokeRepeating(string methodName, float time, float repeatRate) => invokes.Add(new StandIn.Invocation { method = methodName, due = Time.time + time, repeat = repeatRate });
        public void CancelInvoke() => invokes.Clear();
        public void CancelInvoke(string methodName) => invokes.RemoveAll(i => i.method == methodName);
        public bool IsInvoking(string methodName) => invokes.Exists(i => i.method == methodName);
        public bool IsInvoking() => invokes.Count > 0;
    }

    public class YieldInstruction { }
    public class WaitForSeconds : YieldInstruction { internal float seconds; public WaitForSeconds(float seconds) => this.seconds = seconds; }
    public class WaitForFixedUpdate : YieldInstruction { }
    public class WaitForEndOfFrame : YieldInstruction { }
    public abstract class CustomYieldInstruction : IEnumerator
    {
        public abstract bool keepWaiting { get; }
        public object Current => null;
        public bool MoveNext() => keepWaiting;
        public virtual void Reset() { }
    }
    public class WaitForSecondsRealtime : CustomYieldInstruction
    {
        readonly float until;
        public WaitForSecondsRealtime(float time) => until = Time.realtimeSinceStartup + time;
        public override bool keepWaiting => Time.realtimeSinceStartup < until;
    }
    public sealed class WaitUntil : CustomYieldInstruction
    {
        readonly Func<bool> predicate;
        public WaitUntil(Func<bool> predicate) => this.predicate = predicate;
        public override bool keepWaiting => !predicate();
    }
    public sealed class WaitWhile : CustomYieldInstruction
    {
        readonly Func<bool> predicate;
        public WaitWhile(Func<bool> predicate) => this.predicate = predicate;
        public override bool keepWaiting => predicate();
    }

    /// A running coroutine: a stack of enumerators and what the top one waits for.
    public sealed class Coroutine : YieldInstruction
    {
        internal readonly MonoBehaviour owner;
        internal readonly IEnumerator root;
        readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        object waitFor;
        float waitUntil;
        int waitFrame;
        internal bool done;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine) { this.owner = owner; root = routine; stack.Push(routine); }

        bool Ready(StandIn.Phase phase)
        {
            // what waits for an update is resumed from the next frame on, as in Unity
            if (phase == StandIn.Phase.Update && Time.frameCount <= waitFrame) return false;
            switch (waitFor)
            {
                case null: return phase == StandIn.Phase.Update || phase == StandIn.Phase.Now;
                case WaitForSeconds _: return phase == StandIn.Phase.Update && Time.time >= waitUntil;
                case WaitForFixedUpdate _: return phase == StandIn.Phase.Fixed;
                case WaitForEndOfFrame _: return phase == StandIn.Phase.EndOfFrame;
                case Coroutine c: return phase == StandIn.Phase.Update && c.done;
                case AsyncOperation op: return phase == StandIn.Phase.Update && op.isDone;
                default: return phase == StandIn.Phase.Update;
            }
        }

        internal void Advance(StandIn.Phase phase)
        {
            if (done || (phase != StandIn.Phase.Now && !Ready(phase))) return;
            waitFor = null;
            while (stack.Count > 0)
            {
                var top = stack.Peek();
                if (!top.MoveNext()) { stack.Pop(); continue; }
                var y = top.Current;
                if (y is IEnumerator nested) { stack.Push(nested); continue; }
                waitFor = y;
                waitFrame = Time.frameCount;
                if (y is WaitForSeconds w) waitUntil = Time.time + w.seconds;
                return;
            }
            done = true;
            owner.coroutines.Remove(this);
        }
    }
}
