/*
 * Holds two serialized GameObject lists and has no behaviour of its own.
 */
using UnityEngine;
using System.Collections.Generic;

public class ArcadeHandler : MonoBehaviour
{
    public List<GameObject> enableForArcade;
    public List<GameObject> disableForArcade; 
}
