/*
 * Sets FlyingFast on this animator and Falling on the legs animator. Both turn on only while the
 * player is airborne and faster than three times maxHorizontalSpeed times bounceSpeedThreshold.
 */
using UnityEngine;

[RequireComponent(typeof(Animator))]
public class SkirtAnimController : MonoBehaviour
{
    private Animator anim;
    private Rigidbody r;
    private PlayerController p;

    [SerializeField]
    private Animator legsAnim;
    
    // Start is called before the first frame update
    void Start()
    {
        anim = GetComponent<Animator>();
        r = transform.root.GetComponent<Rigidbody>();
        p = transform.root.GetComponent<PlayerController>();
    }

    // Update is called once per frame
    void Update()
    {
        if (p.flags.HasFlag(PlayerController.Flags.None) || p.flags.HasFlag(PlayerController.Flags.Jumping)) {
            if (!p.flags.HasFlag(PlayerController.Flags.Grounded)) {
                // Example: maxHorizontalSpeed 10 and bounceSpeedThreshold 0.5 give a threshold of
                // 15; a speed of 16 sets both flags and returns before they are cleared.
                if (r.velocity.magnitude > p.maxHorizontalSpeed * p.bounceSpeedThreshold * 3) {
                    anim.SetBool("FlyingFast", true);
                    legsAnim.SetBool("Falling", true);
                    return;
                }
            }
            anim.SetBool("FlyingFast", false);
            legsAnim.SetBool("Falling", false);
        }

    }
}
