/*
 * Deactivates its GameObject after a set number of Update frames since it was last enabled.
 */
using UnityEngine;

public class DisableAfterFrameCount : MonoBehaviour
{
    public uint frameCount;
    private uint currentFrame = 0;

    private void OnEnable()
    {
        currentFrame = 0;
    }

    // Update is called once per frame
    void Update()
    {
        // With frameCount 2, Updates at counts 0 and 1 pass and the third deactivates the object;
        // OnEnable resets the count when the object is turned back on.
        if (currentFrame >= frameCount)
        {
            gameObject.SetActive(false);
        }
        currentFrame++;

    }
}
