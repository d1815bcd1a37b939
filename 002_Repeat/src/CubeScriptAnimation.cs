/*
 * Animates a cube's corner and inner pieces by rebuilding their local positions every frame from
 * rest positions captured in Start plus weighted offsets. Loop state changes run coroutines that
 * ease the open weights. Subtitle events start and stop speaking motion, driven by CubeVoice's
 * level and a random weight per corner. WallCheck.selected pushes the corners apart along the
 * selected axis, and velocityMagnitude, written from outside, adds a flying offset. The coroutines
 * only write the weight fields, and Update alone applies them to transforms.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class CubeScriptAnimation : MonoBehaviour
{
    [Header("Corners")]
    public List<GameObject> corners;
    public List<Vector3> cornerOffsetPositions;
    public float cornerOffsetWeight;
    public float cornerTargetOpenWeight;
    /// <summary>
    /// Filled in Start. Every per-corner list used in Update is indexed in parallel with corners
    /// and must be at least as long.
    /// </summary>
    List<Vector3> cornerTargetPositions;
    public AnimationCurve cornerOpenCurve;
    public AnimationCurve cornerCloseCurve;
    [Header("Direction hinting")]
    public List<Vector3> cornerHintOffsets;
    public List<Vector3> cornerHintOffsetsToSet;

    public float closeOpenTime = 0.5f;
    public float cornerHintOffsetAmount = 0.015f;
    public float cornerHintOffsetSpeed = 5;

    [Header("Speaking")]
    public CubeVoice cubeVoice;
    public bool speaking = true;
    public float cornerSpeakingOffsetWeight;
    public float cornerSpeakingOffsetWeightMultiplier = 10;
    public AnimationCurve speakingTimeToOffsetCurve;
    public CubeCanvasMaster canvasMaster;
    public float[] cornerIndividualSpeakingOffsetWeights;
    List<Coroutine> individualCoroutines;

    [Header("Insides")]
    public List<GameObject> insides;
    public List<Vector3> insidesOffsetPositions;
    public float insidesOffsetWeight;
    public float insidesTargetOpenWeight;
    List<Vector3> insidesTargetPositions;
    List<Vector3> insidesOrigRotation;
    public List<Vector3> insidesTargetRotationOffset;
    public AnimationCurve insidesOpenCurve;
    public AnimationCurve insidesCloseCurve;
    Coroutine moveCornersCoroutine;
    Coroutine moveInsidesCoroutine;
    bool opened;

    [Header("Flying")]
    public List<Vector3> flyingOffsetPositions;
    float flyingOffsetWeigth;
    public float velocityMagnitude;

    private void OnEnable()
    {
        LoopState.OnLoopStateChanged += ChangeState;
    }
    private void OnDisable()
    {
        LoopState.OnLoopStateChanged -= ChangeState;
    }
    void Start()
    {
        cornerTargetPositions = new List<Vector3>();
        foreach (var corner in corners)
        {
            cornerTargetPositions.Add(corner.transform.localPosition);
        }
        insidesTargetPositions = new List<Vector3>();
        insidesOrigRotation = new List<Vector3>();
        foreach (var inside in insides)
        {
            insidesTargetPositions.Add(inside.transform.localPosition);
            insidesOrigRotation.Add(inside.transform.localRotation.eulerAngles);
        }

        canvasMaster.onSubtitlesShown.AddListener(StartSpeaking);
        canvasMaster.onSubtitlesHidden.AddListener(StopSpeaking);
    }
    /// <summary>
    /// Stops the running blends first, so that two coroutines never write the same weight. The open
    /// state is read from LoopState.CurrentIsInLoop, not from the direction argument.
    /// </summary>
    void ChangeState(SelectedLoop direction, Vector3 directionVector)
    {
        if (moveCornersCoroutine != null)
        {
            StopCoroutine(moveCornersCoroutine);
        }
        if (moveInsidesCoroutine != null)
        {
            StopCoroutine(moveInsidesCoroutine);
        }
        opened = LoopState.CurrentIsInLoop;
        if (opened)
        {
            moveCornersCoroutine = StartCoroutine(MoveCorners(cornerTargetOpenWeight, cornerOpenCurve));
            moveInsidesCoroutine = StartCoroutine(MoveInsides(insidesTargetOpenWeight, insidesOpenCurve));
        }
        else
        {
            moveCornersCoroutine = StartCoroutine(MoveCorners(0.0f, cornerCloseCurve));
            moveInsidesCoroutine = StartCoroutine(MoveInsides(0.0f, insidesCloseCurve));
        }
    }
    // Update is called once per frame
    void Update()
    {
        int i = 0;
        float tempWeight = 0;
        SetHintOffsets();
        // Eases toward the velocity at a rate of 5 per second, which spreads a sudden speed change
        // over several frames.
        flyingOffsetWeigth = Mathf.Lerp(flyingOffsetWeigth, velocityMagnitude, Time.deltaTime * 5);
        foreach (var corner in corners)
        {
            // IndexOf returns the first match, so a corner listed twice always uses the data at
            // the first index.
            i = corners.IndexOf(corner);
            // For example, an open weight of 0.5, speaking weight 0.2, multiplier 10 and
            // individual weight 0.5 give 0.5 + 0.2·10·0.5 = 1.5 times the corner's offset.
            tempWeight = cornerOffsetWeight + (cornerSpeakingOffsetWeight * cornerSpeakingOffsetWeightMultiplier * cornerIndividualSpeakingOffsetWeights[i]);
            // The flying offset is scaled by a further 0.2, and the hint offset is added without a
            // weight.
            corner.transform.localPosition = cornerTargetPositions[i] + cornerOffsetPositions[i] * tempWeight + flyingOffsetPositions[i] * flyingOffsetWeigth * 0.2f + cornerHintOffsetsToSet[i];
        }
        foreach (var inside in insides)
        {
            int index = insides.IndexOf(inside);
            // A single weight drives both the position offset and the extra Euler rotation of each
            // inner piece.
            inside.transform.localPosition = insidesTargetPositions[index] + insidesOffsetPositions[index] * insidesOffsetWeight;
            inside.transform.localRotation = Quaternion.Euler(insidesOrigRotation[index] + insidesTargetRotationOffset[index] * insidesOffsetWeight);
        }
    }

    /// <summary>
    /// Each case sets a target offset for each corner, and the final loop eases the applied offsets
    /// toward those targets at cornerHintOffsetSpeed per second, so switching axes blends rather
    /// than jumps. The cases write indices 0 to 7, so cornerHintOffsets needs eight entries.
    /// </summary>
    private void SetHintOffsets()
    {
        switch (WallCheck.selected)
        {
            case SelectedLoop.None:
                for (int i = 0; i < cornerHintOffsets.Count; i++)
                {
                    cornerHintOffsets[i] = Vector3.zero;
                }
                break;
            case SelectedLoop.LeftRight:
                Vector3 direction;
                // Corners 0, 3, 4 and 7 move one way along x, and corners 1, 2, 5 and 6 move the
                // other way.
                cornerHintOffsets[0] = cornerHintOffsets[3] = cornerHintOffsets[4] = cornerHintOffsets[7] = direction = Vector3.right * cornerHintOffsetAmount;
                cornerHintOffsets[1] = cornerHintOffsets[2] = cornerHintOffsets[5] = cornerHintOffsets[6] = direction = -Vector3.right * cornerHintOffsetAmount;
                break;
            case SelectedLoop.ForwardBack:
                // ForwardBack splits corners 0, 1, 4 and 5 from 2, 3, 6 and 7 along z. UpDown
                // splits 0 to 3 from 4 to 7 along y.
                cornerHintOffsets[0] = cornerHintOffsets[1] = cornerHintOffsets[4] = cornerHintOffsets[5] = direction = Vector3.forward * cornerHintOffsetAmount;
                cornerHintOffsets[2] = cornerHintOffsets[3] = cornerHintOffsets[6] = cornerHintOffsets[7] = direction = -Vector3.forward * cornerHintOffsetAmount;
                break;
            case SelectedLoop.UpDown:
                for (int i = 0; i < 4; i++)
                {
                    cornerHintOffsets[i] = Vector3.up * cornerHintOffsetAmount;
                }
                for (int i = 4; i < 8; i++)
                {
                    cornerHintOffsets[i] = -Vector3.up * cornerHintOffsetAmount;
                }
                break;
            default:
                break;
        }
        for (int i = 0; i < cornerHintOffsetsToSet.Count; i++)
        {
            cornerHintOffsetsToSet[i] = Vector3.Lerp(cornerHintOffsetsToSet[i], cornerHintOffsets[i], Time.deltaTime * cornerHintOffsetSpeed);
        }
    }

    /// <summary>
    /// Starts from the current weight, so an interrupted blend continues smoothly. The final
    /// assignment sets the exact target, because the last frame stops short of the curve's end.
    /// </summary>
    IEnumerator MoveCorners(float targetW, AnimationCurve curve)
    {
        float t = 0;
        float time = closeOpenTime;
        float startW = cornerOffsetWeight;
        while (t < time)
        {
            float weight = curve.Evaluate(t / time);
            // The local Lerp does not clamp, so a curve that overshoots pushes past the target.
            // With start 0, target 1 and a curve value of 1.2, the weight becomes 1.2.
            cornerOffsetWeight = Lerp(startW, targetW, weight);
            t += Time.deltaTime;
            yield return null;
        }
        cornerOffsetWeight = targetW;
    }
    IEnumerator MoveInsides(float targetW, AnimationCurve curve)
    {
        float t = 0;
        float time = closeOpenTime;
        float startW = insidesOffsetWeight;
        while (t < time)
        {
            float weight = curve.Evaluate(t / time);
            insidesOffsetWeight = Lerp(startW, targetW, weight);
            t += Time.deltaTime;
            yield return null;
        }
        insidesOffsetWeight = targetW;
    }
    void StartSpeaking()
    {
        // The previous per-corner coroutines are stopped before new ones start, one for each entry
        // of cornerIndividualSpeakingOffsetWeights.
        if (individualCoroutines != null)
        {
            foreach (var item in individualCoroutines)
            {
                StopCoroutine(item);
            }
        }
        speaking = true;
        StartCoroutine(CubeSpeakingCoroutine());
        individualCoroutines = new List<Coroutine>();
        int i = 0;
        foreach (var item in cornerIndividualSpeakingOffsetWeights)
        {
            individualCoroutines.Add(StartCoroutine(RandomizeIndividualOffsetCoroutine(i)));
            i++;
        }
    }
    void StopSpeaking()
    {
        speaking = false;
    }
    /// <summary>
    /// While speaking and not paused, copies the voice level each frame. After speaking stops, the
    /// weight drains at 5 per second, so a level of 0.4 reaches zero in 0.08 seconds, and the last
    /// line clears any negative remainder.
    /// </summary>
    IEnumerator CubeSpeakingCoroutine()
    {
        float t = 0;
        while (speaking)
        {
            t += Time.deltaTime;
            if (!GameMaster.paused)
            {
                cornerSpeakingOffsetWeight = cubeVoice.cubeVoiceRMS;
            }
            yield return null;
        }
        //Ease to 0
        while (cornerSpeakingOffsetWeight > 0)
        {
            if (!GameMaster.paused)
            {
                cornerSpeakingOffsetWeight -= Time.deltaTime * 5;
            }
            yield return null;
        }
        cornerSpeakingOffsetWeight = 0;
    }
    float Lerp(float startVal, float endVal, float t)
    {
        return startVal + ((endVal - startVal) * t);
    }
    IEnumerator RandomizeIndividualOffsetCoroutine(int id)
    {
        //for each individual weight, we lerp to values between 0-1 with a random speed between 1-10
        float startVal = cornerIndividualSpeakingOffsetWeights[id];
        float targetVal = Random.Range(0.0f, 1);
        // t grows by speed per second, so each random leg lasts between 0.1 and 1 second. When t
        // passes 1, the current value becomes the start of the next leg, which keeps the motion
        // continuous.
        float speed = Random.Range(1f, 10f);
        float t = 0;
        while (speaking)
        {
            cornerIndividualSpeakingOffsetWeights[id] = Mathf.Lerp(startVal, targetVal, t);
            if (t > 1)
            {
                t = 0;
                startVal = cornerIndividualSpeakingOffsetWeights[id];
                targetVal = Random.Range(0.0f, 1);
                speed = Random.Range(1f, 10f);
            }
            t += Time.deltaTime * speed;
            yield return null;
        }
        // After speaking ends, the weight eases from its current value back to 0.
        startVal = cornerIndividualSpeakingOffsetWeights[id];
        t = 0;
        float time = 0.5f;
        while (t < 1)
        {
            cornerIndividualSpeakingOffsetWeights[id] = Mathf.Lerp(startVal, 0, UtilityCurves.GetSmoothCurve().Evaluate(t / time));
            t += Time.deltaTime;
            yield return null;
        }
    }
}
