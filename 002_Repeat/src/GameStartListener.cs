/*
 * Relays the main menu's first-play event to an event set in the Inspector.
 */
using UnityEngine;
using UnityEngine.Events;

public class GameStartListener : MonoBehaviour
{
    public UnityEvent onGameStarted;

    private void Start()
    {
        MainMenu.OnFirstPlay.AddListener(OnFirstPlay);
    }

    void OnFirstPlay()
    {
        onGameStarted.Invoke();
    }

    private void Update()
    {

    }
}
