/*
 * Each frame, copies the PlayerController's slide state onto the inPipe and sliding animator
 * bools. Both are cleared only when neither slide check holds.
 */
using UnityEngine;

public class SlideToAnim : MonoBehaviour
{
    [SerializeField] private Animator viewmodelAnim;
    [SerializeField] PlayerController pc;

    void Update()
    {
        if (pc.IsSlidingInSlide())
        {
            viewmodelAnim.SetBool("inPipe", true);
            viewmodelAnim.SetBool("sliding", true);

        }

        if (!pc.IsSlidingInSlide() && !pc.IsSlidingGeneric())
        {
            viewmodelAnim.SetBool("inPipe", false);
            viewmodelAnim.SetBool("sliding", false);
        }
    }
}
