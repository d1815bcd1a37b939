/*
 * Keeps a serialized list of LoopEntryPoint markers, draws a larger sphere at each one in the
 * editor, and finds the marker nearest a given position.
 */
using System.Collections.Generic;
using UnityEngine;

public class LoopEntryPointManager : MonoBehaviour
{
    [SerializeField] List<LoopEntryPoint> points;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    private void OnDrawGizmos()
    {
        Gizmos.color = new Color32(255, 105, 180, 255);
        if (points != null) {
            foreach(LoopEntryPoint e in points) {
                Gizmos.DrawWireSphere(e.transform.position, 2);
            }
        }
    }

    /// <summary>
    /// Needs a non-empty list. The first point seeds the search and stays the result on ties,
    /// because only a strictly smaller distance replaces it.
    /// </summary>
    public LoopEntryPoint GetClosest(Vector3 pos) {
        LoopEntryPoint first = points[0];
        float dist = (pos - first.transform.position).magnitude;

        foreach(LoopEntryPoint p in points) {
            float curDist = (pos -  p.transform.position).magnitude;

            if (curDist < dist) {
                dist = curDist;
                first = p;
            }
        }

        return first;
    }
}
