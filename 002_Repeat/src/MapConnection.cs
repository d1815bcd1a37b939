/*
 * Links one map unit to a neighbour and moves the map selection along that link. In play, while
 * active and once the shared MapMaster cooldown has passed, a navigation input within 44 degrees
 * of the on-screen direction to nextUnit moves the selection there through
 * MapMaster.SetCurrentSelected. That move fires the static onConnectionUsed event, which MapMaster
 * uses to reset the cooldown. The neighbour is found by position: when the transform moves, it
 * looks for another MapUnit within checkDistance of the end point. This search only runs while
 * recalc is true, and Start clears recalc.
 */
using UnityEngine;
using UnityEngine.Events;

[SelectionBase]
public class MapConnection : MonoBehaviour
{
    public bool active;
    /// <summary>
    /// Minimum value of MapMaster.cooldown, in unscaled seconds, before a connection can move
    /// again, so one held input does not skip along several units.
    /// </summary>
    public static float connectionCooldown = 0.2f;
    /// <summary>
    /// Radius around the end point within which another unit counts as the neighbour; shared by all
    /// connections.
    /// </summary>
    public static float checkDistance = 2f;
    /// <summary>
    /// End offset in this object's local axes (x right, y up, z forward). GetRealEnd turns it into
    /// a world offset, and Vector2.one converts to (1, 1, 0).
    /// </summary>
    public Vector3 connectionEnd = Vector2.one;

    MapUnit thisUnit;

    public MapUnit nextUnit;

    public MapDirection direction;

    public static UnityEvent onConnectionUsed; //is static
    Material lineRendMat;
    Material rendMat;
    Vector3 lastFramePos = Vector3.zero;

    public bool recalc = true;

    float connectionCheckTimer;

    Camera cam;



    void Awake()
    {
        // The event is static and shared, so only the first Awake to find it null creates it.
        if (onConnectionUsed == null)
            onConnectionUsed = new UnityEvent();
    }


    void Start()
    {
        rendMat = Resources.Load<Material>("Materials/mat_menu_connection");
        thisUnit = GetComponent<MapUnit>();

        // A random starting phase so that connections reach the one-second throttle in
        // FindConnection on different frames.
        connectionCheckTimer = Random.Range(0f, 1f);

        SetCam();

        // Requires a MapMaster on the root object of this hierarchy.
        transform.root.GetComponent<MapMaster>().OnUnitChange.AddListener(UnitChanged);

        // With recalc off, FindConnection returns at once, so in play the links stay as they were
        // set up.
        recalc = false;
    }

    public void UnitChanged()
    {
    }

    /// <summary>
    /// World positions are turned into screen positions with MapMaster's own camera when it has
    /// one, otherwise with Camera.main.
    /// </summary>
    void SetCam()
    {
        //Could be Game or map camera
        var mapCam = transform.root.GetComponent<MapMaster>().cam;
        if (mapCam == null)
        {
            cam = Camera.main;
        }
        else
        {
            cam = mapCam;
        }
    }
    void Update()
    {
        connectionCheckTimer += Time.deltaTime;

        // MapUnit turns on the connections of the selected unit only. The shared cooldown keeps a
        // held input from moving again straight away.
        if (active && MapMaster.cooldown > connectionCooldown)
        {
            Vector2 dir = InputMaster.menuNavigate;
            if (dir.magnitude > 0.05)
            {
                if (nextUnit == null)
                {
                    Debug.Log("no next unit: " + transform.name);
                    return;
                }

                // Angle between the screen-space vector to nextUnit and the input. For example,
                // with the neighbour straight to the right, input straight right gives 0 and
                // moves, while input up-right gives 45, which is outside the 44-degree window.
                float angle = Vector2.SignedAngle(cam.WorldToScreenPoint(nextUnit.transform.position) - cam.WorldToScreenPoint(transform.position), dir);

                // Connections classified as none, such as diagonal ones, never react to stick
                // input; ManualUse still moves along them.
                if (direction == MapDirection.none)
                    return;
                if (Mathf.Abs(angle) < 22 * 2)
                {
                    MoveToNext();
                }


            }

        }

        CheckPositionChange();
    }

    public void ManualUse()
    {
        Debug.Log("Manual use ");
        MoveToNext();
    }

    /// <summary>
    /// Shared by stick input and ManualUse. A missing or locked neighbour leaves the selection
    /// unchanged.
    /// </summary>
    void MoveToNext()
    {
        if (nextUnit == null)
        {
            Debug.LogError("Attempted move but there is no next unit");
            return;
        }


        if (nextUnit.locked)
        {
            Debug.Log("attempted move but Unit " + nextUnit.transform.name + " is locked");
            return;
        }

        //Actual move
        onConnectionUsed.Invoke();
        thisUnit.master.SetCurrentSelected(nextUnit);
    }

    /// <summary>
    /// Scans every MapUnit in the scene for one near the end point. If several are within range,
    /// the last one found is kept.
    /// </summary>
    public void FindConnection()
    {
        if (!recalc)
            return;

        //so it doesnt recalc constantly in play
        if (Application.isPlaying)
        {
            if (connectionCheckTimer > 1f)
                connectionCheckTimer = 0;
            else
                return;
        }


        //free connections

        var units = FindObjectsOfType<MapUnit>();
        var check = transform.position + GetRealEnd();

        bool found = false;
        foreach (var u in units)
        {
            if (Vector3.Magnitude(u.transform.position - check) < checkDistance)
            {
                // The owning unit is skipped so a short end offset cannot link a unit to itself.
                if (u == thisUnit)
                {
                    continue;

                }
                else
                {
                    found = true;
                    nextUnit = u;
                    SetDirection();
                }
            }
        }

        // When nothing is found, any connection on the old neighbour that points back here is
        // cleared too, so the link is dropped on both sides.
        if (!found)
        {
            //clear
            if (nextUnit != null)
            {

                foreach (var connection in nextUnit.GetComponents<MapConnection>())
                {
                    if (connection.nextUnit == thisUnit)
                    {
                        connection.ManualClearNextUnit();
                    }
                }
            }
            nextUnit = null;
            direction = MapDirection.none;


        }
    }

    public void SetDirection()
    {
        // The camera is resolved again if unset, for example when this runs from gizmo drawing
        // outside play, where Start has not run.
        if (cam == null)
        {
            SetCam();
        }
        //try get dir
        if (nextUnit != null && cam != null)
        {
            Vector2 a = cam.WorldToScreenPoint(nextUnit.transform.position);
            Vector2 b = cam.WorldToScreenPoint(transform.position);

            Vector2 vec = a - b;



            direction = VectorToDirection(vec);
        }
    }

    /// <summary>
    /// Sorts a screen vector (length doesn't matter) into 45-degree sectors centred on each axis,
    /// and the diagonal sectors between them give none. For example, (10, 1) at about 5.7 degrees
    /// is east, and (10, 10) at 45 degrees is none.
    /// </summary>
    MapDirection VectorToDirection(Vector2 vec)//not normal
    {

        float angle = Vector2.SignedAngle(Vector2.right, vec);

        if (angle > -22.5 && angle <= 22.5)
        {
            return MapDirection.east;

        }

        if (angle > 22.5 && angle <= 67.5)
        {
            return MapDirection.none;
        }

        if (angle > 67.5 && angle <= 112.5)
        {
            return MapDirection.north;

        }

        if (angle > 112.5 && angle <= 157.5)
        {
            return MapDirection.none;
        }

        if (angle < -22.5 && angle >= -67.5)
        {
            return MapDirection.none;
        }

        if (angle < -67.5 && angle >= -112.5)
        {
            return MapDirection.south;

        }

        if (angle < -112.5 && angle >= -157.5)
        {
            return MapDirection.none;
        }

        // West spans both ends of the range SignedAngle returns, from above 157.5 up to 180 and
        // from -180 up to -157.5.
        if (angle > 157.5 || angle <= -157.5)
        {
            return MapDirection.west;

        }

        Debug.LogError("returning none direction, fuckup");
        return MapDirection.none;
    }

    void CheckPositionChange()
    {
        // Compares with the position saved on the previous call, so any movement, including
        // dragging in the editor, triggers a new neighbour search.
        if (transform.position != lastFramePos)
            OnPositionChange();



        lastFramePos = transform.position;
    }

    void OnPositionChange()
    {
        FindConnection();
    }

    public void ManualClearNextUnit()
    {
        nextUnit = null;
    }
    void OnDrawGizmos()
    {
        if (!enabled)
            return;

        // Looked up here because Start, which normally sets it, does not run outside play.
        thisUnit = GetComponent<MapUnit>();


        if (nextUnit != null && enabled)
        {
            Gizmos.color = Color.white;
            Gizmos.DrawLine(thisUnit.transform.position, nextUnit.transform.position);
        }


        // Running the position check during gizmo drawing keeps links current while units are
        // moved in the editor.
        CheckPositionChange();

    }

    void OnDrawGizmosSelected()
    {
        if (!enabled)
            return;

        thisUnit = GetComponent<MapUnit>();

        Gizmos.color = Color.red;
        Vector3 end = GetRealEnd();

        // The red sphere shows the checkDistance search volume around the end point.
        Gizmos.DrawWireSphere(thisUnit.transform.position + end, checkDistance);

        Gizmos.DrawLine(thisUnit.transform.position, thisUnit.transform.position + end);
    }

    public Vector3 GetRealEnd()
    {
        // For example, connectionEnd (2, 0, 0) on an object rotated 90 degrees about y gives 2
        // units along world -z.
        return transform.right * connectionEnd.x + transform.up * connectionEnd.y + transform.forward * connectionEnd.z;
    }
}
