/*
 * Moves the game on in two ways. A Player-tagged collider entering this trigger goes straight to
 * the referenced scene. LoadNextScene, bound to a PlayerTrigger in Start or called after a delay,
 * first shows the outro screen when its click event exists and continues on the click.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnitySceneReference;
using Repeat.SaveSystem;

public class LoadScene : MonoBehaviour
{

    public SceneReference reference;
    public bool bindOnPlayerTriggerEnter;
    public PlayerTrigger trigger;
    // Start is called before the first frame update

    void Start()
    {
        if (trigger != null && bindOnPlayerTriggerEnter)
        {
            trigger.onPlayerEntered.AddListener(LoadNextScene);
        }
    }

    // Update is called once per frame
    void Update()
    {

    }
    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            SceneSystem.GoTo(reference);
        }
    }

    public void LoadNextScene()
    {
        if (DemoOutroScreen.OnAnyClick != null)
        {
            DemoOutroScreen.OnAnyClick.AddListener(GoToNextScene);
            DemoOutroScreen.CheckSetAndShow();
        }
        else
        {
            GoToNextScene();
        }
    }

    /// <summary>
    /// Removes itself from the click event before loading, so a later click does not run it again.
    /// </summary>
    async void GoToNextScene()
    {
        if (DemoOutroScreen.OnAnyClick != null)
        {
            DemoOutroScreen.OnAnyClick.RemoveListener(GoToNextScene);
        }
        await Repeat.SaveSystem.GameSave.Load(0);
    }

    public void LoadNextSceneDelayed(float delay)
    {
        StartCoroutine(DelayCoroutine(delay));
    }

    IEnumerator DelayCoroutine(float delay)
    {
        yield return new WaitForSeconds(delay);

        LoadNextScene();
    }
}
