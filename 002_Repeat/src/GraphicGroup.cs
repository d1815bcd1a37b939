/*
 * Acts as a UI Graphic that draws nothing itself and forwards every cross-fade request to all
 * other Graphic components on its own GameObject and its children. The targets are looked up again
 * on each call, so one fade reaches the whole group as it is at that moment.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(CanvasRenderer))]
public class GraphicGroup : Graphic
{
    /// <summary>
    /// Returning clear keeps the group's own mesh invisible, so the only visible change comes from
    /// the forwarded fades.
    /// </summary>
    public override Color color { get { return Color.clear; } }

    public override void CrossFadeAlpha(float alpha, float duration, bool ignoreTimeScale)
    {
        foreach (Graphic g in GetTargets())
        {
            g.CrossFadeAlpha(alpha, duration, ignoreTimeScale);
        }
    }

    public override void CrossFadeColor(Color targetColor, float duration, bool ignoreTimeScale, bool useAlpha)
    {
        foreach (Graphic g in GetTargets())
        {
            g.CrossFadeColor(targetColor, duration, ignoreTimeScale, useAlpha);
        }
    }

    public override void CrossFadeColor(Color targetColor, float duration, bool ignoreTimeScale, bool useAlpha, bool useRGB)
    {
        foreach (Graphic g in GetTargets())
        {
            g.CrossFadeColor(targetColor, duration, ignoreTimeScale, useAlpha, useRGB);
        }
    }

    /// <summary>
    /// GetComponentsInChildren also returns components on this object, so the filter drops the
    /// group itself; without it each fade would call back into these overrides endlessly.
    /// </summary>
    IEnumerable<Graphic> GetTargets()
    {
        return GetComponentsInChildren<Graphic>().Where(i => i != this);
    }
}
