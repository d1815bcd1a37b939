using UnityEngine;

public class NoNoRingLoopTransformOverride : LoopTransformOverrideBase
{
    private PlayerController player;
    private Vector3 LookAtTarget => player
        ? player.transform.position - player.transform.up * 3f
        : Vector3.zero;

    public override Matrix4x4 GetTransformationMatrix(Vector3 offset)
    {
        return Matrix4x4.LookAt(transform.position + offset, LookAtTarget, Vector3.up) * Matrix4x4.Scale(transform.lossyScale);
    }

    void Start()
    {
        player = FindObjectOfType<PlayerController>();
    }

    // Update is called once per frame
    void Update()
    {
        Matrix4x4 m = GetTransformationMatrix(Vector3.zero);
        transform.position = m.MultiplyPoint(Vector3.zero);
        transform.rotation = m.rotation; // Set rotation so that the no no ring emitters also point at the player.
    }
}
