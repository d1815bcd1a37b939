/*
 * Asset holding per-level data: number, name, root cube size, scene reference and progress flags.
 */
using UnityEngine;

[CreateAssetMenu(fileName = "Level Info", menuName = "Level/Create Level Info Asset", order = 1)]
[System.Serializable]
public class LevelInfo : ScriptableObject
{
    public int levelNumber;
    public string levelName;
    public Vector3 rootCubeSize;
    public SceneReference scene;
    
    public bool completed;
    public bool collectibleCollected;

    public SceneReference _testing_NextLevel;

    /// <summary>
    /// Sets the completed flag on this asset instance.
    /// </summary>
    public void SetCompleted()
    {
        completed = true;
    }
}
