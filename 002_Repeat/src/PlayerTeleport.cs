/*
 * Runs a pair of linked teleport booths with rotating doors. When the enter trigger fires, the
 * source booth closes its doors, waits, starts a light flash and calls TeleportToThis on its
 * destination. That call moves the player to the matching spot and facing inside the destination
 * booth, snaps that booth's doors shut and opens them quickly, while the source booth reopens its
 * own doors a second later. The destination's enter trigger is switched off on arrival and
 * switched back on when the player reaches its leave trigger. An alternative destination can be
 * swapped in together with the light color, and editor hooks pick the mesh side, apply a
 * color-scheme material and draw gizmos.
 */
using FMODUnity;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;

[SelectionBase]
public class PlayerTeleport : MonoBehaviour
{
    public enum TeleportMeshType
    {
        left,
        right
    }

    public enum TeleportColorScheme
    {
        color1,
        color2,
        color3,
        custom
    }

    [Header("Door")]
    public float doorCloseTime = 0.3f;
    public float doorOpenTime = 1;
    /// <summary>
    /// Used both as the pause between closing and teleporting and as the delay before a delayed
    /// opening.
    /// </summary>
    public float waitTime = 0.2f;

    public TeleportMeshType type;

    public TeleportColorScheme colorScheme;

    [Header("Destination")]
    public PlayerTeleport destinationTeleport;
    public PlayerTeleport alternativeTeleport;
    public Color alternativeModeColor;
    /// <summary>
    /// When set, TeleportToThis plays the wind force right after placing the player.
    /// </summary>
    public bool shootPlayerOutAftertTeleportation;


    /// <summary>
    /// Built in Start from the mesh type; every door animation interpolates between these two local
    /// rotations.
    /// </summary>
    Quaternion openRotation, closedRotation;

    [Header("References")]
    public Transform[] doors;
    public PlayerTrigger enterTrigger;
    public PlayerTrigger leaveTrigger;
    public Light light;
    public WindForce wind;

    [Header("Flash")]
    public Material flashMaterial;
    public AnimationCurve flashCurve;

    [Header("Setup")]
    public bool showGizmos;

    [Header("References:")]
    public GameObject leftObj;
    public GameObject rightObj;
    public MeshRenderer[] meshes;
    public Material[] colorSchemeMaterials;

    [Header("Audio")]
    public StudioEventEmitter closeDoorEmitter;
    public StudioEventEmitter closeDoorEmitterOpposite;
    public StudioEventEmitter openDoorEmitter;
    public StudioEventEmitter teleportEmitter;
    public StudioEventEmitter teleportWhoosh;


    void Start()
    {
        openRotation = Quaternion.Euler(GetOpenRotationEuler());
        closedRotation = Quaternion.Euler(GetCloseRotationEuler());

        // Each entry starts its own coroutine, passing the player's collider along so its
        // PlayerController can be found on the hierarchy root.
        enterTrigger.onPlayerEnteredWithReference.AddListener((Collider player) =>
        {
            StartCoroutine(CloseDoorAndTeleport(player));
        });

        // Turns this booth's enter trigger component back on after TeleportToThis switched it off
        // on arrival.
        leaveTrigger.onPlayerEntered.AddListener(() =>
        {
            enterTrigger.enabled = true;
        });
    }

    public void OpenDoor()
    {
        StartCoroutine(OpenDoor(false, false));
    }

    public void CloseDoor()
    {
        StartCoroutine(CloseDoorCoroutine());
    }

    IEnumerator CloseDoorCoroutine()
    {
        var t = 0f;
        closeDoorEmitter.Play();
        // Interpolates by t / doorCloseTime; the loop stops before that ratio reaches 1, so the
        // doors are snapped to the end rotation afterwards.
        while (t < doorCloseTime)
        {
            foreach (var item in doors)
            {
                item.transform.localRotation = Quaternion.Slerp(openRotation, closedRotation, t / doorCloseTime);
            }
            t += Time.deltaTime;
            yield return null;
        }

        foreach (var item in doors)
        {
            item.localRotation = closedRotation;
        }
    }

    IEnumerator CloseDoorAndTeleport(Collider playerCol)
    {
        var controller = playerCol.transform.root.GetComponent<PlayerController>();

        var t = 0f;
        closeDoorEmitter.Play();
        // The destination booth plays its matching sound while the doors close here.
        destinationTeleport.closeDoorEmitterOpposite.Play();
        while (t < doorCloseTime)
        {
            foreach (var item in doors)
            {
                item.transform.localRotation = Quaternion.Slerp(openRotation, closedRotation, t / doorCloseTime);
            }
            t += Time.deltaTime;
            yield return null;
        }

        foreach (var item in doors)
        {
            item.transform.localRotation = closedRotation;
        }

        yield return new WaitForSeconds(waitTime);

        StartCoroutine(FlashTeleport());

        destinationTeleport.TeleportToThis(this, controller);

        Debug.Log("ojoj");

        // The destination opens its own doors after waitTime; this booth waits a full second, then
        // waitTime more, and opens at the normal speed.
        yield return new WaitForSeconds(1f);

        StartCoroutine(OpenDoor(true, false));

    }

    IEnumerator FlashTeleport()
    {
        float t = 0;
        // The last key's time is the flash length, so the curve needs at least one key.
        float max = flashCurve.keys[flashCurve.keys.Length-1].time;
        float val = 0;
        while (t < max)
        {
            val = flashCurve.Evaluate(t);
            Debug.Log(val);
            // Writes to the referenced material itself, so every renderer using that material
            // flashes together.
            flashMaterial.SetColor("_EmissiveColor", Color.white * val);

            t += Time.deltaTime;
            yield return null;
        }
        // Ends exactly on the curve's last value, which per-frame sampling can step past.
        flashMaterial.SetColor("_EmissiveColor", Color.white * flashCurve.keys[flashCurve.keys.Length - 1].value);
    }

    IEnumerator OpenDoor(bool withInitialDelay, bool fast)
    {
        if(withInitialDelay)
        {
            yield return new WaitForSeconds(waitTime);
        }

        var t = 0f;
        openDoorEmitter.Play();

        var time = doorOpenTime;
        // A fast opening takes doorCloseTime instead of doorOpenTime; TeleportToThis uses this.
        if (fast)
            time = doorCloseTime;

        while (t < time)
        {
            foreach (var item in doors)
            {
                item.transform.localRotation = Quaternion.Slerp(closedRotation, openRotation, t / time);
            }
            t += Time.deltaTime;
            yield return null;
        }

        foreach (var item in doors)
        {
            item.transform.localRotation = openRotation;
        }
        openDoorEmitter.Stop();
    }

    public void TeleportToThis(PlayerTeleport sourceTeleport, PlayerController player)
    {
        // Switched off so the arriving player does not set off this booth at once; the leave
        // trigger listener added in Start turns it back on.
        enterTrigger.enabled = false;
        // Position and facing are taken in the source booth's local space, so the two booths may
        // sit at any position and rotation.
        var offsetFromSource = sourceTeleport.transform.InverseTransformPoint(player.transform.position);
        var orientationAtDestination = sourceTeleport.transform.InverseTransformDirection(player.orientation.forward);

        foreach (var item in doors)
        {
            item.transform.localRotation = closedRotation;
        }
        // Negating x and z turns the local offset 180 degrees around the booth's up axis, e.g.
        // local (0.5, 0, 2) at the source becomes (-0.5, 0, -2) here, and the extra 180 degree
        // turn reverses the facing in the same way.
        player.TeleportPlayer(transform.TransformPoint(new Vector3(-offsetFromSource.x, offsetFromSource.y, -offsetFromSource.z)), Quaternion.LookRotation(transform.TransformDirection(orientationAtDestination), Vector3.up) * Quaternion.Euler(0, 180f, 0), false);
        player.states.ReportTeleportUse();
        teleportEmitter.Play();
        teleportWhoosh.Play();
        // Opens at the fast speed after waitTime, starting from the closed rotation just snapped
        // above.
        StartCoroutine(OpenDoor(true, true));
        if(shootPlayerOutAftertTeleportation)
        {
            wind.Play();
        }
    }

    public void FlipToAlternativeDestionation()
    {
        if (alternativeTeleport == null)
        {
            Debug.LogWarning("Attempting to switch to alternative teleport but alternative teleport is null on " + transform.name);
            return;
        }
        // Swapping both destinations and both light colors means a second call restores the first
        // setup.
        var k = destinationTeleport;
        destinationTeleport = alternativeTeleport;
        alternativeTeleport = k;

        var c = light.color;
        light.color = alternativeModeColor;
        alternativeModeColor = c;
    }

    private void OnDrawGizmos()
    {
        if (!enabled)
            return;
        if (enterTrigger != null && destinationTeleport != null)
        {
            Gizmos.color = Color.magenta;
            var mag = (destinationTeleport.transform.position - enterTrigger.transform.position).magnitude;
            var dir = (destinationTeleport.transform.position - enterTrigger.transform.position).normalized;
            // Draws nine arrows from 0.1 to 0.9 of the way along the line to the destination.
            for (int i = 1; i < 10; i++)
            {
                GizmosExtensions.DrawDebugArrow(enterTrigger.transform.position + dir * mag * (1 / 10f * i), (destinationTeleport.transform.position - enterTrigger.transform.position).normalized, 1f, 20f);
            }
            Gizmos.DrawLine(enterTrigger.transform.position, destinationTeleport.transform.position);

            if (alternativeTeleport != null)
            {
                Gizmos.color = Color.cyan;
                mag = (alternativeTeleport.transform.position - enterTrigger.transform.position).magnitude;
                dir = (alternativeTeleport.transform.position - enterTrigger.transform.position).normalized;
                for (int i = 1; i < 10; i++)
                {
                    GizmosExtensions.DrawDebugArrow(enterTrigger.transform.position + dir * mag * (1 / 10f * i), (alternativeTeleport.transform.position - enterTrigger.transform.position).normalized, 1f, 20f);
                }
                Gizmos.DrawLine(enterTrigger.transform.position, alternativeTeleport.transform.position);
            }
        }
    }

    Vector3 GetCloseRotationEuler()
    {
        switch (type)
        {
            case TeleportMeshType.left:
                return new Vector3(-90, 0, 0);
            case TeleportMeshType.right:
                return new Vector3(90f, 0f, 0f);
        }
        // Reached only for a type value outside the two enum members, and then returns zero
        // rotation.
        Debug.LogError("fakap");
        return Vector3.zero;
    }

    Vector3 GetOpenRotationEuler()
    {
        switch (type)
        {
            case TeleportMeshType.left:
                return new Vector3(-90, 0, 90);
            case TeleportMeshType.right:
                return new Vector3(90f, 0f, 90f);
        }
        Debug.LogError("fakap");
        return Vector3.zero;
    }


    private void OnDrawGizmosSelected()
    {
        if (showGizmos && enabled)
        {
            var size = 6f;

            Gizmos.color = new Color(1, 1, 1, 0.5f);
            Gizmos.matrix = transform.localToWorldMatrix;
            // Three crossing flat squares, each 6 units wide, one per local plane.
            Gizmos.DrawCube(Vector3.zero, new Vector3(size, size, 0));
            Gizmos.DrawCube(Vector3.zero, new Vector3(size, 0, size));
            Gizmos.DrawCube(Vector3.zero, new Vector3(0, size, size));
        }
    }
    private void OnValidate()
    {
        switch (type)
        {
            case TeleportMeshType.left:
                leftObj.SetActive(true);
                rightObj.SetActive(false);
                break;

            case TeleportMeshType.right:
                rightObj.SetActive(true);
                leftObj.SetActive(false);
                break;
        }

        // Schemes color1 to color3 use colorSchemeMaterials entries 0 to 2, so color3 needs three
        // entries; custom keeps whatever materials the meshes already have.
        switch (colorScheme)
        {
            case TeleportColorScheme.color1:
                SetMaterialsToMeshes(colorSchemeMaterials[0]);
                break;
            case TeleportColorScheme.color2:
                SetMaterialsToMeshes(colorSchemeMaterials[1]);
                break;
            case TeleportColorScheme.color3:
                SetMaterialsToMeshes(colorSchemeMaterials[2]);
                break;
            case TeleportColorScheme.custom:
                break;

            default:
                break;
        }
    }

    private void SetMaterialsToMeshes(Material mat)
    {
        foreach (var item in meshes)
        {
            // Replaces only the first material slot and keeps the second, so each mesh needs at
            // least two material slots.
            item.sharedMaterials = new Material[] { mat, item.sharedMaterials[1] };
        }
    }
}
