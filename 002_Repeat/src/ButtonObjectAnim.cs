/*
 * Animates the first child of a button whenever the parent ButtonObject is pressed or released, in
 * one of three styles picked by type. Both events flip state and restart the animation, and any
 * running coroutine is stopped first so that two animations never write to the child at once. once
 * slides the child to a fixed height, toggle tilts it to plus or minus 35 degrees, and hold lowers
 * it while held and raises it on release.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;

public class ButtonObjectAnim : MonoBehaviour
{
    public ButtonAnimType type;
    /// <summary>
    /// Flips on every press and every release, so for a hold button it is true exactly while held.
    /// </summary>
    public bool state;
    GameObject child;
    
    void Start()
    {
        ButtonObject o = transform.parent.GetComponent<ButtonObject>();
        o.OnButtonPressed.AddListener(Change);
        o.OnButtonUnpressed.AddListener(Change);
        child = transform.GetChild(0).gameObject;
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void Change()
    {
        state = !state;
        StopAllCoroutines();
        // Each coroutine starts from the child's current pose, so an interrupted animation
        // continues from where it stopped.
        switch (type)
        {
            case ButtonAnimType.once:
                StartCoroutine(MoveDown());
                break;

            case ButtonAnimType.toggle:
                StartCoroutine(Rotate());
                break;
            
            case ButtonAnimType.hold:
                StartCoroutine(MoveUpDown());
                break;
        }
    }

    IEnumerator MoveDown()
    {
        float t = 0;
        float time = 0.2f;
        Vector3 startPos = child.transform.localPosition;
        // Lerp clamps t/time at 1, and the assignment after the loop sets the exact end pose even
        // when the last frame overshoots.
        while (t < time)
        {
            t += Time.deltaTime;
            child.transform.localPosition = Vector3.Lerp(startPos, new Vector3(0, 0.224f, 0), t / time);
            yield return null;

        }
        child.transform.localPosition = new Vector3(0, 0.224f, 0);
    }
    
    IEnumerator MoveUpDown()
    {
        float t = 0;
        float time = 0.1f;
        Vector3 startPos = child.transform.localPosition;
        Vector3 endPos = new Vector3(0, 0.252f, 0);
        // When held (state true) the child moves down to y 0.174; on release it returns to y
        // 0.252.
        if (state)
            endPos = new Vector3(0, 0.174f, 0);
        while (t < time)
        {
            t += Time.deltaTime;
            child.transform.localPosition = Vector3.Lerp(startPos, endPos, t / time);
            yield return null;

        }
        child.transform.localPosition = endPos;
    }
    
    
    

    IEnumerator Rotate()
    {
        Quaternion rot = child.transform.localRotation;
        Quaternion endrot = Quaternion.Euler(-35, 0, 0);
        // state true tilts the child to +35 degrees about local X, and false tilts it to -35
        // degrees.
        if (state)
            endrot = Quaternion.Euler(35, 0, 0);
        float t = 0;
        float time = 0.2f;
        while (t < time)
        {
            t += Time.deltaTime;
            child.transform.localRotation = Quaternion.Slerp(rot, endrot, t / time);
            yield return null;
        }
        child.transform.localRotation = endrot;
    }
}
