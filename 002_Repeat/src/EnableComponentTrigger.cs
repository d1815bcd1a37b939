/*
 * Turns a set of Behaviours and GameObjects on while a matching collider is inside this trigger
 * and off when it leaves, or the reverse when invert is set.
 */
using UnityEngine;

public class EnableComponentTrigger : MonoBehaviour
{
    public Behaviour[] targets;
    public GameObject[] targetGameObjects;

    public string tagComparison = "";

    public bool invert = false;

    private void OnTriggerEnter(Collider other)
    {
        // An empty tagComparison accepts every collider; otherwise only colliders with that exact
        // tag count.
        if ((tagComparison != "" && other.tag == tagComparison) || tagComparison == "")
        {
            SetTargetsEnabled(invert ? false : true);
        }
    }

    /// <summary>
    /// No count of the colliders inside is kept, so the first matching exit reverses the state even
    /// if another matching collider is still inside.
    /// </summary>
    private void OnTriggerExit(Collider other)
    {
        if ((tagComparison != "" && other.tag == tagComparison) || tagComparison == "")
        {
            SetTargetsEnabled(invert ? true : false);
        }
    }

    void SetTargetsEnabled(bool value)
    {
        // Either array may be left null and is then skipped.
        if(targets != null)
        {
            foreach (Behaviour target in targets)
            {
                target.enabled = value;
            }
        }


        if(targetGameObjects != null)
        {
            foreach(GameObject target in targetGameObjects)
            {
                target.SetActive(value);
            }
        }
        
    }

}
