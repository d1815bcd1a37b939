// Stand-in for the Obi rope asset: ropes keep their length, attachments and teleported particles; there is no solver.
using System.Collections.Generic;
using UnityEngine;

namespace Obi
{
    public class ObiSolver : MonoBehaviour
    {
        public Vector3 gravity = new Vector3(0, -9.81f, 0);
        public bool dirtyActiveParticles;
    }

    public class ObiActor : MonoBehaviour
    {
        readonly Dictionary<int, Vector3> particles = new Dictionary<int, Vector3>();
        public Vector3 GetParticlePosition(int solverIndex) => particles.TryGetValue(solverIndex, out var p) ? p : transform.position;
        public virtual void TeleportParticle(int solverIndex, Vector3 position) => particles[solverIndex] = position;
        // Without a solver, particle i of the actor sits at solver index i.
        public int GetParticleRuntimeIndex(int actorIndex) => actorIndex;
    }

    public class ObiRopeBase : ObiActor
    {
        public float restLength { get; set; }
    }

    public class ObiRope : ObiRopeBase
    {
        public float stretchingScale = 1;
    }

    public class ObiRopeCursor : MonoBehaviour
    {
        public void ChangeLength(float newLength) { var rope = GetComponent<ObiRopeBase>(); if (rope != null) rope.restLength = newLength; }
    }

    public class ObiParticleAttachment : MonoBehaviour
    {
        public Transform target;
    }

    public class ObiAmbientForceZone : MonoBehaviour { }
    public class ObiRopeMeshRenderer : MonoBehaviour { }
    public class ObiRopeExtrudedRenderer : MonoBehaviour { }
    public class ObiRopeLineRenderer : MonoBehaviour { }
}
