using UnityEngine;

public class CraneVehicleCompass : MonoBehaviour
{
    // rotate so its always facing down town
    public Transform directionPrism;

    // Update is called once per frame
    void Update()
    {
        directionPrism.up = Vector3.ProjectOnPlane(Physics.gravity, transform.up);
    }
}
