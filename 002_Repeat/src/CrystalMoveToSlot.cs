/*
 * Moves this object toward target at speed for duration seconds after a Player-tagged collider
 * enters its trigger; canTrigger is the gate that ResetTrigger reopens. The first time it comes
 * within 0.1 units of target, it disables its BoxCollider, activates wind and schedules
 * DisableWind after 2 s. popped makes that happen only once.
 */
using UnityEngine;

public class CrystalMoveToSlot : MonoBehaviour
{
    [SerializeField] private float speed;
    [SerializeField] private float duration;
    [SerializeField] private Transform target;
    private bool popped = false;
    bool canTrigger = true;
    [SerializeField] private GameObject wind;

    // Update is called once per frame
    void Update()
    {
        if (!popped && Vector3.Distance(transform.position, target.position) < 0.1f)
        {
            GetComponent<BoxCollider>().enabled = false;
            wind.SetActive(true);
            Invoke("DisableWind", 2f);
            popped = true;
        }

        // Movement continues only while canTrigger is false, so the object stops after duration
        // seconds even if it has not arrived.
        if (!canTrigger && Vector3.Distance(transform.position, target.position) > 0.1f)
        {
            transform.position = Vector3.MoveTowards(transform.position, target.position, speed * Time.deltaTime);
        }
    }

    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            canTrigger = false;
            // A new entry before the reset schedules another ResetTrigger; the first one to run
            // reopens the gate.
            Invoke("ResetTrigger", duration);
        }
    }

    void ResetTrigger()
    {
        canTrigger = true;
    }

    void DisableWind()
    {
    }
}
