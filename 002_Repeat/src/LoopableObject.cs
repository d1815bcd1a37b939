/*
 * Lets the player choose one wall of an object's six-sided box and loop the object along that
 * wall's axis. Start tags each wall pair Loopable or Untagged. ReportLookAt reveals the wall being
 * looked at and remembers its collider, and Loop then acts by type; the multiply type shows copies
 * of emptyCopy repeated along the chosen axis. Every instance listens to the static loop and
 * unloop events. The shared anyLooped flag makes CheckOnSecondaryFire unloop rather than loop
 * while any object is looped.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;

/// <summary>
/// One face of the box. rend shows or hides it, col identifies it when looked at, and any collider
/// in additionalCols also selects it.
/// </summary>
[System.Serializable]
public class LoopableWall
{
    public string id;
    
    public Renderer rend;
    public Collider col;

    public List<Collider> additionalCols;
}
public class LoopableObject : MonoBehaviour
{
    
    public LoopableObjectType type;

    public LoopableWall frontPlane;
    public LoopableWall backPlane;
    public LoopableWall leftPlane;
    public LoopableWall rightPlane;
    public LoopableWall upPlane;
    public LoopableWall downPlane;
    
    /// <summary>
    /// A disabled axis leaves its wall pair Untagged with defaultObjMaterial, and the look-at logic
    /// never hides Untagged walls.
    /// </summary>
    public bool allowLoopInX = true;
    public bool allowLoopInY = true;
    public bool allowLoopInZ = true;

    public Material normalMat;
    public Material highlightMat;
    public Material defaultObjMaterial;
    
    [Space]

    public Vector3 size = Vector3.zero;
    public Vector3 center = Vector3.one;

    /// <summary>
    /// Holds only the walls that have a renderer; every per-wall loop goes through this list.
    /// </summary>
    List<LoopableWall> walls;
    /// <summary>
    /// The wall collider currently looked at. Loop does nothing while it is null.
    /// </summary>
    public Collider selectedPlaneCollider;

    //Events
    public static UnityEvent OnLoopLoopableObjects;
    public static UnityEvent OnUnLoopLoopableObjects;
    public static UnityEvent OnSuccessfulLoopableLoopEnter;
    
    //Scale Variables
    [Range(1, 20)]
    public float scaleIncrease = 10;

    //Loop multiply object variables
    public int repeatAmount = 12;

    //CustomObjects variables
    public GameObject unloopedObj;
    public GameObject loopedUpDownObj;
    public GameObject loopedLeftRightObj;
    public GameObject loopedFrontBackObj;


    /// <summary>
    /// isLooped is this instance's own state, while anyLooped below is shared by all instances.
    /// </summary>
    bool isLooped = false;
    
    /// <summary>
    /// Counts the layer-8 colliders inside this object's triggers. A count is kept so that
    /// overlapping contacts are tracked correctly.
    /// </summary>
    int triggerCount = 0;
    bool playerInTriggers = false;

    BoxCollider triggerLR;
    BoxCollider triggerUD;
    BoxCollider triggerFB;

    public GameObject emptyCopy;
    
    /// <summary>
    /// Copies for each axis, built on the first loop along that axis and reused after that; null
    /// until then.
    /// </summary>
    List<GameObject> multiplyObjectsX;
    List<GameObject> multiplyObjectsY;
    List<GameObject> multiplyObjectsZ;

    public static bool anyLooped = false;
    public static LoopableObject currentLoopedObject;

    void Awake()
    {
        // Only the first instance to wake creates the shared events. Later instances reuse them,
        // so every listener ends up on the same event.
        if (OnLoopLoopableObjects == null) OnLoopLoopableObjects = new UnityEvent();
        if (OnUnLoopLoopableObjects == null) OnUnLoopLoopableObjects = new UnityEvent();
        if (OnSuccessfulLoopableLoopEnter == null) OnSuccessfulLoopableLoopEnter = new UnityEvent();

        walls = new List<LoopableWall>();
    }

    void OnEnable()
    {
        LoopState.OnLoopStateChanged += OnLoopStateChanged;
    }

    void OnDisable()
    {
        LoopState.OnLoopStateChanged -= OnLoopStateChanged;
    }

    void OnDestroy()
    {
        if (OnLoopLoopableObjects != null) OnLoopLoopableObjects.RemoveListener(Loop);
        if (OnUnLoopLoopableObjects != null) OnUnLoopLoopableObjects.RemoveListener(UnLoop);
    }

    /// <summary>
    /// Any change to a real loop direction clears the selected wall and hides the Loopable walls.
    /// </summary>
    void OnLoopStateChanged(SelectedLoop direction, Vector3 directionVector)
    {
        if (direction != SelectedLoop.None)
        {
            ReportLookAtStop();
        }
    }

    // Start is called before the first frame update
    void Start()
    {
        // Invoking either static event calls Loop or UnLoop on every instance. Only the instance
        // with a selected wall, or the looped one, acts.
        OnLoopLoopableObjects.AddListener(Loop);
        OnUnLoopLoopableObjects.AddListener(UnLoop);

        AddIfNotNull(frontPlane);
        AddIfNotNull(backPlane);
        AddIfNotNull(leftPlane);
        AddIfNotNull(rightPlane);
        AddIfNotNull(upPlane);
        AddIfNotNull(downPlane);
        SetupWalls();
        SetLayer();
        CreateEmptyCopy();
    }


    void MakeTriggers()
    {
        // Each trigger is the box enlarged by 100 along one axis, so a size of (4,3,5) gives a
        // front/back trigger of (4,3,105).
        triggerFB = MakeTriggerObj(new Vector3(0, 0, 100));
        triggerUD = MakeTriggerObj(new Vector3(0, 100, 0));
        triggerLR = MakeTriggerObj(new Vector3(100, 0, 0));
    }

    BoxCollider MakeTriggerObj(Vector3 addToSize)
    {
        // Makes a child on layer 2, Unity's Ignore Raycast layer, at the parent's origin and
        // rotation, so center and size are measured in the parent's space.
        BoxCollider bc = new GameObject
        {
            layer = 2,
            name = "Trigger",
            transform = {
                parent = transform,
                localPosition = Vector3.zero,
                localRotation = Quaternion.identity,
            }
        }.AddComponent<BoxCollider>();


        bc.size = (size + addToSize);
        bc.center = center;
        bc.isTrigger = true;

        return bc;
    }

    void CreateEmptyCopy()
    {
    }

    void AddIfNotNull(LoopableWall r)
    {
        // Keeps only walls that have a renderer, because later loops enable, hide or recolor rend.
        if (r.rend != null)
        {
            walls.Add(r);
        }
    }

    void SetupWalls()
    {
        if (allowLoopInX)
        {
            SetWallProperties(rightPlane.rend, leftPlane.rend, "Loopable");
        }
        else
        {
            SetWallProperties(rightPlane.rend, leftPlane.rend, "Untagged");
        }
        if (allowLoopInY)
        {
            SetWallProperties(upPlane.rend, downPlane.rend, "Loopable");
        }
        else
        {
            SetWallProperties(upPlane.rend, downPlane.rend, "Untagged");
        }
        if (allowLoopInZ)
        {
            SetWallProperties(frontPlane.rend, backPlane.rend, "Loopable");
        }
        else
        {
            SetWallProperties(frontPlane.rend, backPlane.rend, "Untagged");
        }
    }

    void SetWallProperties(Renderer a, Renderer b, string tag)
    {
        // Both renderers of a pair must be assigned, otherwise neither one is changed.
        if (a == null || b == null)
        {
            return;
        }

        a.transform.tag = tag;
        b.transform.tag = tag;

        switch (tag)
        {
            case "Untagged":
                a.material = defaultObjMaterial;
                b.material = defaultObjMaterial;
                break;
            case "Loopable":
                a.material = normalMat;
                b.material = normalMat;
                break;
        }
    }

    public void ReportLookAt(GameObject obj)
    {
        Collider col = obj.GetComponent<Collider>();
        Debug.Log("report look at "+obj);
        // Each wall either matches the object, so it becomes visible and selected, or is hidden if
        // it is Loopable; unmatched Untagged walls are left alone. When several walls match, the
        // last one stays selected.
        for (int i = 0; i < walls.Count; i++)
        {
            bool allowLookAt = false;

            foreach (Collider c in walls[i].additionalCols)
            {
                if (c.gameObject == obj)
                {
                    allowLookAt = true;
                    break;
                }
            }

            if ((walls[i].col.gameObject == obj) || allowLookAt == true )
            {
                walls[i].rend.enabled = true;
                selectedPlaneCollider = walls[i].col;
                continue;
            }

            if (walls[i].col.transform.tag == "Loopable")
            {
                walls[i].rend.enabled = false;
                continue;
            }
        }
    }

    public void ReportLookAtStop()
    {
        // Passing normalMat also hides every Loopable wall.
        SetLoopableRendsMaterial(normalMat);
        selectedPlaneCollider = null;
    }
    /// <summary>
    /// Acts as a toggle. While any object is looped, only the looped one acts, by unlooping itself;
    /// otherwise an object with a selected wall loops.
    /// </summary>
    void CheckOnSecondaryFire()
    {
        if (anyLooped)
        {
            if (isLooped)
                UnLoop();
        }
        else
        {
            if (selectedPlaneCollider != null)
            {
                Loop();
            }
        }
    }
    
    public void Loop()
    {
        if (selectedPlaneCollider != null)
        {
            // Only the multiply branch can fail; the other types always count as successful.
            bool successful = true;

            Debug.Log("Loop Loopable object: " + transform.name+" plane: "+selectedPlaneCollider.name);
            switch (type)
            {
                case LoopableObjectType.scale:
                    LoopScale();
                    break;
                case LoopableObjectType.customObjects:
                    LoopCustomObjects();
                    break;
                case LoopableObjectType.multiplyObject:
                    successful = LoopMultiply();
                    break;
            }

            if (successful)
            {
                OnSuccessfulLoopableLoopEnter.Invoke();

                isLooped = true;
                anyLooped = true;
            }
        }
    }

    void LoopScale()
    {

    }

    void LoopCustomObjects()
    {
    }

    bool LoopMultiply()
    {
        SetLoopableRendsMaterial(normalMat);


        List<GameObject> objs = null;
        // The selected wall's pair picks the axis: front/back gives Z, left/right gives X and
        // up/down gives Y.
        if (selectedPlaneCollider == backPlane.col || selectedPlaneCollider == frontPlane.col)
        {
            // Refuses while the player is inside this object's triggers, and the refusal makes
            // Loop report failure.
            if (AllowLoop(Vector3.forward))
            {
                // Copies are built once per axis; later loops only reactivate the cached list.
                if (multiplyObjectsZ == null)
                MultiplyInAxis(Vector3.forward, out multiplyObjectsZ);
                objs = multiplyObjectsZ;
            }
            else
            {
                return false;
            }
        }
        
        if (selectedPlaneCollider == rightPlane.col || selectedPlaneCollider == leftPlane.col)
        {
            if (AllowLoop(Vector3.right))
            {
                if (multiplyObjectsX == null)
                MultiplyInAxis(Vector3.right, out multiplyObjectsX);
                objs = multiplyObjectsX;
            }
            else
            {
                return false;
            }
        }
        
        if (selectedPlaneCollider == upPlane.col || selectedPlaneCollider == downPlane.col)
        {
            if (AllowLoop(Vector3.up))
            {
                if (multiplyObjectsY == null)
                MultiplyInAxis(Vector3.up, out multiplyObjectsY);
                objs = multiplyObjectsY;
            }
            else
            {
                return false;
            }
        }

        if (objs != null)
        {
            SetStateToGameObjects(objs, true);
        }
        else
        {
            // Reached only when the selected collider belongs to no wall pair, and the method
            // still reports success.
            Debug.Log("FUK");
        }

        return true;
    }

    /// <summary>
    /// Ignores axis, so every axis is blocked while playerInTriggers is set.
    /// </summary>
    bool AllowLoop(Vector3 axis)
    {
        if (playerInTriggers)
            return false;
        else
            return true;
    }

    void MultiplyInAxis(Vector3 axis, out List<GameObject> multiplyObjects)
    {
        LoopRenderer lr = FindObjectOfType<LoopRenderer>();
        multiplyObjects = new List<GameObject>();
        // Integer halves give offsets on both sides that skip 0. repeatAmount 12 yields copies at
        // -6..-1 and 1..6, twelve in all, while 5 yields -2, -1, 1 and 2, four in all.
        for (int i = -repeatAmount/2; i <= repeatAmount/2 ; i++)
        {
            if (i != 0)
            {
                GameObject go = Instantiate(emptyCopy);
                go.transform.parent = transform;
                go.transform.localRotation = Quaternion.Euler(0, 0, 0);
                go.transform.localPosition = Vector3.zero;
                // Shifts each copy by whole box lengths along the axis in local space, so with
                // axis right, size.x 4 and i = -6 it lands at x = -24.
                go.transform.localPosition += new Vector3(axis.x * i * size.x, axis.y * i * size.y, axis.z * i * size.z);
                multiplyObjects.Add(go);
            }
        }
    }

    public void UnLoop()
    {
        // Does nothing on an object that isn't looped, so the shared unloop event affects only the
        // looped instance.
        if (isLooped)
        {
            switch (type)
            {
                case LoopableObjectType.scale:
                    SetSize();
                    break;
                case LoopableObjectType.customObjects:
                    UnLoopCustomObjects();
                    break;
                case LoopableObjectType.multiplyObject:
                    UnLoopMultiplyObjects();
                    break;
            }




            isLooped = false;
            // anyLooped stays true until the next frame, so CheckOnSecondaryFire in this frame
            // still takes the unloop branch instead of starting a new loop.
            StartCoroutine(SetAnyLoopedFalseNextFrame());
        }
    }

    IEnumerator SetAnyLoopedFalseNextFrame()
    {
        yield return null;
        anyLooped = false; //Had to add a single frame to fix a bug
    }

    void UnLoopCustomObjects()
    {
        SetRendsVisibility(true);

        // unloopedObj must be assigned; each looped variant is turned off only when it exists.
        unloopedObj.SetActive(true);
        if (loopedFrontBackObj != null)
        {
            loopedFrontBackObj.SetActive(false);
        }
        if (loopedLeftRightObj != null)
        {
            loopedLeftRightObj.SetActive(false);
        }
        if (loopedUpDownObj != null)
        {
            loopedUpDownObj.SetActive(false);
        }
    }

    void UnLoopMultiplyObjects()
    {
        // Hides all three axes because the axis that was looped is not stored. Lists never built
        // are null and skipped, and the copies are kept for reuse.
        SetStateToGameObjects(multiplyObjectsX, false);
        SetStateToGameObjects(multiplyObjectsY, false);
        SetStateToGameObjects(multiplyObjectsZ, false);
    }

    void SetStateToGameObjects(List<GameObject> objs, bool stateToSet)
    {
        if (objs != null)
            foreach (GameObject g in objs)
            {
                g.SetActive(stateToSet);
            }
    }

    public void OnDrawGizmosSelected()
    {
        Gizmos.matrix = Matrix4x4.TRS(transform.position, transform.rotation, Vector3.one);
        Gizmos.DrawWireCube(center, size);
        // In edit mode, drawing the gizmo resets the scale to one, forces layer 19 and reapplies
        // the wall tags and materials.
        if (Application.isPlaying) return;
        transform.localScale = Vector3.one;
        if (gameObject.layer != 19)
            SetLayer();

        SetupWalls();

        switch (type)
        {
            case LoopableObjectType.scale:
                SetSize();
                break;
            case LoopableObjectType.customObjects:
                break;
            case LoopableObjectType.multiplyObject:
                break;
        }
        
    }

    void SetRendsVisibility(bool visible)
    {
        Debug.Log("Set visibility called");
        for (int i = 0; i < walls.Count; i++)
        {
            walls[i].rend.enabled = visible;
        }
    }

    void SetLoopableRendsMaterial(Material mat)
    {
        for (int i = 0; i < walls.Count; i++)
        {
            if (walls[i] != null)
            {
                if (walls[i].col.transform.tag == "Loopable")
                {
                    walls[i].rend.sharedMaterial = mat;

                    // With normalMat, Loopable walls are also hidden, leaving them hidden until
                    // ReportLookAt reveals one.
                    if (mat == normalMat)
                    {
                        walls[i].rend.enabled = false;
                    }
                }
            }
        }
    }

    void SetSize()
    {
    }

    void SetLayer()
    {
        gameObject.layer = 19;
        // Moves only direct children to layer 19; deeper descendants keep their layer.
        for (int i = 0; i < transform.childCount; i++)
        {
            transform.GetChild(i).gameObject.layer = 19;

        }
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.layer == 8)
        {
            triggerCount++;
            if (triggerCount > 0)
            {
                playerInTriggers = true;
            }
        }
    }

    void OnTriggerExit(Collider other)
    {
        // Cleared only when the count returns to exactly 0, so enter, enter, exit leaves it at 1
        // with the player still inside.
        if (other.gameObject.layer == 8)
        {
            triggerCount--;
            if (triggerCount == 0)
            {
                playerInTriggers = false;
            }
        }
    }

    void OnLevelWasLoaded(int level)
    {
        // Clears the shared flag on scene load, so a loop left active in the previous scene
        // doesn't block CheckOnSecondaryFire.
        anyLooped = false;
    }
}
