// Stand-in for the third-party SceneReference asset: a serializable reference to a scene by path.
using System;
using UnityEngine;

[Serializable]
public class SceneReference
{
    [SerializeField] string scenePath = "";
    public SceneReference() { }
    public SceneReference(string scenePath) => this.scenePath = scenePath;
    public string ScenePath { get => scenePath; set => scenePath = value; }
    public static implicit operator string(SceneReference reference) => reference.ScenePath;
    public override string ToString() => scenePath;
}

namespace UnitySceneReference
{
    /// <summary>The asset's namespace: a `using` of it needs a type in it.</summary>
    public static class SceneReferenceInfo { }
}
