/*
 * Rolls the object around its local Z axis from horizontal look input while the player is
 * controllable, eases the roll back toward zero every frame, and clamps it to plus or minus
 * maxZrotation degrees.
 */
using UnityEngine;

public class CameraRotation : MonoBehaviour
{
    public float rotationTurnSpeed = 1;
    public float rotationReturnSpeed = 1;
    public float maxZrotation = 15;
    Transform thisTransform;

    void Start()
    {
        thisTransform = transform;
    }

    void Update()
    {
        if (GameMaster.playerIsControllable){
            thisTransform.Rotate(new Vector3(0, 0, -InputMaster.horizontalLook) * rotationTurnSpeed * Time.deltaTime, Space.Self);
        }
        // The return toward identity runs even when input is blocked, so the roll always settles
        // back to zero.
        thisTransform.localRotation = Quaternion.Slerp(thisTransform.localRotation, Quaternion.identity, Time.deltaTime*rotationReturnSpeed);
        //clamp
        float zRot =  thisTransform.localRotation.eulerAngles.z;
        // Maps 0 to 360 onto -180 to 180 so the clamp works: 350° becomes -10°, which lies inside
        // the default limit of 15.
        if (zRot > 180){
            zRot -= 360;
        }
        float clampedZRot = Mathf.Clamp(zRot, -maxZrotation, maxZrotation);
        // Negative angles go back to 0 to 360; either form gives the same rotation.
        if (clampedZRot < 0 ){
            clampedZRot += 360;
        }
        // The rotation is rebuilt from Z alone, so any X or Y rotation is dropped every frame.
        thisTransform.localRotation = Quaternion.Euler(0,0,clampedZRot);
    }
}
