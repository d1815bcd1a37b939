/*
 * Registers itself with its SlideMaster at start and takes the master's layer. playerColliding is
 * set when an object tagged Player starts touching it and cleared when that contact ends.
 */
using System.Collections.Generic;
using UnityEngine;

public class SlideCollider : MonoBehaviour
{
    public bool playerColliding;
    public SlideMaster thisSlideMaster;
    public static List<SlideCollider> slideVolumes;
    static SlideMaster currentSlideMaster;

    void Start() 
    {
        thisSlideMaster.ReportSlideCollider(this);
        gameObject.layer = thisSlideMaster.gameObject.layer;
    }

    void OnCollisionEnter(Collision collision) 
    {
        if (collision.gameObject.tag == "Player" && thisSlideMaster != null)
        {
            playerColliding = true;
        }
    }

    void OnCollisionExit(Collision collision) 
    {
        if (collision.gameObject.tag == "Player" && thisSlideMaster != null)
        {
            playerColliding = false;
        }
    }
}
