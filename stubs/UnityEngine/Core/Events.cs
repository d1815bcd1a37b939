// Stand-in for UnityEngine.Events: UnityEvent and UnityAction, listeners called in order.
using System;
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public delegate void UnityAction();
    public delegate void UnityAction<T0>(T0 arg0);
    public delegate void UnityAction<T0, T1>(T0 arg0, T1 arg1);
    public delegate void UnityAction<T0, T1, T2>(T0 arg0, T1 arg1, T2 arg2);
    public delegate void UnityAction<T0, T1, T2, T3>(T0 arg0, T1 arg1, T2 arg2, T3 arg3);

    [Serializable]
    public abstract class UnityEventBase
    {
        /// <summary>
        /// Runtime listeners only; Unity's UnityEvent also calls persistent listeners set in the
        /// inspector, which this stub lacks.
        /// </summary>
        internal readonly List<Delegate> listeners = new List<Delegate>();
        internal UnityEventBase Copy() => (UnityEventBase)Activator.CreateInstance(GetType());
        protected void Call(params object[] args)
        {
            foreach (var d in listeners.ToArray())
            {
                // A throwing listener is logged and later ones still run, while Unity's Invoke
                // lets the exception propagate.
                try { d.DynamicInvoke(args); }
                catch (System.Reflection.TargetInvocationException e) { StandIn.Exceptions.Add(e.InnerException); Debug.LogException(e.InnerException); }
            }
        }
    }

    [Serializable] public class UnityEvent : UnityEventBase
    {
        public void AddListener(UnityAction call) => listeners.Add(call);
        public void RemoveListener(UnityAction call) => listeners.Remove(call);
        public void Invoke() => Call();
    }
    [Serializable] public class UnityEvent<T0> : UnityEventBase
    {
        public void AddListener(UnityAction<T0> call) => listeners.Add(call);
        public void RemoveListener(UnityAction<T0> call) => listeners.Remove(call);
        public void Invoke(T0 arg0) => Call(arg0);
    }
    [Serializable] public class UnityEvent<T0, T1> : UnityEventBase
    {
        public void AddListener(UnityAction<T0, T1> call) => listeners.Add(call);
        public void RemoveListener(UnityAction<T0, T1> call) => listeners.Remove(call);
        public void Invoke(T0 arg0, T1 arg1) => Call(arg0, arg1);
    }
    [Serializable] public class UnityEvent<T0, T1, T2> : UnityEventBase
    {
        public void AddListener(UnityAction<T0, T1, T2> call) => listeners.Add(call);
        public void RemoveListener(UnityAction<T0, T1, T2> call) => listeners.Remove(call);
        public void Invoke(T0 arg0, T1 arg1, T2 arg2) => Call(arg0, arg1, arg2);
    }
}
