using UnityEngine;
using UnityEngine.Animations;

[RequireComponent(typeof(ParentConstraint))]
public class ConstraintWeightController : MonoBehaviour
{
    ParentConstraint constraint;
    public AnimationCurve xRotToWeight;

    // Start is called before the first frame update
    void Start()
    {
        constraint = GetComponent<ParentConstraint>();
    }

    // Update is called once per frame
    void Update()
    {
        float x = transform.localRotation.eulerAngles.x;
        
        //mapping to -180 / 180
        if (x > 180) { x -= 360; }
        
        //eval
        constraint.weight = xRotToWeight.Evaluate(x);
    }
}
