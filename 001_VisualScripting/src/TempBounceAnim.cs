/*
 * When this object hits anything with a BouncyPhysMatOverride, it fires bounce triggers, clears
 * the dribble and airbag bools, and turns off dribbling on the HandsHeadAnimController.
 */
using UnityEngine;

public class TempBounceAnim : MonoBehaviour
{
    [SerializeField] PhysicMaterial bouncyPhysMat;

    [SerializeField] Animator anim;
    [SerializeField] Animator headAnim;
    [SerializeField] HandsHeadAnimController hhac;

    void Start()
    {
        
    }

    void OnCollisionEnter(Collision coll)
    {
        if (coll.gameObject.GetComponent<BouncyPhysMatOverride>() != null)
        {
            anim.SetTrigger("bounce");
            headAnim.SetTrigger("bounce");
            anim.SetBool("dribble", false);
            headAnim.SetBool("dribbling", false);

            headAnim.SetBool("airbag", false);
            hhac.canDribble = false;
        }
    }
}
