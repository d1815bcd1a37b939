/*
 * Counts Update frames from each enable. Once frameCount is reached, it disables itself,
 * deactivates its own GameObject and activates the crash emitter's GameObject.
 */
using UnityEngine;

public class Demo_HotfixShortcut : MonoBehaviour
{
    public uint frameCount;
    private uint currentFrame = 0;

    public FMODUnity.StudioEventEmitter crashEmitter;

    bool hasInitialized = false;

    private void OnEnable()
    {
        // Re-enabling restarts the count from zero.
        currentFrame = 0;
    }

    // Update is called once per frame
    void Update()
    {
        // With frameCount 3, Updates at counts 0, 1 and 2 pass and the fourth Update fires the
        // switch; a frameCount of 0 fires on the first Update.
        if (currentFrame >= frameCount)
        {
            enabled = false;
            gameObject.SetActive(false);
            crashEmitter.gameObject.SetActive(true);


        }
        currentFrame++;

    }
}
