/*
 * Asset holding the persistent and entry scenes and the scene-change delay, kept between 0.1 and
 * 1.
 */
using UnityEngine;

[CreateAssetMenu]
public class SceneSystemSettings : ScriptableObject
{
    [Header("Scene references")]
    public SceneReference persistentScene;
    public SceneReference entryScene;
    [Header("Settings")]
    [Range(0.1f, 1.0f)]
    public float delay = 0.3f;
}
