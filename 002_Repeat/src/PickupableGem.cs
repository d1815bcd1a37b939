/*
 * Runs the scripted pickup of a level gem and reports it to GameState. Start hides the object if
 * GameState already records the gem. Once the hairpin is owned, either at Start or later through
 * onHairpinObtained, Start also connects the scripted movement's entry trigger to PlayerEntered.
 * PlayerEntered places the movement target beside the player and starts the movement. When the
 * movement reaches its pivot, PickupCoroutine shrinks the gem, records it, ends the sequence and
 * deactivates this object. If canRespawn is set, a loop calls Reset on StaticObject whenever the
 * player is far away.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;

[SelectionBase]
public class PickupableGem : MonoBehaviour
{
    public GameObject gemGameObject;
    public string gemId = "gemLX";

    public ScriptedPlayerMovement scriptedMovement;

    public UnityEvent onPickupStarted;
    public UnityEvent onGemDisappeared;
    public UnityEvent onPickupEnded;

    /// <summary>
    /// Shared by both subscription paths, so PlayerEntered is added to the entry trigger at most
    /// once, even if the hairpin event fires after Start has already subscribed.
    /// </summary>
    bool subscribedToScriptedMovementOnPlayerEntered = false;

    [Header("Respawn")]
    public bool canRespawn;
    public float thresholdDistance = 1000;
    public float respawnCooldown = 30;


    void Start()
    {
        bool thisGemObtained = false;
        // Only the ids gemL1 to gemL5 are looked up; any other id, including the default, counts
        // as not obtained.
        switch (gemId)
        {
            case "gemL1":
                thisGemObtained = GameState.HasGem1;
                break;
            case "gemL2":
                thisGemObtained = GameState.HasGem2;
                break;
            case "gemL3":
                thisGemObtained = GameState.HasGem3;
                break;
            case "gemL4":
                thisGemObtained = GameState.HasGem4;
                break;
            case "gemL5":
                thisGemObtained = GameState.HasGem5;
                break;
        }
        if (thisGemObtained)
        {
            Debug.Log("pickuapble gem was already picked up, disabling gameobject");
            gameObject.SetActive(false);
        }
        if (GameState.HasHairpin && !subscribedToScriptedMovementOnPlayerEntered)
        {
            subscribedToScriptedMovementOnPlayerEntered = true;
            scriptedMovement.entryTrigger.onPlayerEntered.AddListener(PlayerEntered);
        }
        GameState.onHairpinObtained += HairPinObtainedInThisLevel;

        scriptedMovement.onPivotReached.AddListener(PivotReached);
        if (canRespawn)
            StartCoroutine(CheckForRespawnCoroutine());
    }  

    private void OnDestroy()
    {
        GameState.onHairpinObtained -= HairPinObtainedInThisLevel;
    }

    void HairPinObtainedInThisLevel()
    {
        if (!subscribedToScriptedMovementOnPlayerEntered)
        {
            subscribedToScriptedMovementOnPlayerEntered = true;
            scriptedMovement.entryTrigger.onPlayerEntered.AddListener(PlayerEntered);
        }
    }

    void PlayerEntered()
    {
        Vector3 distance = gemGameObject.transform.position - scriptedMovement.targetTransform.transform.position;
        // The target is placed 0.1 units from the player's current position, toward the gem as
        // seen from the target's old spot, and is then turned to face this object.
        scriptedMovement.targetTransform.transform.position = GameMaster.currentController.transform.position + distance.normalized * 0.1f;
        scriptedMovement.targetTransform.LookAt(transform, Vector3.up);

        scriptedMovement.StartMovement();
    }

    void PivotReached()
    {
        StartCoroutine(PickupCoroutine());
    }

    IEnumerator PickupCoroutine()
    {
        onPickupStarted.Invoke();
        GameMaster.currentController.states.ReportGemPickupStarted();
        StartCoroutine(ShrinkGem(0.5f));
        // The shrink lasts 0.5 s, the gem is hidden at 1 s, and the pickup-ended reports come 1 s
        // later, 2 s after the pivot was reached.
        yield return new WaitForSeconds(1);
        gemGameObject.SetActive(false);

        // gem acquired
        onGemDisappeared.Invoke();
        GameState.ReportGemPickedUp(gemId);

        yield return new WaitForSeconds(1);
        GameMaster.currentController.states.ReportGemPickupEnded();
        onPickupEnded.Invoke();
        scriptedMovement.Leave();

        gameObject.SetActive(false);
    }

    IEnumerator ShrinkGem(float time)
    {
        float t = 0;
        Vector3 origScale = gemGameObject.transform.localScale;
        while (t < time)
        {
            // The smooth curve maps the elapsed fraction onto a scale from the original size down
            // to zero.
            gemGameObject.transform.localScale = Vector3.Lerp(origScale, Vector3.zero, UtilityCurves.GetSmoothCurve().Evaluate(t / time));
            t += Time.deltaTime;
            yield return null;
        }
    }

    IEnumerator CheckForRespawnCoroutine()
    {
        // Runs one check every respawnCooldown seconds; deactivating the object, as
        // PickupCoroutine does, also stops this coroutine.
        while (gameObject.activeSelf)
        {
            yield return new WaitForSeconds(respawnCooldown);
            float dist = (transform.position - GameMaster.currentController.transform.position).magnitude;
            Debug.Log($"PickupableGem.cs: current dist: {dist}");
            // With the default values, Reset is called only if the player is more than 1000 units
            // away at one of the 30-second checks.
            if (dist > thresholdDistance)
            {
                GetComponent<StaticObject>().Reset();
            }
        }
    }
}
