/*
 * Sways a set of pivot transforms around their local Y axis with a sine wave, giving each pivot
 * its own random strength, tempo and drifting phase. Start records the original rotations and
 * subscribes to LoopState changes, which set a target strength and speed; Update eases toward that
 * strength and applies the rotation every frame.
 */
using System.Collections.Generic;
using UnityEngine;

public class TreeAnimator : MonoBehaviour
{
    public float speed = 1;
    public float intensityMultiplier = 1;
    public float overallTimeMultiplier = 1;
    [Header("Randomized starting parameters:")]
    public float intensity = 1;
    public float timeMultiplier = 1;
    public List<Transform> pivots;
    [Header("Runtime changeable parameters")]
    private float t;
    private float startIntensityMultiplier;
    private float targetIntensityMultiplier;
    private float baseSpeed;


    // Start is called before the first frame update
    void Start()
    {
        startIntensityMultiplier = intensityMultiplier;
        targetIntensityMultiplier = intensityMultiplier;
        // Randomizes speed by up to 20 percent either way, e.g. 1 becomes a value in 0.8 to 1.2.
        speed = Random.Range(speed - speed * 0.2f, speed + speed * 0.2f);
        baseSpeed = speed;

        branches = new List<BranchParameters>();
        foreach (Transform pivot in pivots)
        {
            BranchParameters bp = new BranchParameters();
            bp.transform = pivot;
            bp.orignalRotation = pivot.transform.localRotation;
            // The base intensity is added to a value in 0.5 to 1.5 times itself, so intensity 1
            // gives 1.5 to 2.5 for the branch.
            bp.intensity = intensity + Random.Range(intensity - intensity * 0.5f, intensity + intensity * 0.5f);
            bp.timeMultiplier = Random.Range(timeMultiplier - timeMultiplier * 0.5f, timeMultiplier + timeMultiplier * 0.5f);
            branches.Add(bp);
        }

        LoopState.OnLoopStateChanged += (selected, _) =>
        {
            switch (selected)
            {
                case SelectedLoop.None:
                    // With no loop selected the sway drops to a quarter strength at half speed;
                    // any other selection gives four times strength at full speed.
                    targetIntensityMultiplier = startIntensityMultiplier * 0.25f;
                    speed = baseSpeed * 0.5f;
                    break;
                default:
                    targetIntensityMultiplier = startIntensityMultiplier * 4;
                    speed = baseSpeed;
                    break;
            }
        };
    }

    public List<BranchParameters> branches;
    public class BranchParameters
    {
        public Transform transform;
        public Quaternion orignalRotation;
        public float intensity;
        public float timeMultiplier;
        public float offset;
        public float targetOffset;
    }

    // Update is called once per frame
    void Update()
    {
        t += Time.deltaTime * speed;

        // Lerp with deltaTime as the factor eases the strength toward its target instead of
        // jumping.
        intensityMultiplier = Mathf.Lerp(intensityMultiplier, targetIntensityMultiplier, Time.deltaTime);

        for (int i = 0; i < branches.Count; i++)
        {
            // The phase offset drifts toward a random target at half the sway speed, and a new
            // integer target from -5 to 4 is picked once it gets within 0.2.
            branches[i].offset = Mathf.MoveTowards(branches[i].offset, branches[i].targetOffset, Time.deltaTime * speed * 0.5f);
            if (Mathf.Abs(branches[i].targetOffset - branches[i].offset) < 0.2f)
                branches[i].targetOffset = Random.Range(-5, 5);

            // The swing angle in degrees is intensityMultiplier times branch intensity times a
            // sine, applied on top of the stored original rotation so it never accumulates.
            branches[i].transform.localRotation = branches[i].orignalRotation *
                                                  Quaternion.Euler(0f, intensityMultiplier * branches[i].intensity *
                                                                       Mathf.Sin((t * branches[i].timeMultiplier +
                                                                                  branches[i].offset) *
                                                                                 overallTimeMultiplier), 0f);
        }
    }
}
