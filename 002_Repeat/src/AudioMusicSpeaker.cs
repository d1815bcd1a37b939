/*
 * Keeps a list of the speaker's position and six copies of it, each shifted by one
 * LoopCube.CurrentSize step along ±x, ±y or ±z, and returns the list through GetLoopPositions.
 * Start builds the list once. Update rebuilds it only when setPositionsOnUpdate is set, so
 * otherwise later speaker moves or cube size changes are not reflected. Range is only exposed and
 * drawn as a gizmo here.
 */
using System.Collections.Generic;
using UnityEngine;

public class AudioMusicSpeaker : MonoBehaviour
{
    [SerializeField] float range = 10f;
    public float Range { get { return range; } }

    public bool setPositionsOnUpdate = false;
    List<Vector3> positions;

    void Start()
    {
        Vector3 size = LoopCube.CurrentSize;

        // The order is self, +x, -x, +y, -y, +z, -z; for example, at the origin with size
        // (10,5,10), the +x copy is at (10,0,0) and the -y copy is at (0,-5,0).
        positions = new List<Vector3>
        {
            transform.position + new Vector3(0,0,0),
            transform.position + new Vector3(size.x,0,0),
            transform.position + new Vector3(-size.x,0,0),
            transform.position + new Vector3(0,size.y,0),
            transform.position + new Vector3(0,-size.y,0),
            transform.position + new Vector3(0,0,size.z),
            transform.position + new Vector3(0,0,-size.z),
        };
    }

    void Update()
    {
        Vector3 size = LoopCube.CurrentSize;

        if (setPositionsOnUpdate)
        {
            positions = new List<Vector3>
            {
                transform.position + new Vector3(0,0,0),
                transform.position + new Vector3(size.x,0,0),
                transform.position + new Vector3(-size.x,0,0),
                transform.position + new Vector3(0,size.y,0),
                transform.position + new Vector3(0,-size.y,0),
                transform.position + new Vector3(0,0,size.z),
                transform.position + new Vector3(0,0,-size.z),
            };
        }
    }

    private void OnDrawGizmos()
    {
        Gizmos.color = Color.yellow;
        Gizmos.DrawSphere(transform.position, .2f);
        Gizmos.DrawWireSphere(transform.position, range);
    }

    /// <summary>
    /// Returns null if Start has not run yet.
    /// </summary>
    public List<Vector3> GetLoopPositions()
    {
        return positions;
    }
}
