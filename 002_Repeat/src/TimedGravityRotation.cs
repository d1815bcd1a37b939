/*
 * Splits time since enabling into repeating cycles of duration plus transitionDuration. It works
 * out whether the current cycle is in its hold or transition part, and how far through that part
 * it is.
 */
using UnityEngine;

[RequireComponent(typeof(GravityHandler))]
public class TimedGravityRotation : MonoBehaviour
{
    [Header("Rotation")]
    //The duration until switching gravity
    public float duration;
    //The directions that you'll change
    public Vector3[] directionList;

    [Header("Transition")]
    public float transitionDuration;
    public AnimationCurve transitionEasing;

    GravityHandler handler;
    float startTime;
    Vector3 gravityFrom;
    Vector3 gravityTo;
    int currentIndex;

    private void OnEnable()
    {
        handler = GetComponent<GravityHandler>();
        // Resetting on enable restarts the cycle from its hold phase.
        startTime = Time.time;
    }
    void Update()
    {
        float totalDuration = duration + transitionDuration;
        // Example: with duration 4 and transition 1, elapsed 13 wraps to 3, giving hold at 0.75;
        // elapsed 14.5 wraps to 4.5, giving transition at 0.5.
        float _overallTimer = Mathf.Repeat(Time.time - startTime, totalDuration);
        bool rotate = _overallTimer < duration;
        float percentageTimer = rotate ? _overallTimer / duration : (_overallTimer - duration) / transitionDuration;
    }
}
