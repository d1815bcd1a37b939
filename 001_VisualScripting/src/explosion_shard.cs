/*
 * On every enable, makes the shard's Rigidbody non-kinematic and gives it a random spin. At Start
 * it also records its parent as center.
 */
using UnityEngine;

public class explosion_shard : MonoBehaviour
{
    Transform center;

    [SerializeField] float speed;

    [SerializeField] float decay;

    [SerializeField] float rotationDamp;

    bool reset = false;
    public GameObject simRef;

    Rigidbody r;
    Vector3 angVel;

    private void Start()
    {
        center = transform.parent;
    }

    private void OnEnable()
    {
        r = gameObject.GetComponent<Rigidbody>();
        // insideUnitSphere has length at most 1, so the spin magnitude is at most 100, and the
        // extra 0–1 factor weights it toward slower spins.
        angVel = Random.insideUnitSphere * 100f * Random.Range(0f,1f);

        r.isKinematic = false;
        r.angularVelocity = angVel;
    }

    bool canSim = false;
    private void FixedUpdate()
    {
    }

    private void Update()
    {
    }

    void DragReset()
    {
    }
}
