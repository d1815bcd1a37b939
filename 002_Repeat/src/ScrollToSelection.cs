/*
 * Keeps the selected row of a scroll list in view during keyboard or gamepad navigation. It does
 * this by moving the content so the row sits at the content's middle. OnGUI switches to mouse mode
 * on a click and back on any key event, and in mouse mode Update leaves scrolling alone.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;


public class ScrollToSelection : MonoBehaviour
{
    public RectTransform viewport;
    public RectTransform content;

    public Vector2 selectedAnchoredPos;
    public Vector2 viewportAnchoredPos;
    public Vector2 contentAnchoredPos;
    public Vector2 setContentAnchoredPos;
    public bool isUsingMouse = false;

    GameObject lastSelection;

    //use this function at start for starting row
    public void Select(RectTransform selectedTransform)
    {
        var contentHeight = content.rect.height;
        var middle = contentHeight / 2;

        // The absolute anchored y is used as the row's distance from the content's top edge.
        var absolutePos = Mathf.Abs(selectedTransform.anchoredPosition.y);

        // For example, with content 1000 high and a row at y -700: middle is 500, the shift is
        // -200, and the content's y becomes 200.
        var localShift = middle - absolutePos;

        content.anchoredPosition = new Vector2(content.anchoredPosition.x, -localShift);
    }

    void Update()
    {
        if (isUsingMouse)
            return;

        if (content.childCount <= 0)
            return;

        GameObject currentSelection;
        if ((currentSelection = EventSystem.current.currentSelectedGameObject) == null)
            return;

        // Only direct children of content are handled, so selections elsewhere do not move the
        // list.
        if (currentSelection.transform.parent != content)
            return;


        var rTransform = currentSelection.GetComponent<RectTransform>();
        Select(rTransform);
    }

    private void OnGUI()
    {
        //Checks if there has been a mouse click
        if (Event.current.type == EventType.MouseDown)
        {
            isUsingMouse = true;
            return; // So other events do not process
        }

        if (
            Event.current.type == EventType.KeyDown
            || Event.current.type == EventType.KeyUp)
        {
            isUsingMouse = false;
        }
    }
}
