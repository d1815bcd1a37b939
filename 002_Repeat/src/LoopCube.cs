/*
 * Holds the size of the repeating space and shows it as a wire box in the editor, even outside
 * play mode. It listens to LoopState.OnLoopStateChanged. A loop direction fades out the wall group
 * for that axis and the atmospheric wall. None fades back in whichever group was last faded out.
 * Deactivate stores that group in `current` for Reactivate to use, so a Reactivate that comes
 * first only logs an error. The static `instance` is set in OnEnable, so the most recently enabled
 * LoopCube is the one that CurrentSize reads.
 */
using UnityEngine;

[ExecuteAlways]
public class LoopCube : MonoBehaviour
{
    // semi-singelton i think
    private static LoopCube instance;
    public static Vector3 CurrentSize => instance.loopSize;

    /// <summary>
    /// The part of a wrap's move made of whole loops: one loop size on each axis crossed, so (-100, 0, 0) in a cube of 100 gives (-100, 0, 0).
    /// </summary>
    public static Vector3 WrapOffset(Vector3 delta, Vector3 size)
    {
        // Each axis is divided by the size, rounded to a whole count, then scaled back; delta
        // (-130, 20, 0) in size (100, 100, 100) gives counts (-1, 0, 0) and returns (-100, 0, 0).
        return Vector3.Scale(size, new Vector3(Mathf.Round(delta.x / size.x), Mathf.Round(delta.y / size.y), Mathf.Round(delta.z / size.z)));
    }

    [Header("Settings")]
    public Vector3 loopSize;

    [Header("References")]
    public WallAnimations[] LeftRight;
    public WallAnimations[] ForwardBack;
    public WallAnimations[] UpDown;
    
    public AtmosphericWallAnimation wallAnimation;

    private WallAnimations[] current;

    /// <summary>
    /// A value with no case here, such as None, leaves `current` at the group chosen before.
    /// </summary>
    public void Deactivate(SelectedLoop selected)
    {
        switch (selected)
        {
            case SelectedLoop.ForwardBack:
                current = ForwardBack;
                break;
            case SelectedLoop.LeftRight:
                current = LeftRight;
                break;
            case SelectedLoop.UpDown:
                current = UpDown;
                break;
        }

        foreach (var wA in current)
        {
            wA.FadeOut();
        }

        // An unset reference is looked up in the scene on first use. Reactivate does not do this
        // lookup, so it depends on a Deactivate having filled the field.
        if (wallAnimation == null)
        {
            wallAnimation = FindObjectOfType<AtmosphericWallAnimation>();
        }

        wallAnimation.FadeOut(selected);

    }
    public void Reactivate()
    {
        if (current == null)
        {
            Debug.LogError("there is no current wallAnimation array set on LoopCube when reactivating");
            return;
        }
        foreach (var wA in current)
        {
            wA.FadeIn();
        }

        if (wallAnimation == null)
        {
            Debug.LogError("wall animation refernece mission on Loop Cube script");
            return;
        }
        wallAnimation.FadeIn();
    }



    private void OnEnable()
    {
        // `instance` is not cleared in OnDisable, so CurrentSize keeps reading this component
        // after it is disabled.
        instance = this;
        LoopState.OnLoopStateChanged += OnLoopStateChanged;

    }

    private void OnDisable()
    {
        LoopState.OnLoopStateChanged -= OnLoopStateChanged;
    }

    private void OnDrawGizmos()
    {
        // Gizmos use world space here, so the box spans from the origin to loopSize.
        Gizmos.DrawWireCube(loopSize / 2, loopSize);
    }

    /// <summary>
    /// `directionVector` is not used; only the enum decides between fading out and fading in.
    /// </summary>
    private void OnLoopStateChanged(SelectedLoop direction, Vector3 directionVector)
    {
        if (direction != SelectedLoop.None)
        {
            Deactivate(direction);
        }
        else
        {
            Reactivate();

        }
    }

}
