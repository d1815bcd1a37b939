/*
 * Moves a chandelier between world positions made by adding positionOffsets to its start position.
 * A player collision whose downward relative velocity is below velocityThreshold, or MoveDown
 * while at index 0, starts a move to positions[currentPos]. MoveCoroutine eases the chandelier
 * there with movementCurve over fallTime, then steps currentPos by one. When a move ends with
 * currentPos at 3, the chandelier slowly returns toward positions[1]. enableMovement blocks
 * further collision moves until the player leaves the trigger.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using FMODUnity;
using UnityEngine.Events;

public class ReactorChandelier : MonoBehaviour
{
    [Header("Properties:")]
    public float velocityThreshold = -40f;
    public float fallTime = 0.8f;
    public AnimationCurve movementCurve;
    public bool enableMovement = true; // if false, chandelier doesn't start moving
    
    /// <summary>
    /// The index of the next target. It goes up by one after each descent.
    /// </summary>
    int currentPos = 0;
    public List<Vector3> positionOffsets;
    List<Vector3> positions;

    [Header("Events")] 
    public UnityEvent <int> onMoveStart;
    public UnityEvent <int> onMoveEnd;

    private Coroutine moveCoroutine;
    public StudioEventEmitter movementEmitter;

    // Start is called before the first frame update
    void Start()
    {
        // The positions are fixed at Start from the transform's position at that moment.
        positions = new List<Vector3>();
        foreach (var offset in positionOffsets)
        {
            positions.Add(transform.position + offset);
        }
        
        onMoveEnd.AddListener((int pos) =>
        {
            Debug.Log("move end " + pos);
            if (pos == 3)
            {
                MoveBack();
            }
                
        });
    }

    public void ReportCollision(Collision collision)
    {
        if (collision.gameObject.CompareTag("Player"))
        {
            Debug.Log("Relative velocity: " + collision.relativeVelocity);
            // E.g. with a threshold of -40, a relative velocity of -45 starts a move and -30
            // doesn't.
            if (collision.relativeVelocity.y < velocityThreshold)
            {
                if (!enableMovement) return;
                Move();
                enableMovement = false;
            }
        }
    }

    public void MoveDown()
    {
        if (currentPos == 0)
        {
            Move();
        }
    }
    
    void Move()
    {
        // Stopping the previous coroutine keeps two coroutines from moving the transform at once.
        if (moveCoroutine != null) StopCoroutine(moveCoroutine);
        onMoveStart.Invoke(currentPos);
        moveCoroutine = StartCoroutine(MoveCoroutine(transform.position, positions[currentPos]));
    }

    void MoveBack()
    {
        if (moveCoroutine != null) StopCoroutine(moveCoroutine);

        // With speed 0.03, t advances by 0.03 times the frame time, so covering a fallTime of 0.8
        // takes about 27 seconds.
        moveCoroutine = StartCoroutine(MoveCoroutine(transform.position, positions[1], 0.03f, 0.03f));
    }

    IEnumerator MoveCoroutine(Vector3 startPos, Vector3 endPos, float startSpeed = 1f, float endSpeed = 1f)
    {
        float t = 0;
        Debug.Log("Chandelier Move started");

        float currentSpeed = startSpeed;
        if (startPos.y > endPos.y)
        {
            movementEmitter.Play();
        }
        while (t < fallTime)
        {
            // The speed factor changes linearly from startSpeed to endSpeed as the move
            // progresses.
            currentSpeed = Mathf.Lerp(startSpeed, endSpeed, t / fallTime);
            transform.position = Vector3.Lerp(startPos, endPos, movementCurve.Evaluate(t / fallTime));
            t += Time.deltaTime * currentSpeed;
            yield return null;
        }
        
        Debug.Log("Chandelier Move finished");
        // The index changes by exactly one per move, whichever position was the target.
        if (startPos.y > endPos.y)
        {
            currentPos += 1;
        }
        else
        {
            currentPos -= 1;
        }
        // The emitter is stopped even when it wasn't started, as happens when the chandelier moves
        // up.
        movementEmitter.Stop();
        onMoveEnd.Invoke(currentPos);
    }

    void OnTriggerExit(Collider other)
    {
        if (other.tag == "Player")
        {
            enableMovement = true;
        }
    }

    void OnDrawGizmos()
    {
        // After Start the real positions are drawn, and in the editor the offsets are drawn from
        // the current position with smaller spheres.
        if (positions != null)
        {
            foreach (var pos in positions)
            {
                Gizmos.DrawWireSphere(pos, 1.5f);
            }
        }
        else
        {
            foreach (var offset in positionOffsets)
            {
                Gizmos.DrawWireSphere(transform.position + offset, 1f);
            }
        }
    }
}
