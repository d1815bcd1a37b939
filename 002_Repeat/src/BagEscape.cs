/*
 * Counts calls to MoveUp and moves the linked object only on the first maxEscapeTimes of them;
 * later calls just count.
 */
using UnityEngine;

public class BagEscape : MonoBehaviour
{
    public int escapeTimes;
    public int maxEscapeTimes = 4;
    public StaticObjectMovable movable;
    
    void Start()
    {
        
    }

    void Update()
    {
        
    }

    public void MoveUp()
    {
        escapeTimes++;
        if (escapeTimes <= maxEscapeTimes)
        {
            movable.Move();
        }
    }
}
