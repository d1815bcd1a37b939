/*
 * Merges several Cable meshes into one mesh on this object when it is enabled. Each source is
 * forced to build, its world matrix is baked into the combine, and the source is then disabled so
 * it stops drawing itself. The result is drawn with the first source's material through a
 * MeshFilter and MeshRenderer flagged DontSave, and a NotifyLoopRenderer component is added
 * afterwards.
 */
using UnityEngine;

public class CableOptimizer : MonoBehaviour
{
    public Cable[] sources;

    private void OnEnable()
    {
        if (sources.Length == 0)
            return;

        Mesh[] cachedCables = new Mesh[sources.Length];
        CombineInstance[] instances = new CombineInstance[sources.Length]; 

        for (int i = 0; i < sources.Length; i++)
        {
            sources[i].ForceUpdate();
            instances[i].mesh = sources[i].Mesh;
            instances[i].transform = sources[i].transform.localToWorldMatrix;
            // Disabling the source stops its Update, so it no longer draws itself or sends copies
            // to the loop renderer.
            sources[i].enabled = false;
        }

        Mesh combinedCable = new Mesh();
        combinedCable.name = "[Combined Cables]";
        // Merges into one submesh, applies each source's matrix so vertices land in world
        // coordinates, and skips lightmap data.
        combinedCable.CombineMeshes(instances, true, true, false);

        // A mesh on an existing filter is destroyed only when the filter carries the DontSave flag
        // set below, so a hand-assigned mesh is left alone.
        MeshFilter filter = GetComponent<MeshFilter>();
        if (filter == null)
            filter = gameObject.AddComponent<MeshFilter>();
        else if (filter.hideFlags == HideFlags.DontSave && filter.sharedMesh != null)
            Destroy(filter.sharedMesh);
        MeshRenderer renderer = GetComponent<MeshRenderer>();
        if (renderer == null)
            renderer = gameObject.AddComponent<MeshRenderer>();
        
        filter.hideFlags = HideFlags.DontSave;
        renderer.hideFlags = HideFlags.DontSave;

        filter.sharedMesh = combinedCable;
        renderer.sharedMaterial = sources[0].material;

        // Prevent double offset
        transform.position = Vector3.zero;
        gameObject.AddComponent<NotifyLoopRenderer>();
    }
}
