/*
 * Central controller of the level map. It holds the selected and previous units, shows or hides
 * the map by enabling its camera, sets the level-name label, and keeps the cooldown counter that
 * connections read before moving. A static reference set in Awake lets ShowMap and HideMap reach
 * the instance. Connections and mouse hover select through SetCurrentSelected, which selects one
 * unit, unselects the others and fires OnUnitChange.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using TMPro;
using UnityEngine.SceneManagement;
using UnityEngine.EventSystems;

public class MapMaster : MonoBehaviour
{
    /// <summary>
    /// Read by MapUnit's submit loop, which stops once the map is hidden.
    /// </summary>
    public static bool isVisible = false;
    /// <summary>
    /// Unscaled seconds since a connection was last used; ResetCooldown sets it back to zero.
    /// </summary>
    public static float cooldown;
    /// <summary>
    /// Set by the most recent Awake; the static ShowMap and HideMap go through it.
    /// </summary>
    static MapMaster script;

    public MapUnit selectedUnit;
    public MapUnit lastUnit;
    MapUnit[] units;
    [HideInInspector] public UnityEvent OnUnitChange;

    public bool showMenu = false;

    public Camera cam;

    [Header("Selection")]
    public SpriteRenderer selectedSprite;
    public float selectedSpriteSpeed = 20f;

    public TMP_Text text;


    void VisibilityToggle()
    {

    }
    void Awake()
    {
        script = this;

    }
    void Start()
    {
        OnUnitChange.Invoke();

        // Cached once at Start, so units created later are not visited by SetCurrentSelected.
        units = FindObjectsOfType<MapUnit>();

        MapConnection.onConnectionUsed.AddListener(ResetCooldown);

        Hide();
    }

    void Update()
    {
        // Uses unscaled time so the cooldown keeps running even when Time.timeScale is 0.
        cooldown += Time.unscaledDeltaTime;


        // Moves the highlight a fraction of the remaining gap each frame. At 60 fps with speed 20,
        // that fraction is 20/60, about a third.
        selectedSprite.transform.position = Vector3.Lerp(selectedSprite.transform.position, selectedUnit.selectedSprite.transform.position, Time.deltaTime * selectedSpriteSpeed);
    }

    public static void ShowMap()
    {
        script.Show();
    }

    public static void HideMap()
    {
        script.Hide();
    }

    public void Show()
    {
        isVisible = true;
        cam.enabled = true;

        SetUI(selectedUnit);
    }

    public void Hide()
    {
        isVisible = false;
        cam.enabled = false;
    }

    void ResetCooldown()
    {
        cooldown = 0;
    }

    void OnDestroy()
    {
        MapConnection.onConnectionUsed.RemoveListener(ResetCooldown);
    }

    public void ReportSelected(MapUnit unit)
    {
        // The previous selection becomes lastUnit, which MapUnit.MoveToNext uses to avoid going
        // back.
        lastUnit = selectedUnit;
        selectedUnit = unit;

        SetUI(unit);
    }

    public void SetCurrentSelected(MapUnit unit)
    {
        foreach (var t in units)
        {
            // The chosen unit's ManualSelect runs ReportEnter, which calls ReportSelected here and
            // updates lastUnit. Every other unit is unselected.
            if (t == unit)
            {
                selectedUnit = t;
                t.ManualSelect();
            }
            else
            {
                t.ManualUnselect();
            }
        }

        SetUI(selectedUnit);

        OnUnitChange.Invoke();
    }

    void SetUI(MapUnit unit)
    {
        // Non-level units have no LevelInfo, so the label keeps the last level name shown.
        var info = unit.GetLevelInfo();

        if (info != null)
        {
            text.text = info.levelName;
        }
    }

    public void PauseChanged()
    {
    }


}
