/*
 * Moves the object along its local Z and Y axes according to the pitch (X rotation) of
 * rotationSource, mapping the pitch through two curves. When clampOnStart is set, Start replaces
 * every Z-curve key whose value is below 0.01 with the object's starting local Z.
 */
using UnityEngine;
using UnityEngine.Rendering;

public class CameraRail : MonoBehaviour
{
    public AnimationCurve xRotToLocalZCoordinate;
    public AnimationCurve xRotToLocalYCoordinate;
    public Transform rotationSource;
    public bool clampOnStart = true;
    public bool moveZCoordinate = true;
    public bool moveYCoordinate = true;
    private void Start() {
        // With no source assigned, the object follows its own rotation.
        if (rotationSource == null){
            rotationSource = transform;
        }
        if (clampOnStart){
            // The keys are copied into a new array and assigned back because AnimationCurve.keys
            // returns a copy, so changing its elements in place would leave the curve unchanged.
            Keyframe[] keysZ = new Keyframe[xRotToLocalZCoordinate.keys.Length];
            for (int i = 0; i < xRotToLocalZCoordinate.keys.Length; i++)
            {
                keysZ[i] = xRotToLocalZCoordinate.keys[i];
                if (xRotToLocalZCoordinate.keys[i].value < 0.01f){
                    keysZ[i].value = transform.localPosition.z;
                }
            }
            xRotToLocalZCoordinate.keys = keysZ;
        }
    }
    void Update()
    {
        float xRot = rotationSource.localRotation.eulerAngles.x;
        // eulerAngles.x runs from 0 to 360, so 350° becomes -10° here and the curves are keyed
        // over -180 to 180.
        if (xRot > 180){
            xRot -= 360;
        }
        if (moveZCoordinate){
            transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y, xRotToLocalZCoordinate.Evaluate(xRot));
        }
        if (moveYCoordinate){
            transform.localPosition = new Vector3(transform.localPosition.x, xRotToLocalYCoordinate.Evaluate(xRot), transform.localPosition.z);
        }
    }
}
