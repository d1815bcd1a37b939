using UnityEngine;
using Obi;

public class SetRopeParticlePosition : MonoBehaviour
{
    public ObiRope rope;
    public ObiSolver solver;
    private ObiActor actor;

    public int lastParticleIndex;
    public ObiParticleAttachment attachment;
    void Start()
    {
   }

    // Update is called once per frame
    void Update()
    {
        //need to transform the attachment's world position to solver local space
        rope.TeleportParticle(lastParticleIndex, solver.transform.InverseTransformPoint(attachment.target.position));
        solver.dirtyActiveParticles = true;
    }

    void OnDrawGizmosSelected() {
        if (enabled) {
            Gizmos.DrawWireSphere(rope.GetParticlePosition(rope.GetParticleRuntimeIndex(lastParticleIndex)), 0.2f);
        }
    }
}
