using UnityEngine;

/// <summary>
/// A trigger the player passes through; a death or a no-no zone brings the player back to the
/// last one passed.
/// </summary>
public class Checkpoint : MonoBehaviour
{
    static Checkpoint last;

    void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("Player"))
            last = this;
    }

    public static void ReturnPlayerToCheckpoint()
    {
        if (last == null)
        {
            Debug.LogWarning("No checkpoint passed: the player stays where it is");
            return;
        }
        GameMaster.currentController.TeleportPlayer(last.transform.position, last.transform.rotation, true);
    }
}
