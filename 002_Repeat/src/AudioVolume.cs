/*
 * Each frame moves an emitter object to the point that a runtime-added ClosestPointToVolume
 * reports for the player and a box collider. The player is taken from GameMaster.currentController
 * in Start.
 */
using UnityEngine;

public class AudioVolume : MonoBehaviour
{
    public GameObject emitter;
    public BoxCollider col;

    PlayerController player;
    public bool considerLooping = true;
    public Vector3 closestPoint;
    ClosestPointToVolume cptv;

    void Start()
    {
        player = GameMaster.currentController;
        // The helper is created and configured only here, so considerLooping is copied once and
        // later inspector changes do not reach it.
        cptv = gameObject.AddComponent<ClosestPointToVolume>();
        cptv.considerLooping = considerLooping;
        cptv.target = player.transform;
        cptv.SetTrigger(col);
    }

    void Update()
    {
        if (player != null)
        {
            closestPoint = cptv.GetClosestPoint();
            emitter.transform.position = closestPoint;
        }
    } 
    private void OnDrawGizmos()
    {
        Gizmos.color = Color.yellow;

        if (emitter != null)
            Gizmos.DrawWireSphere(emitter.transform.position, 0.4f);
        if (col != null)
        {
            Gizmos.matrix = transform.localToWorldMatrix;
            Gizmos.DrawWireCube(col.center, col.size);
        }
    }
}
