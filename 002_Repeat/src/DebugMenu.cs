/*
 * Shows a level-select debug panel that the M key toggles, and builds one button per LevelInfo
 * under that panel. Button building runs only from OnDrawGizmos, when the regenerate box is ticked
 * in the inspector. It clears the panel's children, clones origButton for each level, labels the
 * clone and hands its LevelInfo to the clone's DebugMenuUnit.
 */
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class DebugMenu : MonoBehaviour
{
    public GameObject debugMenuParent;

    public List<LevelInfo> levels;
    List<Button> buttons;
    public GameObject origButton;
    public bool regenerate;


    /// <summary>
    /// Starts true and SetState is only called on toggling, so the first M press deactivates the
    /// panel.
    /// </summary>
    bool debugEnabled = true;


    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

        if (Input.GetKeyDown(KeyCode.M))
        {
            Toggle();
        }
    }

    void Toggle()
    {
        debugEnabled = !debugEnabled;

        SetState();
    }


    void SetState()
    {
        debugMenuParent.SetActive(debugEnabled);
    }

    void RegenerateButtons()
    {
        buttons = new List<Button>();

        int i = 0;

        // The children are gathered into a list first because destroying them while indexing by
        // childCount would shift the remaining indices.
        List<GameObject> destroy = new List<GameObject>();
        for (int t = 0; t < debugMenuParent.transform.childCount; t++)
        {
            destroy.Add(debugMenuParent.transform.GetChild(t).gameObject);

        }

        foreach (GameObject o in destroy)
        {
            DestroyImmediate(o);
        }

        foreach (LevelInfo info in levels)
        {
            GameObject g = Instantiate(origButton); ;
            // Clones are parented in list order, so button order follows the levels list.
            g.transform.parent = debugMenuParent.transform;

            Button b = g.GetComponent<Button>();
            // The label is expected on a TMP_Text in the clone's first child, and the clone must
            // carry both a Button and a DebugMenuUnit.
            g.transform.GetChild(0).GetComponent<TMP_Text>().text = info.name;
            b.GetComponent<DebugMenuUnit>().info = info;
            buttons.Add(b);
            i++;
        }
    }

    private void OnDrawGizmos()
    {
        if (regenerate)
        {
            // The flag is cleared before rebuilding, so ticking the box triggers exactly one
            // regeneration.
            regenerate = false;
            RegenerateButtons();
        }
    }

    public void ButtonClicked(int button)
    {
        Debug.Log("Button clicked with id: " + button);
    }

    public void ButtonClickedWithoutParameter()
    {
        Debug.Log("Button clicked");
    }



}
