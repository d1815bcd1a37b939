/*
 * On the first trigger entry, reports the level finished, raises onFinish if the collider is
 * tagged Player, and then removes this component.
 */
using UnityEngine;
using UnityEngine.Events;

public class LevelFinishTrigger : MonoBehaviour
{
    public SceneReference emptyLevel;
    public UnityEvent onFinish;

    

    private void OnTriggerEnter(Collider other)
    {
        // Reported for any collider entering, before the tag check.
        GameMaster.ReportLevelFinished();

        if (other.tag == "Player")
        {
            onFinish.Invoke();
        }

        // Destroys this component only, not the GameObject, so the trigger fires once.
        Destroy(this);
    }
}
