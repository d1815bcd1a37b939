/*
 * Moves an object between its recorded start position and the height yDisappearCoordinate in
 * FixedUpdate. While it sits more than 1 unit from the start in x or z, it climbs with easing and
 * may close its door. At the top it either snaps above the start or steers horizontally back. Once
 * over the start, it descends, eases onto the start and may open the door. Start offsets it by
 * offsetOnStart, so it begins with this return trip. A force-close mode overrides all movement,
 * and player edge crossings shift the object by the crossing vector.
 */
using UnityEngine;
using UnityEngine.Events;

public class BagFollower : MonoBehaviour
{
    PlayerController p;
    LoopCube c;
    Vector3 startPos;
    float speed = 20;
    public float yDisappearCoordinate = 50;
    public bool skipHorizontalMovement = true;
    public float stopMovementDistance = 200;

    [Header("Door")]
    public bool autoOpenAndCloseDoor = false;
    public GameObject doorObj;
    float currentRotation;
    public float openZrotation = 112;
    bool doorOpen;
    public bool forceCloseDoor;
    bool forceClosedFinished;
    public bool allowMovement = true;

    public Vector3 offsetOnStart = new Vector3(80, 70, 0);

    float delay;
    float masterSpeedMultiplier;
    bool shouldBeStopping;
    bool shouldMove;

    /// <summary>
    /// Exposes the crane-distance check computed each FixedUpdate; it stays false until the first
    /// step runs.
    /// </summary>
    public bool ShouldMove => shouldMove;
    public bool craneTooFar;
    public UnityEvent onDoorForceClosed;
    public Transform craneCenter;

    void Start()
    {
        startPos = transform.position;
        transform.position += offsetOnStart;
        p = FindObjectOfType<PlayerController>();
        p.OnPlayerEdgeCross.AddListener(OnPlayerPorted);
        c = FindObjectOfType<LoopCube>();
    }

    /// <summary>
    /// Shifts only the current position, opposite to the crossing vector; startPos is moved
    /// separately through AddOffsetToStartPos.
    /// </summary>
    void OnPlayerPorted(Vector3 dir)
    {
        transform.position -= dir;
    }

    void FixedUpdate()
    {
        if (!enabled || !allowMovement)
            return;
        
        //open and close door
        if (forceCloseDoor)
        {
            //close door
            doorObj.transform.localRotation = Quaternion.Euler(Vector3.Lerp(doorObj.transform.localRotation.eulerAngles, new Vector3(0, 0, 0), Time.deltaTime * 10));

            // The flag makes onDoorForceClosed fire once. The door counts as closed when the
            // magnitude of its local Euler angles drops below 1.
            if (!forceClosedFinished)
            {
                //inform about clase finish

                if (doorObj.transform.localRotation.eulerAngles.magnitude < 1)
                {
                    forceClosedFinished = true;
                    onDoorForceClosed.Invoke();
                }
            }

            return;
        }
        
        // With a crane centre assigned, movement halts while its x is more than
        // stopMovementDistance (default 200) from startPos.x; without one, movement is always
        // allowed.
        if (craneCenter != null)
        {
            if (Mathf.Abs(craneCenter.transform.position.x - startPos.x) > stopMovementDistance)
            {
                    shouldMove = false;
            }
            else
            {
                shouldMove = true;
            }
        }
        else
        {
            shouldMove = true;
        }


        if (shouldMove)
        {
            if (Mathf.Abs(transform.position.x - startPos.x) > 1 || Mathf.Abs(transform.position.z - startPos.z) > 1)
            {
                //Move up
            
                if (transform.position.y < yDisappearCoordinate)
                {
                    if (autoOpenAndCloseDoor)
                    {
                        //close door
                        doorObj.transform.localRotation = Quaternion.Euler(Vector3.Lerp(doorObj.transform.localRotation.eulerAngles, new Vector3(0, 0, 0), Time.deltaTime));
                    }
            
                    // verticalDirection is clamped before the increment, so it rises from at most
                    // 1 plus one step's growth.
                    verticalDirection = Mathf.Clamp(verticalDirection, -1, 1);
                    verticalDirection += Time.deltaTime * 2;
                

                    // Eases the climb near the top. With yDisappearCoordinate 50: y 30 gives 2,
                    // clamped to 1; y 45 gives 0.5; y 49.5 gives 0.05, raised to the floor 0.1.
                    float multiplier = Mathf.Clamp((yDisappearCoordinate - transform.position.y) / 10, 0.1f, 1);

                    transform.position += Vector3.up * Time.deltaTime * 20 * verticalDirection * multiplier;
                    horizontalDirection = Vector3.zero;
                    return;
                }
                else
                {
                    verticalDirection = 0;
                    if (skipHorizontalMovement)
                    {
                        // The snap puts y at startPos.y + yDisappearCoordinate. x and z now match
                        // the start, so the next step takes the descent branch.
                        transform.position = startPos + Vector3.up * yDisappearCoordinate;
                        return;
                    }
                    Vector3 horizontalTarget = startPos + Vector3.up * (yDisappearCoordinate - startPos.y);
                    Vector3 horizontalDir = (horizontalTarget - transform.position).normalized;
                    float horizontalDist = (transform.position - horizontalTarget).magnitude;

                    // While more than 10 units away, speed ramps up by 1 per second within 0.3 to
                    // 1. Inside 10 units it scales with distance, so 4 units gives 0.4 and the
                    // approach slows.
                    if (horizontalDist > 10)
                    {
                        horizontalDirectionMagnitude += Time.deltaTime;
                        horizontalDirectionMagnitude = Mathf.Clamp(horizontalDirectionMagnitude, 0.3f, 1);
                    }
                    else
                    {
                        horizontalDirectionMagnitude = horizontalDist / 10;
                    }
            
                    // The heading accumulates 0.02 of the unit direction per step and is capped at
                    // length 1, so it turns gradually instead of snapping toward the target.
                    horizontalDirection += horizontalDir * 0.02f;
            
                    float maxHorizontalMag = 1;
                    if (horizontalDirection.magnitude > maxHorizontalMag)
                    {
                        horizontalDirection = horizontalDirection.normalized * maxHorizontalMag;
                    }
            
                    transform.position += horizontalDirection * horizontalDirectionMagnitude * Time.deltaTime * speed;
                    return;
                }
           
            
            }
            else
            {
                if (transform.position.y > startPos.y)
                {
                    //move down
                    verticalDirection -= Time.deltaTime * 2;
                    verticalDirection = Mathf.Clamp(verticalDirection, -1, 1);

                    // Slows the descent near the start; 5 units above it gives 0.5, and the floor
                    // is 0.1.
                    float multiplier = Mathf.Clamp(Mathf.Abs(Vector3.Magnitude(transform.position - startPos)) / 10, 0.1f, 1);

                    transform.position += Vector3.up * Time.deltaTime * 20 * verticalDirection * multiplier;
            
                    
                }
                else
                {
                    verticalDirection = 0;
            
                    // At or below start height, the object eases onto startPos. The door opens
                    // toward openZrotation unless a force close is active.
                    transform.position = Vector3.Lerp(transform.position, startPos, Time.deltaTime);
                    if (!forceCloseDoor && autoOpenAndCloseDoor)
                    {
                        //open door
                        doorObj.transform.localRotation = Quaternion.Euler(Vector3.Lerp(doorObj.transform.localRotation.eulerAngles, new Vector3(0, 0, openZrotation), Time.deltaTime));
                    }
            
                    
                }
            }
        }
        
    }

    /// <summary>
    /// Signed climb or descent factor; the horizontal fields hold the steering heading and its
    /// speed scale, and leaving the top branch resets it to 0.
    /// </summary>
    float verticalDirection;
    float horizontalDirectionMagnitude;
    Vector3 horizontalDirection;

    public void ForceDoorClose()
    {
        forceCloseDoor = true;
    }
    
    /// <summary>
    /// Moves the point the object returns to; the current position is left where it is.
    /// </summary>
    public void AddOffsetToStartPos(Vector3 offset)
    {
        startPos += offset;
    }

    public void Enable()
    {
        this.enabled = true;
    }
}
