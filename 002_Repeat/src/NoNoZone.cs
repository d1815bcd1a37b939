/*
 * Registers the mesh renderers under this object with NoNoZoneMeshRendering while enabled, and
 * handles the player entering the zone. PlayerEntered, called by NoNoZoneTrigger, is throttled by
 * a half-second cooldown. After a 0.25 second delay it either plays the death camera effect,
 * notifies an achievement and returns the player to the checkpoint, or restarts the scene when
 * restartLevel is set.
 */
using System.Collections;
using System.Linq;
using Repeat.Achievements;
using UnityEngine;

public class NoNoZone : ButtonControllable
{
    public bool activeOnStart;
    //indicates whether or not to restart or just return the player
    public bool restartLevel;

    public void OnEnable()
    {
        // Inactive children are included; each renderer's MeshFilter is read directly, and
        // transformOverride is null when no LoopTransformOverrideBase is present.
        var infos = GetComponentsInChildren<MeshRenderer>(true)
            .Select(i =>
            {
                return new NoNoZoneMeshRendering.RenderInfo()
                {
                    renderer = i,
                    mesh = i.GetComponent<MeshFilter>().sharedMesh,
                    material = i.sharedMaterial,
                    transform = i.transform,
                    transformOverride = i.GetComponent<LoopTransformOverrideBase>()
                };
            });

        foreach (NoNoZoneMeshRendering.RenderInfo info in infos)
        {
            NoNoZoneMeshRendering.Renderers.Add(info.renderer, info);
        }
    }

    void OnDisable()
    {
        foreach (MeshRenderer renderer in GetComponentsInChildren<MeshRenderer>(true))
        {
            // Entries are removed by renderer, the same key used when they were added.
            NoNoZoneMeshRendering.Renderers.Remove(renderer);
        }
    }

    private float cooldown = 0.5f;
    private float timer;

    void Update()
    {
        timer += Time.deltaTime;
    }


    public override void ButtonPressed()
    {
    }

    //Calls for the player to be returned/ or a scene restart
    public void PlayerEntered()
    {
        // The timer starts at zero and is reset by each accepted entry, so with the 0.5 second
        // cooldown an entry 0.3 seconds after the previous one is ignored.
        if(timer < cooldown)
        {
            return;
        }
        timer = 0f;

        if(!restartLevel)
        {
            CameraFX.StartEffect(CameraFxType.death);
            StartCoroutine(ReturnPlayerDelayed(0.25f));
        }
        else
            StartCoroutine(RestartPlayerDelayed(0.25f));
    }

    private IEnumerator ReturnPlayerDelayed (float delay)
    {
        yield return new WaitForSeconds(delay);
        AchievementSystem.NotifyAchievementCollected("SPACE_TIME_TRAVELLER");
        ReturnPlayer();
    }

    public void ReturnPlayer ()
    {
        AudioControl.ReportNonoZoneEntered();
        Checkpoint.ReturnPlayerToCheckpoint();
    }

    private IEnumerator RestartPlayerDelayed(float delay)
    {
        yield return new WaitForSeconds(delay);
        RestartPlayer();
    }

    public void RestartPlayer ()
    {
        SceneSystem.RestartScene();
    }

}
