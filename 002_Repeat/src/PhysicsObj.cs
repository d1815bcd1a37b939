/*
 * Each physics step, keeps a rigidbody inside the looping cube and under a shared speed cap. The
 * position wraps into the cube size on each axis; for example, x = -1 with a size of 20 becomes
 * 19.
 */
using Obi;
using UnityEngine;

public class PhysicsObj : MonoBehaviour
{
    /// <summary>
    /// Because the cap is static, changing it affects every PhysicsObj at once.
    /// </summary>
    public static float maxSpeed = 30;
    Rigidbody rigidBody;
    LoopCube loopCube;

    void Start()
    {
        rigidBody = GetComponent<Rigidbody>();
        loopCube = FindObjectOfType<LoopCube>();
    }

    void FixedUpdate()
    {
        WrapPosition();
        ClampSpeed();
    }
    private void WrapPosition()
    {
        rigidBody.position = new Vector3(Mathf.Repeat(rigidBody.position.x, loopCube.loopSize.x),
            Mathf.Repeat(rigidBody.position.y, loopCube.loopSize.y),
            Mathf.Repeat(rigidBody.position.z, loopCube.loopSize.z));
    }
    
    private void ClampSpeed()
    {
        if(rigidBody.velocity.magnitude > maxSpeed)
        {
            rigidBody.velocity = rigidBody.velocity.normalized * maxSpeed;
        }
    }
}
