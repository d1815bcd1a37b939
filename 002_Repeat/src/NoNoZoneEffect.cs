/*
 * Describes one spherical zone effect by radius and fade distance, and keeps every enabled
 * instance in a static list that NoNoZoneEffectRenderer reads each frame; ExecuteAlways keeps the
 * list filled in edit mode too. SetRenderersEnabled toggles the assigned mesh renderers of all
 * listed instances.
 */
using System.Collections.Generic;
using UnityEngine;

[ExecuteAlways]
public class NoNoZoneEffect : MonoBehaviour
{
    public static List<NoNoZoneEffect> Instances = new List<NoNoZoneEffect>();

    [System.Serializable]
    public struct Data
    {
        [Range(0, 100)] public float radius;
        [Range(1, 100)] public float fadeDistance;
    }

    public Data data = new Data()
    {
        radius = 1.25f,
        fadeDistance = 20f
    };
    public MeshRenderer[] renderers;

    public static void SetRenderersEnabled(bool enabled)
    {
        foreach (NoNoZoneEffect effect in Instances)
        {
            foreach(MeshRenderer renderer in effect.renderers)
            {
                renderer.enabled = enabled;
            }
        }
    }
    
    void OnEnable()
    {
        Instances.Add(this);
    }

    void OnDisable()
    {
        Instances.Remove(this);
    }

    void OnDrawGizmos()
    {
        // Both spheres are drawn at ten times the stored values, so the default radius of 1.25
        // shows as 12.5 units.
        Gizmos.DrawWireSphere(transform.position, data.fadeDistance*10);
        Gizmos.DrawWireSphere(transform.position, data.radius*10);
    }
}
