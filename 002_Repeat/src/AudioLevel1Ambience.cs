/*
 * Each frame moves parameterVal toward a target based on the player's height and sends it as
 * Ambience_Progress.
 */
using UnityEngine;

public class AudioLevel1Ambience : MonoBehaviour
{
    public PlayerController player;
    public FMODUnity.StudioEventEmitter ambienceEmitter;
    public float minY;
    public float maxY;
    public float parameterVal; 
    void Start()
    {
       
    }

    void Update()
    {

        float playerY = player.transform.position.y;
        // The target is the height fraction between minY and maxY, scaled to 0..100, doubled and
        // clamped; for example, a player halfway up gives 50 × 2 = 100.
        float a = Mathf.Clamp(Mathf.Lerp(0, 100, (playerY - minY) / (maxY - minY))*2f,0,100);
        // The value moves 20 units per second toward the target, so it oscillates around it
        // instead of settling exactly.
        if (a < parameterVal)
        {
            parameterVal -= Time.deltaTime * 20f;
        }
        else
        {
            parameterVal += Time.deltaTime *20f;
        }
        ambienceEmitter.SetParameter("Ambience_Progress", parameterVal);
    }
}
