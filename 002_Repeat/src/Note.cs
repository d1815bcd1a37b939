/*
 * Holds a free-text note editable in the inspector; no code reads it.
 */
using UnityEngine;
public class Note : MonoBehaviour
{
    [SerializeField, TextArea]
    string note;
}
