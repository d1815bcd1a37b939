/*
 * A component whose only member, an empty OnDrawGizmosSelected callback, draws nothing.
 */
using UnityEngine;

public class ZeroPositionAndWarningInEditor : MonoBehaviour
{
    void OnDrawGizmosSelected()
    {
    }
}
