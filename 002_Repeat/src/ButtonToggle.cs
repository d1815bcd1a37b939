/*
 * Moves a cage between two reference poses. Each press and each release of the parent ButtonObject
 * flips state, and Update eases the cage's local position and rotation toward pos1 when state is
 * true and toward pos2 otherwise.
 */
using UnityEngine;

public class ButtonToggle : MonoBehaviour
{
    public HeadDestination dest;
    public GameObject cage;
    ButtonObject o;
    bool state = false;
    public GameObject pos1;
    public GameObject pos2;
    void Start()
    {
        o = transform.parent.GetComponent<ButtonObject>();
        o.OnButtonPressed.AddListener(Change);
        o.OnButtonUnpressed.AddListener(Change);
    }

    // Update is called once per frame
    void Update()
    {
        Vector3 targetPos;
        Quaternion targetRot;
        if (state)
        {
            // The markers' local values are copied straight into the cage's local values, so they
            // line up only when the markers and the cage share a parent space.
            targetPos = pos1.transform.localPosition;
            targetRot = pos1.transform.localRotation;
        }
        else
        {
            targetPos = pos2.transform.localPosition;
            targetRot = pos2.transform.localRotation;
        }
        // Easing with deltaTime*10 closes about a sixth of the gap per frame at 60 fps.
        cage.transform.localPosition = Vector3.Lerp(cage.transform.localPosition, targetPos, Time.deltaTime * 10);
        cage.transform.localRotation = Quaternion.Slerp(cage.transform.localRotation, targetRot, Time.deltaTime * 10);
        
    }

    public void Change()
    {
        state = !state;
    }
}
