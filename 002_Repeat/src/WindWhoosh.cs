/*
 * When the player leaves the sibling PlayerTrigger faster than velocityThreshold, moves the
 * emitter to the player's rigidbody and plays a whoosh with volume and pitch parameters.
 */
using UnityEngine;

[RequireComponent(typeof(PlayerTrigger))]
public class WindWhoosh : MonoBehaviour
{
    public FMODUnity.StudioEventEmitter emitter;
    public float velocityThreshold = 35f;
    [Range(0, 1)]
    public float volumeMultiplier = 1f;
    public float pitchAddition = 0f;
    void Start()
    {
        GetComponent<PlayerTrigger>().onPlayerLeaveWithReference.AddListener(PlayerLeave);
    }

    private void PlayerLeave(Collider col)
    {
        // Speed comes from the collider's attached rigidbody; a collider without one logs an error
        // and plays nothing.
        Rigidbody rb = col.attachedRigidbody;
           
        if (rb == null)
        {
            Debug.LogError("no rigidbody found from player");
            return;
        }

        if (rb.velocity.magnitude > velocityThreshold)
        {
            Debug.Log("play whoosh");
            emitter.transform.position = rb.transform.position;
            emitter.EventInstance.setParameterByName("VolumeMultiplier", volumeMultiplier);
            emitter.EventInstance.setParameterByName("PitchAddition", pitchAddition);
            emitter.Play();
        }
    }

   
    void Update()
    {
       
    }
}
