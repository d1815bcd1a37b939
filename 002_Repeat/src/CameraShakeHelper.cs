/*
 * Lets a scene object fire the shared camera shake with its own time and intensity. Shake can be
 * called directly, or Start binds it to the enter and/or exit events of a PlayerTrigger on the
 * same object.
 */
using UnityEngine;

public class CameraShakeHelper : MonoBehaviour
{
    [Header("Parameters")]
    public float intensity = 1;
    public float time = 1;
    [Header("Automatic binding to PlayerTrigger:")]
    public bool bindOnTriggerEnter;
    public bool bindOnTriggerExit;

    void Start()
    {
        if (bindOnTriggerEnter || bindOnTriggerExit){
            PlayerTrigger playerTrigger = GetComponent<PlayerTrigger>();
            // A PlayerTrigger added here fires every time. An existing PlayerTrigger keeps its own
            // onlyOnce setting.
            if (playerTrigger == null){
                playerTrigger = gameObject.AddComponent<PlayerTrigger>();
                playerTrigger.onlyOnce = false;
            }
            if (bindOnTriggerEnter){
                playerTrigger.onPlayerEntered.AddListener(Shake);
            }
            if (bindOnTriggerExit){
                playerTrigger.onPlayerLeave.AddListener(Shake);
            }
        }
    }

    public void Shake()
    {
        // Routes through the static CameraShake.currentCameraShake.
        CameraShake.Shake(time, intensity);
    }
}
