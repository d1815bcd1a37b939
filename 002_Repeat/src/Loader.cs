/*
 * Shows targetImage from SceneSystem's change-start event to its change-finish event, and
 * subscribes only while this component is enabled.
 */
using UnityEngine;
using UnityEngine.UI;

public class Loader : MonoBehaviour
{
    public Image targetImage;

    void OnEnable()
    {
        SceneSystem.OnSceneChangeStarted += Show;
        SceneSystem.OnSceneChangeFinished += Hide;
    }

    void OnDisable()
    {
        SceneSystem.OnSceneChangeStarted -= Show;
        SceneSystem.OnSceneChangeFinished -= Hide;
    }

    void Show()
    {
        targetImage.enabled = true;
    }

    void Hide()
    {
        targetImage.enabled = false;
    }
}
