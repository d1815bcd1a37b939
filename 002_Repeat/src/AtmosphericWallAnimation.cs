/*
 * Fades pairs of HDRP local volumetric fog walls in and out by animating their mean free path, and
 * sizes every wall from the public thickness and length values. Start sorts the walls into pairs
 * by game object name, one pair per SelectedLoop axis, and AnimateWalls reads that map. OnValidate
 * only resizes, so fades need Start to have run first. FadeOut hides the pair for the given axis
 * and remembers that axis, and a later FadeIn shows the same pair again. Each axis keeps its own
 * coroutine handle, so a new fade on one axis stops the previous fade there while the other axes
 * keep animating.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Rendering;
using UnityEngine.Rendering.HighDefinition;

[ExecuteAlways]
public class AtmosphericWallAnimation : MonoBehaviour
{
    /// <summary>
    /// Mean free path when a wall is fully shown; the lower the value, the denser the fog.
    /// </summary>
    public float visibleFogDistance = 1;
    /// <summary>
    /// Mean free path when hidden; a large value thins the fog until it barely shows.
    /// </summary>
    public float hiddenFogDistance = 1000;
    /// <summary>
    /// Length of each fade in seconds, passed to AnimateWalls as its duration.
    /// </summary>
    public float fadeTimes = 0.5f;
    /// <summary>
    /// Thickness is applied along a wall's facing axis and length along its other two axes; see
    /// ResetWalls.
    /// </summary>
    public float wallThickness = 16f;
    public float wallLength = 500;

    public LocalVolumetricFog[] walls;

    /// <summary>
    /// Filled in Start. Each axis maps to a two-slot array, with slot 0 for Left, Up or Front and
    /// slot 1 for Right, Down or Back. A slot stays null if no wall has that name.
    /// </summary>
    private Dictionary<SelectedLoop, LocalVolumetricFog[]> selectedLoopToLocalVolumetricFogs;

    private LoopRenderer loopRenderer;
    private LoopCube loopCube;
    
    /// <summary>
    /// Axis of the most recent FadeOut. FadeIn takes no argument and fades this axis back in.
    /// </summary>
    private SelectedLoop lastSelectedLoop;

    /// <summary>
    /// One running fade per axis. Keeping them apart lets the X, Y and Z pairs fade at the same
    /// time, while a second fade on the same axis replaces the first instead of both writing
    /// meanFreePath every frame.
    /// </summary>
    private Coroutine currentAnimationX, currentAnimationY, currentAnimationZ;

    /// <summary>
    /// Runs a fade from alpha 0 to 1 on the pair last faded out. It first stops any fade still
    /// running on that axis, so the new fade starts from alpha 0.
    /// </summary>
    public void FadeIn()
    {
        switch (lastSelectedLoop)
        {
            case SelectedLoop.UpDown:
                if (currentAnimationY != null)
                    StopCoroutine(currentAnimationY);
                currentAnimationY = StartCoroutine(AnimateWalls(lastSelectedLoop, 0, 1, fadeTimes));
                break;
            case SelectedLoop.LeftRight:
                if (currentAnimationX != null)
                    StopCoroutine(currentAnimationX);
                currentAnimationX = StartCoroutine(AnimateWalls(lastSelectedLoop, 0, 1, fadeTimes));
                break;
            case SelectedLoop.ForwardBack:
                if (currentAnimationZ != null)
                    StopCoroutine(currentAnimationZ);

                currentAnimationZ = StartCoroutine(AnimateWalls(lastSelectedLoop, 0, 1, fadeTimes));
                break;
        }
    }

    /// <summary>
    /// Fades the given axis from alpha 1 to 0, then records the axis so FadeIn can later restore
    /// the same pair.
    /// </summary>
    public void FadeOut(SelectedLoop direction)
    {
        switch (direction)
        {
            case SelectedLoop.UpDown:
                if (currentAnimationY != null)
                    StopCoroutine(currentAnimationY);
                currentAnimationY = StartCoroutine(AnimateWalls(direction, 1, 0, fadeTimes));
                break;
            case SelectedLoop.LeftRight:
                if (currentAnimationX != null)
                    StopCoroutine(currentAnimationX);
                currentAnimationX = StartCoroutine(AnimateWalls(direction, 1, 0, fadeTimes));
                break;
            case SelectedLoop.ForwardBack:
                if (currentAnimationZ != null)
                    StopCoroutine(currentAnimationZ);

                currentAnimationZ = StartCoroutine(AnimateWalls(direction, 1, 0, fadeTimes));
                break;
        }

        lastSelectedLoop = direction;
    }

    // Start is called before the first frame update
    void Start()
    {
        selectedLoopToLocalVolumetricFogs = new Dictionary<SelectedLoop, LocalVolumetricFog[]>();
        selectedLoopToLocalVolumetricFogs.Add(SelectedLoop.ForwardBack, new LocalVolumetricFog[2]);
        selectedLoopToLocalVolumetricFogs.Add(SelectedLoop.LeftRight, new LocalVolumetricFog[2]);
        selectedLoopToLocalVolumetricFogs.Add(SelectedLoop.UpDown, new LocalVolumetricFog[2]);

        // Matching is by exact game object name. Walls with any other name stay out of the map,
        // but ResetWalls still resizes them.
        foreach (var wall in walls)
        {
            if (wall.gameObject.name == "Left")
                selectedLoopToLocalVolumetricFogs[SelectedLoop.LeftRight][0] = wall;
            if (wall.gameObject.name == "Right")
                selectedLoopToLocalVolumetricFogs[SelectedLoop.LeftRight][1] = wall;

            if (wall.gameObject.name == "Up")
                selectedLoopToLocalVolumetricFogs[SelectedLoop.UpDown][0] = wall;
            if (wall.gameObject.name == "Down")
                selectedLoopToLocalVolumetricFogs[SelectedLoop.UpDown][1] = wall;

            if (wall.gameObject.name == "Front")
                selectedLoopToLocalVolumetricFogs[SelectedLoop.ForwardBack][0] = wall;
            if (wall.gameObject.name == "Back")
                selectedLoopToLocalVolumetricFogs[SelectedLoop.ForwardBack][1] = wall;
        }

        // Dependencies are looked up before ResetWalls, which does nothing while no LoopCube is
        // found in the scene.
        ResolveDependencies();
        ResetWalls();
    }

    /// <summary>
    /// Runs on inspector edits so size and distance changes show at once; it does not rebuild the
    /// wall map.
    /// </summary>
    private void OnValidate()
    {
        ResolveDependencies();
        ResetWalls();
    }

    private void ResolveDependencies()
    {
        loopRenderer = FindObjectOfType<LoopRenderer>();
        loopCube = FindObjectOfType<LoopCube>();
    }

    /// <summary>
    /// Coroutine that blends alpha from startAlpha to targetAlpha over duration seconds of
    /// Time.time and applies the result to both walls of one axis.
    /// </summary>
    private IEnumerator AnimateWalls(SelectedLoop direction, float startAlpha, float targetAlpha, float duration)
    {
        // Stops with an error if Start has not yet built the map.
        if (selectedLoopToLocalVolumetricFogs == null)
        {
            Debug.LogError("No selected loop to local volumetric fogs to animate");
            yield break;
        }

        LocalVolumetricFog[] walls = selectedLoopToLocalVolumetricFogs[direction];

        var start = Time.time;
        var end = start + duration;

        var alpha = startAlpha;

        // Walls are enabled before fading in so that the first frames of the fade are drawn.
        if(targetAlpha == 1)
        {
            foreach (var wall in walls)
            {
                wall.enabled = true;
            }
        }

        // The loop ends once the clamped time left reaches 0, that is when the full duration has
        // passed and alpha reaches the target.
        do
        {
            // Yields before the first update, so alpha begins to change on the next frame.
            yield return null;

            // Progress is the time left divided by duration, clamped to 0..1 and inverted. With
            // duration 0.5 and 0.125 s passed, 0.375 / 0.5 = 0.75, so progress is 0.25. Fading in
            // from 0, alpha is 0.25 and meanFreePath is Lerp(1000, 1, 0.25) = 750.25 with the
            // default distances.
            alpha = Mathf.Lerp(startAlpha, targetAlpha, 1 - (Mathf.Clamp01((end - Time.time) / duration)));
            foreach (var wall in walls)
            {
                wall.parameters.meanFreePath = Mathf.Lerp(hiddenFogDistance, visibleFogDistance, alpha);
            }
        }
        while (!Mathf.Approximately(alpha, targetAlpha));

        // Walls are disabled only after a fade-out completes, so a fade-out stopped midway leaves
        // them enabled.
        if (targetAlpha == 0)
        {
            foreach (var wall in walls)
            {
                wall.enabled = false;
            }
        }

        yield return null;
    }


    /// <summary>
    /// Gives each wall wallThickness along its facing axis and wallLength along the other two. It
    /// also resets every wall to the fully visible distance, whatever fade state the wall was in.
    /// </summary>
    private void ResetWalls()
    {
        if (loopCube == null)
            return;

        foreach (var wall in walls)
        {
            // Default layout treats X as the thin axis; walls with names not listed below keep it.
            wall.parameters.size.x = wallThickness;
            wall.parameters.size.y = wallLength;
            wall.parameters.size.z = wallLength;

            wall.parameters.meanFreePath = visibleFogDistance;

            switch (wall.name)
            {
                // Left and Right face along X, so X takes the thickness.
                case "Left":
                    wall.parameters.size.Scale(Vector3.one + Vector3.up * 0.25f + Vector3.forward * 0.5f);
                    wall.parameters.size.x = wallThickness;
                    wall.parameters.size.y = wallLength; 
                    wall.parameters.size.z = wallLength;

                    break;
                case "Right":
                    wall.parameters.size.Scale(Vector3.one + Vector3.up * 0.25f + Vector3.forward * 0.5f);
                    wall.parameters.size.x = wallThickness;
                    wall.parameters.size.y = wallLength; 
                    wall.parameters.size.z = wallLength;

                    break;
                // Up and Down face along Y, so Y takes the thickness.
                case "Up":
                    wall.parameters.size.y = wallThickness;
                    wall.parameters.size.x = wallLength;
                    wall.parameters.size.z = wallLength;

                    break;
                case "Down":
                    wall.parameters.size.y = wallThickness;
                    wall.parameters.size.x = wallLength; 
                    wall.parameters.size.z = wallLength;

                    break;
                // Front and Back face along Z, so Z takes the thickness.
                case "Front":
                    wall.parameters.size.Scale(Vector3.one + Vector3.up * 0.25f);
                    wall.parameters.size.z = wallThickness;
                    wall.parameters.size.y = wallLength; 
                    wall.parameters.size.x = wallLength;
                    break;
                case "Back":
                    wall.parameters.size.Scale(Vector3.one + Vector3.up * 0.25f);
                    wall.parameters.size.z = wallThickness;
                    wall.parameters.size.y = wallLength; 
                    wall.parameters.size.x = wallLength;
                    break;
            }
        }
    }
}
