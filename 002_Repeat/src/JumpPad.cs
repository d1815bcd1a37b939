/*
 * Component with no members.
 */
using UnityEngine;

public class JumpPad : MonoBehaviour
{

}
