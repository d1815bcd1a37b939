/*
 * Adds Move, shifting by moveOffset per call; Reset undoes all moves.
 */
using UnityEngine;

public class StaticObjectMovable : StaticObject
{
    public Vector3 moveOffset;

    public void Move()
    {
        transform.position += moveOffset;
    }
}
