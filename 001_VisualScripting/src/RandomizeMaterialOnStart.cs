/*
 * At start, picks one material at random and puts it in every material slot of this object's
 * SkinnedMeshRenderer.
 */
using UnityEngine;

public class RandomizeMaterialOnStart : MonoBehaviour
{
    [SerializeField] Material[] materials;

    SkinnedMeshRenderer smr;

    void Start()
    {
        smr = GetComponent<SkinnedMeshRenderer>();

        Material random = materials[Random.Range(0, materials.Length)];

        Material[] mats = smr.materials;

        for (int i = 0; i < mats.Length; i++)
        {
            mats[i] = random;
        }

        // Assigning the array back is what applies the slots to the renderer.
        smr.materials = mats;
    }
}
