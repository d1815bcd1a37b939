/*
 * Moves a cube between the player and points in the world by blending the sources of a
 * ParentConstraint. Source 0 is the one the cube leaves and returns to, and source 1 holds the
 * current destination. Coroutines animate the source weights, the overall constraint weight and
 * the cube's scale over half a second, and most moves call StopAllCoroutines first so that only
 * one blend drives the constraint. The static ReportButtonDistance methods reach the instance
 * through currentCubeMaster, which Awake sets, and they are ignored while FreeCube has made the
 * cube autonomous.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Animations;
using UnityEngine.Events;
using FMODUnity;

public class CubeMaster : MonoBehaviour
{
    public HeadMode cubeMode;
    /// <summary>
    /// Holds the mode seen in the previous Update, so a changed cubeMode triggers one
    /// onCubeModeChanged call in the next Update.
    /// </summary>
    HeadMode lastFrameCubeMode;

    public HeadDestination currentDest;
    public GameObject cube;
    public ParentConstraint constraint;

    public static CubeMaster currentCubeMaster;
    public UnityEvent OnCubeLeave;
    public UnityEvent OnCubeReturnStarted;
    public UnityEvent OnCubeReturnEnded;

    /// <summary>
    /// Static and created only while still null, so listeners added through one instance stay
    /// attached for later instances.
    /// </summary>
    public static UnityEvent onCubeModeChanged;
    public StudioEventEmitter cubeOut;
    public StudioEventEmitter cubeBack;
    /// <summary>
    /// Captured in Start before any blend runs; the outgoing blend starts from this weight and the
    /// return blend eases back to it.
    /// </summary>
    float defaultOverallConstraintWeight;
    public bool startAtDestination;
    /// <summary>
    /// Set by FreeCube and cleared by ReturnCube. While it is true, the button-distance reports are
    /// ignored and further FreeCube calls crossfade between destinations.
    /// </summary>
    bool isAutonomous = false;
    bool thrown = false;
    public GameObject cubeDestinationNearPlayerPrefab;
    GameObject cubeDestNearPlayer;

    PlayerController c;
    PlayerStates states;
    public CubeScriptAnimation cubeAnim;
    [Header("Throwable")]
    HeadDestination throwableCubeDest;
    PlayerAbilities abilities;

    private void OnEnable()
    {
        LoopState.OnLoopStateChanged += StateChanged;
    }
    private void OnDisable()
    {
        LoopState.OnLoopStateChanged -= StateChanged;
    }
    void Awake()
    {
        // The last instance to wake becomes the target of the static report methods.
        currentCubeMaster = this;

        if (onCubeModeChanged == null)
        {
            onCubeModeChanged = new UnityEvent();
        }
        c = transform.root.GetComponent<PlayerController>();
        states = transform.root.GetComponent<PlayerStates>();
        abilities = transform.root.GetComponent<PlayerAbilities>();
    }
    void Start()
    {
        c.OnPlayerEdgeCross.AddListener(EdgeCrossed);
        defaultOverallConstraintWeight = constraint.weight;
        if (startAtDestination)
        {
            SetDestinationInstant(currentDest);
        }
    }
    /// <summary>
    /// Jumps straight to the end state of CubeToDestCoroutine, with no sound, events or animation:
    /// source 0 at weight 0, source 1 on the destination at weight 1, full constraint weight and
    /// scale 0.16.
    /// </summary>
    public void SetDestinationInstant(HeadDestination destination)
    {
        currentDest = destination;
        cubeMode = HeadMode.free;
        ConstraintSource s = new ConstraintSource();
        s.sourceTransform = destination.transform;

        ConstraintSource c = constraint.GetSource(0);
        cube.transform.localScale = Vector3.one * 0.16f;

        c.weight = 0;
        s.weight = 1;

        constraint.SetSource(0, c);
        constraint.SetSource(1, s);

        constraint.weight = 1;
    }
    public void SetDestinationNearPlayer()
    {
        // The helper destination is created from the prefab once and reused on later calls.
        if (cubeDestNearPlayer == null)
        {
            cubeDestNearPlayer = Instantiate(cubeDestinationNearPlayerPrefab);
        }
        FreeCube(cubeDestNearPlayer.GetComponent<HeadDestination>());
    }
    // Update is called once per frame
    void Update()
    {
        if (cubeMode != lastFrameCubeMode)
        {
            CubeModeChanged();
            lastFrameCubeMode = cubeMode;
        }
        if (cubeMode != HeadMode.free)
        {
            // Zeroing this makes CubeScriptAnimation ease its flying offset away while the cube is
            // not free.
            cubeAnim.velocityMagnitude = 0;
        }
    }

    void ThrowCube()
    {
        if (cubeMode == HeadMode.free)
        {
            if (thrown)
            {
                thrown = false;
                StopAllCoroutines();
                StartCoroutine(CubeBackFromDestCoroutine());
            }
        }
        else
        {
            thrown = true;
            if (throwableCubeDest != null)
            {
                Destroy(throwableCubeDest.gameObject);
            }
            StopAllCoroutines();
            StartCoroutine(CubeToDestCoroutine(throwableCubeDest));
            StartCoroutine(AutomaticReturn());
        }
    }
    /// <summary>
    /// Keeps the thrown cube out until two seconds pass or until its destination has moved four
    /// units while its velocity points within 90 degrees of gravity, then returns the cube. For
    /// example, falling 0.1 units per frame ends the wait after 40 frames, provided that happens
    /// within two seconds.
    /// </summary>
    IEnumerator AutomaticReturn()
    {
        float t = 0;
        float time = 2;
        float distanceTravelledDown = 0;
        Vector3 lastFramePositon = throwableCubeDest.transform.position;
        Rigidbody throwableRigidbody = throwableCubeDest.GetComponent<Rigidbody>();
        while (t < time && distanceTravelledDown < 4)
        {
            if (Vector3.Angle(throwableRigidbody.velocity, Physics.gravity) < 90)
            {
                distanceTravelledDown += (lastFramePositon - throwableCubeDest.transform.position).magnitude;
            }

            t += Time.deltaTime;
            lastFramePositon = throwableCubeDest.transform.position;
            yield return null;
        }
        StartCoroutine(CubeBackFromDestCoroutine());
    }
    void CubeModeChanged()
    {
        onCubeModeChanged.Invoke();
        switch (cubeMode)
        {
            case HeadMode.atPlayer:
                break;
            case HeadMode.atRest:
                break;
            case HeadMode.free:
                break;
            default:
                break;
        }
    }
    /// <summary>
    /// In an additive loop, only a new selection matters, and it calls Open. In any other loop
    /// type, only the return to SelectedLoop.None matters, and it calls Close.
    /// </summary>
    public void StateChanged(SelectedLoop direction, Vector3 directionVector)
    {
        if (LoopState.CurrentLoopType == LoopType.Additive)
        {
            if (direction != SelectedLoop.None)
            {
                Open();
            }
        }
        else
        {
            if (direction == SelectedLoop.None)
            {
                Close();
            }
        }
    }
    void Open()
    {
    }
    void Close()
    {
    }

    public static void ReportButtonDistanceEnter(HeadDestination dest)
    {
        if(currentCubeMaster.isAutonomous){
            return;
        }
        // Stopping the running blend means that entering a button's range during a return restarts
        // the outgoing move toward that destination.
        currentCubeMaster.StopAllCoroutines();
        currentCubeMaster.StartCoroutine(currentCubeMaster.CubeToDestCoroutine(dest));
    }
    public static void ReportButtonDistanceLeft(HeadDestination dest)
    {
        if(currentCubeMaster.isAutonomous){
            return;
        }
        currentCubeMaster.StopAllCoroutines();
        currentCubeMaster.StartCoroutine(currentCubeMaster.CubeBackFromDestCoroutine());
    }
    public void SetDestinationCube(HeadDestination dest)
    {
        StartCoroutine(ChangeDestination(dest));
    }
    public void FreeCube(HeadDestination dest)
    {
        // When the cube is already autonomous, it crossfades to dest through ChangeDestination
        // instead of flying out from the player again.
        if (isAutonomous)
        {
            SetDestinationCube(dest);
            return;
        }
        isAutonomous = true;
        StartCoroutine(CubeToDestCoroutine(dest));
    }
    public void ReturnCube()
    {
        isAutonomous = false;
        StartCoroutine(CubeBackFromDestCoroutine());
    }
    /// <summary>
    /// Fades source 0 out and the new source 1 in over 0.5 seconds along the smooth curve. Scale
    /// grows from 0.1 to 0.16, and the constraint weight rises from its default to 1. With a
    /// default of 0.8 and a curve value of 0.5, the constraint weight is 0.9 and both sources weigh
    /// 0.5.
    /// </summary>
    IEnumerator CubeToDestCoroutine(HeadDestination dest)
    {
        currentDest = dest;
        cubeMode = HeadMode.free;
        cubeOut.Play();
        ConstraintSource s = new ConstraintSource();
        s.sourceTransform = dest.transform;
        s.weight = 0;
        // Source 1 is written at weight 0 first, so the new destination has no pull before the
        // blend starts.
        constraint.SetSource(1, s);
        ConstraintSource c = constraint.GetSource(0);
        float t = 0;
        float time = 0.5f;
        OnCubeLeave.Invoke();
        constraint.weight = 1;
        // t grows after the yield, so the first frame uses curve value 0 and no loop frame reaches
        // 1. The lines after the loop set the exact final weights.
        while (t < time)
        {
            float tt = UtilityCurves.GetSmoothCurve().Evaluate(t / time);
            s.weight = Mathf.Lerp(0, 1, tt);
            c.weight = Mathf.Lerp(1, 0, tt);
            cube.transform.localScale = Vector3.Lerp(Vector3.one * 0.1f, Vector3.one * 0.16f, tt);
            constraint.SetSource(0, c);
            constraint.SetSource(1, s);
            constraint.weight = Mathf.Lerp(defaultOverallConstraintWeight, 1, tt);
            yield return null;
            t += Time.deltaTime;
        }
        c.weight = 0;
        s.weight = 1;
        constraint.SetSource(0, c);
        constraint.SetSource(1, s);
        constraint.weight = 1;
    }
    IEnumerator CubeBackFromDestCoroutine()
    {
        constraint.weight = 0.92f;
        cubeBack.Play();
        // Starts from the current weights and scale, so a return that interrupts an outgoing blend
        // continues from the partial state instead of jumping.
        ConstraintSource s = constraint.GetSource(1);
        float startSweight = s.weight;
        ConstraintSource c = constraint.GetSource(0);
        float startCweight = c.weight;
        Vector3 scale = cube.transform.localScale;

        float t = 0;
        float time = 0.5f;

        OnCubeReturnStarted.Invoke();
        while (t < time)
        {
            float tt = UtilityCurves.GetSmoothCurve().Evaluate(t / time);
            c.weight = Mathf.Lerp(startCweight, 1, tt);
            s.weight = Mathf.Lerp(startSweight, 0, tt);
            cube.transform.localScale = Vector3.Lerp(scale, Vector3.one * 0.1f, tt);
            constraint.SetSource(0, c);
            constraint.SetSource(1, s);
            constraint.weight = Mathf.Lerp(1, defaultOverallConstraintWeight, tt);
            yield return null;
            t += Time.deltaTime;
        }
        OnCubeReturnEnded.Invoke();
        c.weight = 1;
        s.weight = 0;
        constraint.SetSource(0, c);
        constraint.SetSource(1, s);

        constraint.weight = defaultOverallConstraintWeight;
        // currentDest must still be set here. The mode goes back to atPlayer only after the full
        // half second.
        currentDest.ResetLocalPos();
        currentDest = null;
        cubeMode = HeadMode.atPlayer;
    }
    /// <summary>
    /// Adds the new destination as a third source and moves weight linearly from source 1 to it
    /// over 0.5 seconds. It then removes source 1, so the new destination ends at index 1 for later
    /// blends. ConstraintSource is a struct, so every edit is written back with SetSource.
    /// </summary>
    IEnumerator ChangeDestination(HeadDestination dest)
    {
        currentDest = dest;

        ConstraintSource free = constraint.GetSource(1);

        ConstraintSource newDestination = new ConstraintSource();
        newDestination.weight = 0;
        newDestination.sourceTransform = dest.transform;
        constraint.AddSource(newDestination);

        float t = 0;
        float time = 0.5f;
        while (t < time)
        {
            free = constraint.GetSource(1);
            newDestination = constraint.GetSource(2);

            free.weight = 1 - t / time;
            // For example, 0.2 seconds in, source 1 weighs 0.6 and the new destination weighs 0.4.
            newDestination.weight = t / time;

            constraint.SetSource(1, free);
            constraint.SetSource(2, newDestination);
            t += Time.deltaTime;
            yield return null;
        }
        newDestination.weight = 1;
        constraint.SetSource(2, newDestination);
        constraint.RemoveSource(1);

    }
    /// <summary>
    /// While the cube is free, its destination is shifted by the opposite of the crossing vector.
    /// currentDest must be set in that mode.
    /// </summary>
    void EdgeCrossed(Vector3 dir){
        if(cubeMode == HeadMode.free){
            currentDest.transform.position -= dir;
        }
    }
}
