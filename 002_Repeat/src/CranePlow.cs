/*
 * Each frame, in edit mode and in play, sets the first column's local x from a curve of the main
 * head's local x plus an offset; columns 2 to 4 share that x without the offset.
 */
using UnityEngine;

[ExecuteAlways]
[SelectionBase]
public class CranePlow : MonoBehaviour
{
    public bool setInEditor;

    public GameObject mainHead;
    public GameObject rotationHead;

    public GameObject column;
    public GameObject column2;
    public GameObject column3;
    public GameObject column4;

    public AnimationCurve mainHeadToColumnPosition;
    public float firstColumneXoffset;
    public float columnDistanceMultiplier = 0.3f;

    [Header("Pillars")]
    public PillarMaster pillar12, pillar23, pillar31;

    void Update()
    {
        column.transform.localPosition = new Vector3(mainHeadToColumnPosition.Evaluate(mainHead.transform.localPosition.x) + firstColumneXoffset, column.transform.localPosition.y, column.transform.localPosition.z);

        column4.transform.localPosition = column3.transform.localPosition = column2.transform.localPosition = new Vector3(column.transform.localPosition.x - firstColumneXoffset, 0.0f, 0.0f);

    }

    /// <summary>
    /// Only this handler acts, collapsing pillar12; the other five are empty.
    /// </summary>
    public void AnimEventReport12Left()
    {
        pillar12.Collapse();
    }
    public void AnimEventReport12Right()
    {
    }
    public void AnimEventReport23Left()
    {
    }
    public void AnimEventReport23Right()
    {
    }
    public void AnimEventReport13Left()
    {
    }
    public void AnimEventReport13Right()
    {
    }
}
