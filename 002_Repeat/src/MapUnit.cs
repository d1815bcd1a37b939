/*
 * One node of the level map, typed as level, through or point. It shows its state through shared
 * materials, a completion tick and sub-level objects, and turns its MapConnections on while
 * selected. Entering it (ReportEnter) reports to MapMaster and then acts by type. A level waits
 * for submit to load its scene. A through unit passes the selection on along a connection that
 * does not lead back to the previous unit. For level units, mouse hover selects them and a click
 * loads them.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Events;

[SelectionBase]
public class MapUnit : MonoBehaviour
{
    public MapUnitType type;

    public bool selected;
    public bool locked;
    bool listeningForLevel = false;

    Material mat_basic;
    Material mat_selected;
    Material mat_locked;

    public Renderer rend;
    MapConnection[] connections;
    public MapMaster master;

    /// <summary>
    /// Holds the LevelInfo; expected on every level unit.
    /// </summary>
    mapLevelInfo infoScript;

    public SpriteRenderer tickSprite;


    public SpriteRenderer selectedSprite;
    public List<GameObject> subLevels;


    void Awake()
    {
        // Every unit starts unlocked, whatever value was serialized.
        locked = false;

        master = transform.root.GetComponent<MapMaster>();
        connections = GetComponents<MapConnection>();
        infoScript = GetComponent<mapLevelInfo>();

        if (type == MapUnitType.level)
        {
            if (infoScript == null || infoScript.info == null)
            {
                Debug.LogError("Level info or LIUtility si missing on " + transform.name);

            }
        }

        if (type == MapUnitType.point || type == MapUnitType.through)
        {
            tickSprite.enabled = false;
        }

        // A unit marked selected in the inspector reports itself at Awake so MapMaster starts with
        // it.
        if (selected)
            ReportEnter();

    }

    void Start()
    {
        if (type == MapUnitType.through || type == MapUnitType.point)
        {
            // Through and point units lose their BoxCollider; OnMouseEnter and OnMouseDown also
            // ignore these two types.
            GetComponent<BoxCollider>().enabled = false;
            locked = false;
        }

    }

    // Update is called once per frame
    void Update()
    {

        if (type == MapUnitType.through && connections.Length >= 3)
        {
            Debug.LogError(transform.name + " is through but has more than 2 connections <- FIX IT");
        }
        // Materials are loaded on the first Update, because Awake does not load them.
        if (mat_basic == null || mat_selected == null || mat_locked == null)
        {
            LoadMaterials();
        }

        SetMaterials();

        // Sub-level objects are shown while this unit is selected. They stay shown while the
        // selection is one of them and are hidden otherwise.
        if (selected)
        {
            foreach (var lvl in subLevels)
            {
                lvl.SetActive(true);
            }
        }
        else
        {
            if (!subLevels.Contains(master.selectedUnit.gameObject))
            {
                foreach (var lvl in subLevels)
                {
                    lvl.SetActive(false);
                }

            }
        }
        SetTickSpriteState();
    }

    void LoadMaterials()
    {
        mat_basic = Resources.Load<Material>("Materials/mat_menu");
        mat_selected = Resources.Load<Material>("Materials/mat_menu_selected");
        mat_locked = Resources.Load<Material>("Materials/mat_menu_locked");
    }

    void SetMaterials()
    {
        if (selected)
            rend.sharedMaterial = mat_selected;
        else
            rend.sharedMaterial = mat_basic;

        // Locked is applied last, so it overrides selected. sharedMaterial swaps the asset without
        // creating a per-renderer copy.
        if (locked)
            rend.sharedMaterial = mat_locked;
    }

    void SetConnectionState(bool state)
    {
        foreach (var c in connections)
        {
            c.active = state;
        }
    }

    public void ReportEnter() //report this to master
    {
        // Turns on this unit's connections, then reports to MapMaster, which records the previous
        // unit, before acting on the type.
        SetConnectionState(true);
        master.ReportSelected(this);

        switch (type)
        {
            case MapUnitType.level:
                StartCoroutine(ListenForLevel());
                break;

            case MapUnitType.through:
                // A through unit hands the selection straight on, so it is not a resting point
                // while its onward link can be used.
                MoveToNext();
                break;

            case MapUnitType.point:
                break;
        }
    }

    public void ReportLeave()
    {
        selected = false;
        // Clearing the flag ends the ListenForLevel coroutine on its next frame.
        listeningForLevel = false;

        SetConnectionState(false);
    }

    //Move to next is built to never go back
    public void MoveToNext()
    {
        // Takes the first connection whose neighbour is not the previous unit. For example, a
        // through unit entered from A with links to A and B moves on to B.
        foreach (var connection in connections)
        {
            if (connection.nextUnit != master.lastUnit)//is null if no next unit
            {
                connection.ManualUse();
                break;
            }
        }
    }

    IEnumerator ListenForLevel()
    {
        listeningForLevel = true;

        // Checks submit every frame while this level stays selected and the map is visible.
        while (MapMaster.isVisible && listeningForLevel)
        {
            if (InputMaster.submit)
            {
                LoadLevel();
            }
            yield return null;
        }
    }

    void LoadLevel()
    {
        if (infoScript != null)
        {
            if (infoScript.info != null)
            {
                SceneSystem.GoTo(infoScript.info.scene);
            }
        }
    }

    void SetConnectedUnlocked()
    {
        // Walks outward from this unit: level neighbours are unlocked, point neighbours continue
        // the walk through their own connections, and through neighbours end it.
        foreach (MapConnection connection in connections)
        {
            if (connection.nextUnit != null)
            {
                switch (connection.nextUnit.type)
                {
                    case MapUnitType.point:
                        connection.nextUnit.SetConnectedUnlocked();
                        break;

                    case MapUnitType.level:
                        connection.nextUnit.locked = false;
                        break;

                    case MapUnitType.through:
                        break;
                }
            }
        }
    }

    public LevelInfo GetLevelInfo()
    {
        if (type == MapUnitType.level)
        {
            // Relies on the mapLevelInfo that Awake checks for on level units.
            return infoScript.info;
        }
        else
        {
            return null;
        }
    }
    void OnDrawGizmos()
    {
        if (type == MapUnitType.level)
        {
            if (infoScript == null)
                infoScript = GetComponent<mapLevelInfo>();

            if (infoScript != null && infoScript.info != null)
            {
                var s = infoScript.info.name + System.Environment.NewLine + "completed: " + infoScript.info.completed;

                // Scales the mesh from the level's rootCubeSize; for example, (40, 20, 20) gives
                // (2, 1, 1).
                rend.transform.localScale = infoScript.info.rootCubeSize / 20;

                SetTickSpriteState();
            }
        }
    }

    void SetTickSpriteState()
    {
        if (infoScript != null && infoScript.info != null)
        //toggle tickSprite
        {
            if (infoScript.info.completed)
            {
                tickSprite.enabled = true;
            }
            else
            {
                tickSprite.enabled = false;
            }
        }
    }
    public void ManualSelect()
    {
        // ReportEnter runs before selected is set, and ManualUnselect mirrors this by calling
        // ReportLeave first.
        ReportEnter();
        selected = true;
        SetConnectionState(true);

        SetMaterials();
    }

    public void ManualUnselect()
    {
        ReportLeave();
        selected = false;
        SetConnectionState(false);

        SetMaterials();
    }

    public void SetMesh()
    {
    }

    public void OnMouseEnter()
    {

        // Hover selection applies only when the controller type is keyboard, so a gamepad user's
        // selection is not moved by the cursor.
        if (InputMaster.currentControllerType == ControllerType.keyboard)
        {
            if (type == MapUnitType.through || type == MapUnitType.point)
                return;

            Debug.Log("Mouse enter" + transform.name);
            master.SetCurrentSelected(this);
        }

    }

    public void OnMouseDown()//passed from collider
    {
        // A click on a level loads it directly, whether or not it was selected before.
        if (type == MapUnitType.through || type == MapUnitType.point)
            return;



        LoadLevel();
    }
}
