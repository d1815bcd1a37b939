using UnityEngine;

/// <summary>
/// A class extendable by classes that should override the loop to have different offset values for different
/// parts of the game object. For example: eyes that stick out and should offset more than the rest of the face when looped.
/// </summary>
public abstract class LoopTransformOverrideBase : MonoBehaviour
{
    /// <summary>
    /// Gets the transformation matrix that looped objects should use.
    /// </summary>
    /// <param name="offset">The base offset that would be used without the override</param>
    /// <returns>The new transformation matrix for the object to use</returns>
    public abstract Matrix4x4 GetTransformationMatrix(Vector3 offset);
}
