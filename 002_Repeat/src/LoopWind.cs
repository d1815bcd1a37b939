/*
 * Enables the ObiAmbientForceZone on this object only while LoopState reports a loop. Unless
 * isStatic is set, it also turns the object to a fixed rotation for the current loop direction.
 */
using UnityEngine;
using Obi;

public class LoopWind : MonoBehaviour
{
    [SerializeField] bool isStatic;
    void Update()
    {
        if (LoopState.CurrentIsInLoop) {
            if (!isStatic) {
                // The rotation is set again every frame; a direction matching none of these cases
                // leaves the last rotation in place.
                if (LoopState.CurrentLoopDirection == SelectedLoop.LeftRight) {
                    transform.eulerAngles = new Vector3(0, 90, 0);
                }
                if (LoopState.CurrentLoopDirection == SelectedLoop.ForwardBack) {
                    transform.eulerAngles = new Vector3(0, 0, 0);
                }
                if (LoopState.CurrentLoopDirection == SelectedLoop.UpDown) {
                    transform.eulerAngles = new Vector3(-90, 0, 90);
                }   
            }

            GetComponent<ObiAmbientForceZone>().enabled = true;
        } else {
            
            GetComponent<ObiAmbientForceZone>().enabled = false;
        }
    }
}
