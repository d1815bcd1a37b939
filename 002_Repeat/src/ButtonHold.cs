/*
 * Slides a cage 0.3 units along this object's up direction while the parent ButtonObject is held.
 * Both the press and the release events toggle isHolded, and Update eases the cage each frame
 * toward the matching end position.
 */
using UnityEngine;

public class ButtonHold : MonoBehaviour
{
    public HeadDestination dest;
    public GameObject cage;
    public bool isHolded;
    ButtonObject o;
    Vector3 cageStartPos;
    Vector3 cageEndPos;
    
    void Start()
    {
        o = transform.parent.GetComponent<ButtonObject>();
        o.OnButtonPressed.AddListener(Change);
        o.OnButtonUnpressed.AddListener(Change);      
        cageStartPos = cage.transform.localPosition;
        // transform.up is a world direction, so it is converted into the cage parent's space
        // before being applied to localPosition.
        Vector3 up = cage.transform.parent != null ? cage.transform.parent.InverseTransformDirection(transform.up) : transform.up;
        cageEndPos = cage.transform.localPosition - up * 0.3f;
    }
    
    void Update()
    {
        Vector3 targetPos;
        if (isHolded)
        {
            targetPos = cageEndPos;
        }
        else
        {
            targetPos = cageStartPos;
        }
        // A factor of deltaTime*10 closes a fixed share of the remaining gap each frame, about 17%
        // at 60 fps, which gives an ease-out that approaches the target without landing exactly.
        cage.transform.localPosition = Vector3.Lerp(cage.transform.localPosition, targetPos, Time.deltaTime * 10);
    }

    public void Change()
    {
        isHolded = !isHolded;
    }
}
