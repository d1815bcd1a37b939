using UnityEngine;

public static class UtilityCurves
{
    // Ease in and out, 0 at 0 to 1 at 1.
    public static AnimationCurve GetSmoothCurve()
    {
        return AnimationCurve.EaseInOut(0, 0, 1, 1);
    }

    // 0 at 0, up to 1 at 0.5, back to 0 at 1.
    public static AnimationCurve GetUpAndDownCurve()
    {
        return new AnimationCurve(new Keyframe(0, 0), new Keyframe(0.5f, 1), new Keyframe(1, 0));
    }

    // Speed multiplier by distance to an obstacle: slow near it (not still, so the object still reaches it), full from 1 on.
    public static AnimationCurve GetMovingObjCurve()
    {
        return new AnimationCurve(new Keyframe(0, 0.1f), new Keyframe(1, 1));
    }
}
