/*
 * Each physics step, also in edit mode, turns the rotation head toward the bag, keeps the main
 * head at a fixed offset from the bag, and sets the columns' local x from a curve of the main head
 * position. Per-step changes are published, scaled by 100, in the delta fields. When moveCrane is
 * set, the whole crane drives along world x toward a player more than 250 units away, and it
 * shifts with the player on edge crossings.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[ExecuteAlways]
public class CraneManager : MonoBehaviour
{
    public GameObject rotationHead;

    public Vector2 mainHeadMinMaxPositiosX;
    public GameObject mainHead;
    public Vector3 mainHeadOffsetToBag;
    public float firstColumneXoffset;    
    public float columnDistanceMultiplier = 0.3f;

    public GameObject column;
    public GameObject column2;
    public GameObject column3;
    public GameObject column4;

    public AnimationCurve mainHeadToColumnPosition;

    public GameObject bagTarget;

    public float angleToBag;

    PlayerController p;

    [Header("Delta transforms")]
    public Vector3 deltaColumnPos;
    public float deltaRope;
    public float deltaRot;

    Vector3 lastFrameBagPos;

    void Start()
    {
        p = FindObjectOfType<PlayerController>();
        // Moves the crane by the same offset as the player on an edge crossing; the listener is
        // removed in OnDestroy.
        p.OnPlayerEdgeCross.AddListener(OnPlayerPorted);
    }

    void OnDestroy()
    {
        if (p != null) p.OnPlayerEdgeCross.RemoveListener(OnPlayerPorted);
    }

    void OnPlayerPorted(Vector3 dir)
    {
        transform.position -= dir;
        craneMovementTargetPosition -= dir;
    }

    void FixedUpdate()
    {
        if (moveCrane)
        {
            // Starts a trip only when none is running; MoveEntireCrane clears moveCraneCoroutine
            // at its end, which allows the next trip.
            if (Mathf.Abs(transform.position.x - player.transform.position.x) > 250 && moveCraneCoroutine == null)
            {
                moveCraneCoroutine = StartCoroutine(MoveEntireCrane());
            }
        }
        deltaRot = 0.0f;
        Vector3 lastColumnPos = column.transform.localPosition;
        if (bagTarget != null)
        {

            Vector3 bagTargetPosition = bagTarget.transform.position;
            // Flattening the target to the head's height limits the angle to the horizontal plane.
            bagTargetPosition.y = rotationHead.transform.position.y;

            // Signed angle about world up from the head's -right axis to the target; applying it
            // each step keeps -right aimed at the bag.
            angleToBag = Vector3.SignedAngle(-rotationHead.transform.right, bagTargetPosition - rotationHead.transform.position, Vector3.up);

            rotationHead.transform.Rotate(new Vector3(0, 0, angleToBag));

            mainHead.transform.position = bagTargetPosition + mainHead.transform.rotation * mainHeadOffsetToBag;

            column.transform.localPosition = new Vector3(mainHeadToColumnPosition.Evaluate(mainHead.transform.localPosition.x) + firstColumneXoffset, column.transform.localPosition.y, column.transform.localPosition.z);

            // Columns 2 to 4 share one local x, the first column's x without its offset, with y
            // and z zeroed.
            column4.transform.localPosition = column3.transform.localPosition = column2.transform.localPosition = new Vector3(column.transform.localPosition.x - firstColumneXoffset, 0.0f, 0.0f);
            deltaRot = angleToBag * 100.0f;
        }
        // Previous minus current position, so a column moving toward +x gives a negative delta.
        deltaColumnPos = (lastColumnPos - column.transform.localPosition)* 100.0f;
        if (bagTarget != null)
        {
            // Updated only with a bag target; otherwise deltaRope keeps its last value.
            deltaRope = (bagTarget.transform.position.y - lastFrameBagPos.y) * 100.0f;
            lastFrameBagPos = bagTarget.transform.position;
        }
    }

    [SerializeField]
    [Header("Crane movement")]
    bool moveCrane = false;
    [SerializeField]
    PlayerController player;
    Coroutine moveCraneCoroutine;
    public Vector3 craneMovementTargetPosition;

    [SerializeField]
    List<Transform> wheels;
    [SerializeField]
    float wheelRotationSpeed;

    [HideInInspector]
    public bool movingOnRail = false;


    /// <summary>
    /// Speeds up from 0 to 1 over two seconds of fixed time, moves at 20 units per second times
    /// speed toward the player until it is within 20 units, then brakes over two seconds in the
    /// last direction. At full speed with a 0.02 s step, that is 0.4 units per step.
    /// </summary>
    IEnumerator MoveEntireCrane()
    {
        float dirdist = transform.position.x - player.transform.position.x;

        float speed = 0.0f;
        bool starting = true;
        // True only during the approach; it is cleared before braking.
        movingOnRail = true;
        while (Mathf.Abs(dirdist) > 20)
        {


            dirdist = transform.position.x - player.transform.position.x;
            if (starting)
            {
                speed += Time.fixedDeltaTime * 0.5f;
                if (speed > 1.0f)
                {
                    starting = false;
                    speed = 1.0f;
                }

            }
            if (dirdist < 0.0f)
            {
                RotateWheel(wheelRotationSpeed * speed);
                transform.position += Vector3.right * Time.fixedDeltaTime * 20.0f * speed;
            }
            else
            {
                RotateWheel(wheelRotationSpeed * speed);
                transform.position -= Vector3.right * Time.fixedDeltaTime * 20.0f * speed;
            }
            yield return new WaitForFixedUpdate();
        }
        movingOnRail = false;

        while(speed > 0.0f)
        {
            speed -= Time.fixedDeltaTime * 0.5f;
            if (dirdist < 0.0f)
            {
                RotateWheel(wheelRotationSpeed * speed);
                transform.position += Vector3.right * Time.fixedDeltaTime * 20.0f * speed;
            }
            else
            {
                RotateWheel(wheelRotationSpeed * speed);
                transform.position -= Vector3.right * Time.fixedDeltaTime * 20.0f * speed;
            }
            yield return new WaitForFixedUpdate();
        }
        moveCraneCoroutine = null;
    }

    void RotateWheel(float amount)
    {
        foreach (var wheel in wheels)
        {
            wheel.transform.Rotate((Vector3.right) * amount * Time.fixedDeltaTime, Space.World);
        }
    }
}
