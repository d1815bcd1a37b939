/*
 * Keeps a UI selection alive. Each frame it records the EventSystem's selected object, and when
 * the selection becomes null it reselects the last one recorded.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class MapSelectedMemory : MonoBehaviour
{
    GameObject lastSelected;
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        if (UnityEngine.EventSystems.EventSystem.current.currentSelectedGameObject == null)
        {
            UnityEngine.EventSystems.EventSystem.current.SetSelectedGameObject(lastSelected);
        }
        else
        {
            lastSelected = UnityEngine.EventSystems.EventSystem.current.currentSelectedGameObject;
        }
    }
}
