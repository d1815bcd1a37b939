/*
 * Runs the demo outro panel. CheckSetAndShow goes through the static instance set in Start: it
 * strikes through the text of each of the five demo achievements found in AchievementSystem, or
 * shows only the all-completed text once all five are found. Then it fades the panel in. The next
 * key press from InputMaster hides the panel at once, unregisters the handler and raises the
 * static OnAnyClick event.
 */
using Repeat.Achievements;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.Events;

public class DemoOutroScreen : MonoBehaviour
{
    /// <summary>
    /// Set in Start, so CheckSetAndShow can only be used after this component's Start has run.
    /// </summary>
    static DemoOutroScreen current;

    [SerializeField]
    TMP_Text achievBagText;

    [SerializeField]
    TMP_Text achievAllCoinsText;

    [SerializeField]
    TMP_Text achievHoopText;

    [SerializeField]
    TMP_Text achievVrText;

    [SerializeField]
    TMP_Text achievSpeedrunText;

    [SerializeField]
    TMP_Text notAllAchievsCompletedText;

    [SerializeField]
    TMP_Text allAchievsCompletedText;


    public static UnityEvent OnAnyClick;

    private void Start()
    {
        current = this;
        // The event is recreated here, so listeners added before this Start are dropped.
        OnAnyClick = new UnityEvent();
    }


    /// <summary>
    /// Sets the correct achievements as successfull on the demo outro and displays it to the user.
    /// </summary>
    public static void CheckSetAndShow()
    {
        current.CheckAndSet();
        current.Show();
    }


    void Show()
    {
        // register for the user to click any key
        InputMaster.onAnyKeyPressed.AddListener(Hide);

        // Hide is registered before the fade starts, so a key press during the fade already closes
        // the panel.
        StartCoroutine(UIHelper.CrossFadeCanvasGroup(GetComponent<CanvasGroup>(), 1.0f, 0.2f, UIHelper.Ease_InOutCubic));
    }

    void Hide()
    {
        // deregister
        GetComponent<CanvasGroup>().alpha = 0f;
        // Removing the listener makes each Show answer to a single key press.
        InputMaster.onAnyKeyPressed.RemoveListener(Hide);

        OnAnyClick.Invoke();
    }


    void CheckAndSet()
    {
        // Every collected achievement is compared against all five codenames; each match
        // increments count and strikes through the matching line.
        HashSet<Data> collectedAchievements = AchievementSystem.CollectedAchievements;

        int count = 0;

        foreach (var achiev in collectedAchievements)
        {
            if(achiev.codename == "L1DEMO_AllCoins")
            {
                count++;
                achievAllCoinsText.fontStyle = FontStyles.Strikethrough;
            }

            if (achiev.codename == "L1DEMO_CheckVR")
            {
                count++;
                achievVrText.fontStyle = FontStyles.Strikethrough;
            }

            if (achiev.codename == "L1DEMO_Finished")
            {
                count++;
                achievBagText.fontStyle = FontStyles.Strikethrough;
            }

            if (achiev.codename == "L1DEMO_HeadHoopHit")
            {
                count++;
                achievHoopText.fontStyle = FontStyles.Strikethrough;
            }

            if (achiev.codename == "L1DEMO_SpeedrunWithCassettes")
            {
                count++;
                achievSpeedrunText.fontStyle = FontStyles.Strikethrough;
            }

            // The check runs inside the loop and count only grows, so the outcome after the last
            // item decides. For example, with 3 of the 5 collected, the three lines get struck and
            // the all-completed text is hidden. With an empty set nothing is changed, and every
            // text keeps its scene state.
            if(count >= 5)
            {
                achievBagText.gameObject.SetActive(false);
                achievAllCoinsText.gameObject.SetActive(false);
                achievHoopText.gameObject.SetActive(false);
                achievSpeedrunText.gameObject.SetActive(false);
                achievVrText.gameObject.SetActive(false);
                notAllAchievsCompletedText.gameObject.SetActive(false);
                allAchievsCompletedText.gameObject.SetActive(true);

            }
            else
            {
                allAchievsCompletedText.gameObject.SetActive(false);
            }

        }
    }

    





}
