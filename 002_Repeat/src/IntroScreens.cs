/*
 * Shows a sequence of intro panels one at a time, advancing on onAnyKeyPressed with a one-second
 * cooldown and crossfading panels; the main menu is appended as the last step, and reaching it
 * fades out the container, unpauses and reports completion to MainMenu. With showIntroScreens off,
 * the container is hidden and the main menu faded in immediately.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class IntroScreens : MonoBehaviour
{
    [SerializeField] private CanvasGroup containerGroup;
    [SerializeField] private List<CanvasGroup> groups;
    [SerializeField] private CanvasGroup mainMenu;
    private CanvasGroup current;
    private int currentid;

    private Coroutine fadeOutCoroutine;
    private Coroutine fadeInCoroutine;

    /// <summary>
    /// Starts at 0, so key presses in the first second are ignored.
    /// </summary>
    private float cooldown;

    public bool showIntroScreens;

    private bool subscribedToGameReset;

    public void Start()
    {
        Debug.Log("Intro screens start");

        if (showIntroScreens)
        {
            currentid = 0;
            containerGroup.alpha = 1.0f;
            containerGroup.interactable = true;

            // The first panel is shown instantly, without a fade.
            current = groups[0];
            current.alpha = 1f;

            groups.Add(mainMenu);
            mainMenu.GetComponent<MainMenu>().Hide(false);
            InputMaster.onAnyKeyPressed.AddListener(Next);

            // Start is itself the game-reset handler, so the flag prevents subscribing again each
            // time reset reruns it.
            if (!subscribedToGameReset)
            {
                GameMaster.OnGameReset += Start;
                subscribedToGameReset = true;
            }

        } else
        {
            containerGroup.alpha = 0;
            containerGroup.interactable = false;

            mainMenu.interactable = true;
            mainMenu.GetComponent<MainMenu>().Show(animate: false);
            StartCoroutine(UIHelper.CrossFadeCanvasGroup(mainMenu, 1.0f, 0.2f, UIHelper.Ease_InOutCubic));
        }
    }

    private void Update()
    {
        // Unscaled time keeps the cooldown running while the game is paused with a zero time
        // scale.
        cooldown += Time.unscaledDeltaTime;
    }
    private void Next()
    {
        // Example: a press 0.4 s after the last accepted one is ignored and does not reset the
        // timer; a press at 1.1 s is accepted.
        if (cooldown < 1f)
        {
            return;
        }
        cooldown = 0;

        // Once the main menu is current, further presses do nothing.
        if (current == mainMenu)
        {
            return;
        }

        current.interactable = false;

        //fade out previous panel
        if (fadeOutCoroutine != null)
        {
            StopCoroutine(fadeOutCoroutine);
        }
        fadeOutCoroutine = StartCoroutine(UIHelper.CrossFadeCanvasGroup(current, 0.0f, 0.2f, UIHelper.Ease_InOutCubic));

        currentid++;

        current = groups[currentid];
        current.interactable = true;

        //fade in next panel (unless it's the last one)
        if (fadeInCoroutine != null)
        {
            StopCoroutine(fadeInCoroutine);
        }

        if (current == mainMenu)
        {
            // Reaching the main menu hides the whole intro container instead of fading the menu
            // in, and stops listening for key presses.
            StartCoroutine(UIHelper.CrossFadeCanvasGroup(containerGroup, 0.0f, 0.2f, UIHelper.Ease_InOutCubic));
            containerGroup.interactable = false;
            GameMaster.SetPauseState(false);
            InputMaster.onAnyKeyPressed.RemoveListener(Next);
            mainMenu.GetComponent<MainMenu>().ReportIntroScreenFinished();
        } else
        {
            fadeInCoroutine = StartCoroutine(UIHelper.CrossFadeCanvasGroup(current, 1.0f, 0.2f, UIHelper.Ease_InOutCubic));
        }

    }

}
