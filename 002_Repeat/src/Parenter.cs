/*
 * Puts this object under the serialized parent when Attach is called and moves it back to the
 * scene root when Detach is called.
 */
using UnityEngine;
using UnityEngine.Events;

public class Parenter : MonoBehaviour
{
    [SerializeField]
    Transform   parent;

    public void Attach()
    {
        transform.SetParent(parent);
    }

    public void Detach()
    {
        transform.SetParent(null);
    }
}
