using UnityEngine;
using UnityEngine.Events;

/// <summary>
/// The thrown head: flies off with the thrower's velocity plus its own throw, and is called back
/// (onReturn) when it hits something other than its thrower or when the thrower calls it back.
/// </summary>
[RequireComponent(typeof(Rigidbody))]
public class Throwable : MonoBehaviour
{
    public float throwSpeed = 15f;
    public UnityEvent onReturn;
    [HideInInspector]
    public new Rigidbody rigidbody;

    HandsHeadMaster thrower;
    bool returned;

    public void Throw(Vector3 velocity, HandsHeadMaster thrower)
    {
        this.thrower = thrower;
        rigidbody = GetComponent<Rigidbody>();
        rigidbody.velocity = velocity + transform.forward * throwSpeed;
    }

    public void ReturnToPlayer()
    {
        if (returned)
            return;
        returned = true;
        onReturn.Invoke();
    }

    void OnCollisionEnter(Collision collision)
    {
        if (thrower != null && collision.transform.root != thrower.transform.root)
            ReturnToPlayer();
    }
}
