// Stand-in for UnityEngine.Animations constraints: sources and weights kept; transforms are not driven.
using System.Collections.Generic;

namespace UnityEngine.Animations
{
    public struct ConstraintSource
    {
        public Transform sourceTransform { get; set; }
        public float weight { get; set; }
    }

    public class ParentConstraint : Behaviour
    {
        public float weight = 1;
        public bool constraintActive, locked;
        List<ConstraintSource> sources = new List<ConstraintSource>();
        public int AddSource(ConstraintSource source) { sources.Add(source); return sources.Count - 1; }
        public void RemoveSource(int index) => sources.RemoveAt(index);
        public ConstraintSource GetSource(int index) => sources[index];
        public void SetSource(int index, ConstraintSource source) => sources[index] = source;
    }
}
