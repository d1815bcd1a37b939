/*
 * Runs the reactor's gem exchange through a ScriptedPlayerMovement. When the player enters, the
 * scripted animation plays only if GameState.HasHairpin is set. When the pivot is reached, a
 * player with the hairpin gets PlayGemExchange, and otherwise both finishing events fire at once.
 * The exchange lights diode 0 and then one diode per collected gem while flashing that gem, one
 * second apart. It then slides the two door halves apart by the gap for that gem count and fires
 * OnGemExchangeFinished. OnDropChandelier fires when the AnimEvent component's event does.
 */
using System.Collections;
using UnityEngine;

public class ReactorController : MonoBehaviour
{
    public ScriptedPlayerMovement scriptedMovement;
    public HairPinManager hairPinManager;

    [Header("Diodes")]
    public DiodeController[] diodes;
    public Color litDiodeColor;
    public Color dimDiodeColor;

    [Header("Door")]
    public Animator doorAnimator;
    public FMODUnity.StudioEventEmitter doorOpenEmitter;
    public GameObject leftDoor;
    public GameObject rightDoor;

    /// <summary>
    /// The array is indexed directly by the gem count, so element n is used when n gems are
    /// collected.
    /// </summary>
    [System.Serializable]
    public struct CollectedToDoorGapSize
    {
        public int amountCollected;
        public float doorGapSize;
    }
    public CollectedToDoorGapSize[] gemCollectedToDoorOpening;

    public UnityEngine.Events.UnityEvent OnGemExchangeFinished;
    public UnityEngine.Events.UnityEvent OnDropChandelier;

    void Start()
    {
        // A duration of 0 dims every diode at once.
        foreach(var diode in diodes)
        {
            diode.SetColor(dimDiodeColor, 0f);
        }

        scriptedMovement.onPlayerEntered.AddListener(() =>
        {
            if (GameState.HasHairpin)
            {
                scriptedMovement.playAnimation = true;
            }
            else
            {
                scriptedMovement.playAnimation = false;
            }
        });

        scriptedMovement.onPivotReached.AddListener(() =>
        {
            if(GameState.HasHairpin)
            StartCoroutine(PlayGemExchange());
            else
            {
                OnGemExchangeFinished.Invoke();
                OnDropChandelier.Invoke();
            }
        });
    }

    IEnumerator PlayGemExchange()
    {
        // A new listener is added each time the exchange runs.
        gameObject.GetComponent<AnimEvent>().animEvent.AddListener(() =>
        {
            OnDropChandelier.Invoke();
        });
        diodes[0].SetColor(litDiodeColor, 0.15f);
        int amountCollected = GameState.GemsCollectedCount;
        Debug.Log("gem exchange " + amountCollected);
        yield return new WaitForSeconds(1f);
        // Gem i lights diode i + 1, so the diodes need one more entry than the gem count. E.g. 3
        // gems light diodes 1 to 3, and the door starts after 1 + 3 + 2 = 6 seconds.
        for (int i = 0; i < amountCollected; i++)
        {
            diodes[i + 1].SetColor(litDiodeColor, 0.15f);
            hairPinManager.FlashGem(i);
            yield return new WaitForSeconds(1f);
        }
        yield return new WaitForSeconds(2f);
        doorAnimator.SetBool("DoorOpening", true);

        // The opposite signs move the halves apart. E.g. a gap of 0.5 moves the left door +0.5 and
        // the right door -0.5 along local x.
        StartCoroutine(OpenDoor(leftDoor, gemCollectedToDoorOpening[amountCollected].doorGapSize));
        StartCoroutine(OpenDoor(rightDoor, -gemCollectedToDoorOpening[amountCollected].doorGapSize));

        // The door animator's flag stays on for 2 seconds, the same length as OpenDoor.
        yield return new WaitForSeconds(2f);
        doorAnimator.SetBool("DoorOpening", false);
        OnGemExchangeFinished.Invoke();
    }

    IEnumerator FlashDiode(GameObject diode, float amount)
    {
        Debug.Log("Flash diode " + diode.name);
        float t = 0;
        float time = 0.5f;
        Vector3 targetPos = diode.transform.localPosition + Vector3.up * amount;
        while(t < time)
        {
            // Each frame blends from the current position rather than the start, so the diode
            // moves fastest at first.
            diode.transform.localPosition = Vector3.Lerp(diode.transform.localPosition, targetPos, t / time);
            t += Time.deltaTime;
            yield return null;
        }
        yield return null;
    }

    IEnumerator OpenDoor(GameObject door, float amount)
    {
        float t = 0;
        float time = 2f;
        Vector3 pos = door.transform.localPosition;
        Vector3 targetPos = door.transform.localPosition + Vector3.right  * amount;
        doorOpenEmitter.Play();
        while (t < time)
        {
            // Eases along the shared smooth curve over 2 seconds. Both doors play and stop the
            // same emitter.
            door.transform.localPosition = Vector3.Lerp(pos, targetPos, UtilityCurves.GetSmoothCurve().Evaluate(t / time));
            t += Time.deltaTime;
            yield return null;
        }
        doorOpenEmitter.Stop();
        // The loop ends before t reaches 2, so the door is snapped to the exact target.
        door.transform.localPosition = targetPos;
    }


}
