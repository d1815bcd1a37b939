/*
 * Fires the Collapse trigger on the assigned Animator when Collapse is called.
 */
using UnityEngine;

public class PillarMaster : MonoBehaviour
{
    public Animator anim;
    public void Collapse()
    {
        anim.SetTrigger("Collapse");
    }
}
