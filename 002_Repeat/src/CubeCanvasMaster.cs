/*
 * Shows queued subtitles one at a time. AddToQueue starts a single coroutine that opens the panel,
 * then for each subtitle plays its voice line, sets the text, spawns its dialogue prefab, holds it
 * for its time, and hides it. The coroutine advances only after the matching Report method sets a
 * flag, and every wait also pauses while GameMaster.paused is set. Once the queue is empty, the
 * panel closes, onSubtitlesHidden fires, and the coroutine restarts if more subtitles arrived
 * during closing.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using TMPro;

public class CubeCanvasMaster : MonoBehaviour
{
    private Animator anim;
    private bool shown = false;
    bool showText = true;
    public Image[] images;
    public TMP_Text proText;

    bool showTextFinished = false;
    bool hideTextFinished = false;
    bool showSubsFinished = false;
    bool hideSubsFinished = false;

    public List<Subtitle> subs;

    public UnityEvent onSubtitlesShown;
    public UnityEvent onSubtitlesHidden;

    public CubeVoice cubeVoice;

    public GameObject maskObj;
    public GameObject dialogueObj;

    public IdToEventHolder database;

    private bool paused;

    private bool coroutineRunning = false;

    // Start is called before the first frame update
    void Start()
    {
        anim = GetComponent<Animator>();
        // Registers itself in the static SubtitlesMaster.canvasMaster field, so one instance is
        // expected at a time.
        SubtitlesMaster.canvasMaster = this;
        SetImgsEnabled(false);
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void ReportShowTextFinished()
    {
        Debug.Log("Report show text");
        showTextFinished = true;
    }

    public void ReportHideTextFinished()
    {
        Debug.Log("Report hide text");
        hideTextFinished = true;
    }

    public void ReportShowSubsFinished()
    {
        Debug.Log("Report show subs");
        showSubsFinished = true;
    }

    public void ReportHideSubsFinished()
    {
        Debug.Log("Report hide subs");
        hideSubsFinished = true;
    }

    public void AddToQueue(Subtitle sub)
    {
        subs.Add(sub);
        // The coroutineRunning flag keeps the coroutine to a single instance. Items added while it
        // runs are picked up by its while loop or by the restart at its end.
        if (!coroutineRunning)
        {
            coroutineRunning = true;
            StartCoroutine(ShowSubtitlesCoroutine());
        }
    }

    IEnumerator ShowSubtitlesCoroutine()
    {
        Debug.Log("ShowingSubs " + subs.Count);
        if(GameMaster.paused)
            yield return new WaitUntil(() => (!GameMaster.paused));

        SetImgsEnabled(true);
        shown = true;
        anim.SetBool("SubsVisible", shown);
        onSubtitlesShown.Invoke();
        if (!showSubsFinished)
            yield return new WaitUntil(() => (showSubsFinished));

        // Every flag is cleared after each wait so a stale report cannot satisfy the next wait.
        PurgeReports();

        CreatePrefabObject();

        while (subs.Count > 0)
        {
            if (GameMaster.paused)
                yield return new WaitUntil(() => (!GameMaster.paused));

            Debug.Log("ShowingSubs while loop " + subs.Count);

            //showing text
            cubeVoice.PlayLine(subs[0].id);
            // subs[0] is read but only removed after its display time, so the current subtitle
            // stays at the head of the list while shown.
            proText.text = subs[0].text;

            CreatePrefabObject();

            showText = true;
            anim.SetBool("ShowText", showText);

            yield return new WaitUntil(() => (showTextFinished));
            PurgeReports();

            if (GameMaster.paused) 
                yield return new WaitUntil(() => (!GameMaster.paused));

            float t = 0;
            // The hold time advances only while unpaused. For example, a subtitle with time 3
            // stays up for 3 seconds of unpaused play.
            while (t < subs[0].time)
            {
                if(!GameMaster.paused)
                    t += Time.deltaTime;
                yield return null;
            }

            t = 0;

            subs.RemoveAt(0);

            if (GameMaster.paused)
                yield return new WaitUntil(() => (!GameMaster.paused));

            showText = false;
            anim.SetBool("ShowText", showText);

            yield return new WaitUntil(() => (hideTextFinished));

            PurgeReports();
        }

        if (GameMaster.paused)
            yield return new WaitUntil(() => (!GameMaster.paused));

        Debug.Log("Hide subs" + subs.Count);
        shown = false;
        anim.SetBool("SubsVisible", shown);

        yield return new WaitUntil(() => (hideSubsFinished));

        PurgeReports();
        SetImgsEnabled(false);
        yield return new WaitForSeconds(0.5f);
        onSubtitlesHidden.Invoke();
        Debug.Log("SubsHidden, bye");
        coroutineRunning = false;
        // Subtitles queued during the closing animation find coroutineRunning still true and are
        // only added to the list, so this check starts a new pass for them.
        if (subs.Count > 0)
        {
            coroutineRunning = true;
            StartCoroutine(ShowSubtitlesCoroutine());
        }
    }

    void CreatePrefabObject()
    {
        // Uses the head subtitle's id, so the list must not be empty. The previous dialogue object
        // is only deactivated, not destroyed, and each new instance is parented to maskObj at its
        // pose.
        var evnt = database.GetEvent(subs[0].id);
        if (evnt.prefab != null)
        {
            if(dialogueObj != null)
            {
                Debug.Log("disable Obj");
                dialogueObj.SetActive(false);
            }
            Debug.Log("Create dialogue obj");
            dialogueObj = Instantiate(evnt.prefab, maskObj.transform.position, maskObj.transform.rotation, maskObj.transform);
        } else
        {
            Debug.LogError("Prefab for id: "+subs[0].id+" is null");
        }
    }

    void PurgeReports()
    {
        hideTextFinished = false;
        showTextFinished = false;
        hideSubsFinished = false;
        showSubsFinished = false;
    }

    void SetImgsEnabled(bool state)
    {
        foreach(Image image in images)
        {
            image.enabled = state;
        }
    }
}
