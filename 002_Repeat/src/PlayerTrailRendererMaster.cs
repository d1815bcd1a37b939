/*
 * Emits a burst from the attached ParticleSystem when the root object's PlayerStates reports a
 * landing: 2 particles for a small drop and 10 for a long one.
 */
using UnityEngine;

public class PlayerTrailRendererMaster : MonoBehaviour
{    
    ParticleSystem ps;
    PlayerStates states;

    void Start ()
    {
        ps = GetComponent<ParticleSystem>();

        states = transform.root.GetComponent<PlayerStates>();

        states.OnSmallDrop.AddListener(OnSmallDrop);
        states.OnLongDrop.AddListener(OnLongDrop);
    }

    public void OnSmallDrop()
    {
        ps.Emit(2);
    }

    public void OnLongDrop()
    {
        ps.Emit(10);
    }
}
