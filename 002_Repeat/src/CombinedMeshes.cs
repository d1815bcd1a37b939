/*
 * Holds a list of MeshRenderers and has no behaviour of its own.
 */
using System.Collections.Generic;
using UnityEngine;

public class CombinedMeshes : MonoBehaviour
{
    public List<MeshRenderer> sourceMeshes = new List<MeshRenderer>();
}
