/*
 * Forwards collision enters on this object to PlayerAudio.OnCollision, but only while that
 * PlayerAudio is active and enabled.
 */
using UnityEngine;

public class PlayerAudioCollisionChecker : MonoBehaviour
{
    public PlayerAudio playerAudio;
    
    void Start() {}

    void Update() {}
    
    void OnCollisionEnter(Collision collision)
    {
        if (playerAudio.isActiveAndEnabled)
        {
            playerAudio.OnCollision(collision);
        }
    }
}
