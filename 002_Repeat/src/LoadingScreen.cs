/*
 * Fades a canvas group in when a scene change starts and out when it finishes, with each fade
 * lasting SceneSystem.Delay.
 */
using UnityEngine;

public class LoadingScreen : MonoBehaviour
{
    public CanvasGroup loadingScreenGroup;

    void Awake()
    {
        // With only the persistent scene loaded, the group starts opaque and the fade-in is
        // skipped, so the first load never fades in from clear.
        if (SceneSystem.IsOnlyPersistentLoaded())
        {
            loadingScreenGroup.alpha = 1f;
        }

        SceneSystem.OnSceneChangeStarted += OnSceneChangeStarted;
        SceneSystem.OnSceneChangeFinished += OnSceneChangeFinished;
    }

    void OnDestroy()
    {
        SceneSystem.OnSceneChangeStarted -= OnSceneChangeStarted;
        SceneSystem.OnSceneChangeFinished -= OnSceneChangeFinished;
    }

    void OnSceneChangeStarted()
    {
        if (!SceneSystem.IsOnlyPersistentLoaded())
            StartCoroutine(UIHelper.CrossFadeCanvasGroup(loadingScreenGroup, 1f, SceneSystem.Delay));
    }

    void OnSceneChangeFinished()
    {
        StartCoroutine(UIHelper.CrossFadeCanvasGroup(loadingScreenGroup, 0f, SceneSystem.Delay));
    }
}
