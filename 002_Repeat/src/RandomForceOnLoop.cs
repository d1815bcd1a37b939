/*
 * Gives the rigidbody a 20-unit impulse along the axis of WallCheck.selected whenever LoopState
 * reports a loop change, at most once per 0.2 seconds. The handler is subscribed in Start and
 * unsubscribed in OnDestroy.
 */
using System;
using UnityEngine;

public class RandomForceOnLoop : MonoBehaviour
{
    Rigidbody r;
    /// <summary>
    /// Seconds since the last impulse. It starts at 0, so loop changes within 0.2 seconds of Start
    /// are ignored.
    /// </summary>
    float cooldown = 0;
    
    // Start is called before the first frame update
    void Start()
    {
        r = GetComponent<Rigidbody>();
        LoopState.OnLoopStateChanged += LoopStateChanged;
    }

    void OnDestroy()
    {
        LoopState.OnLoopStateChanged -= LoopStateChanged;
    }

    // Update is called once per frame
    void Update()
    {
        cooldown += Time.deltaTime;
    }

    public void LoopStateChanged(SelectedLoop direction, Vector3 directionVector)
    {
        if (cooldown > 0.2f)
        {
            cooldown = 0f;
            AddForce();
        }
    }

    void AddForce()
    {
        Vector3 dir = Vector3.zero;
        // Any other value leaves the direction at zero, which gives no impulse.
        switch (WallCheck.selected)
        {
            case SelectedLoop.ForwardBack:
                dir = Vector3.forward;
                break;
            case SelectedLoop.LeftRight:
                dir = Vector3.right;
                break;
            case SelectedLoop.UpDown:
                dir = Vector3.up;
                break;
        }

        // The integer Range returns 0 to 99. Only 51 to 99 passes, so the direction flips in 49
        // out of 100 cases.
        if (UnityEngine.Random.Range(0, 100) > 50)
        {
            dir *= -1;
        }
        
        r.AddForce(dir * 20f, ForceMode.Impulse);
    }
}
