// Stand-in for Unity's NavMeshAgent: every surface counts as walkable; an agent goes straight to its destination at its speed each fixed step.
namespace UnityEngine.AI
{
    public class NavMeshAgent : Behaviour
    {
        public float speed = 3.5f, stoppingDistance, baseOffset;
        public bool isStopped, updatePosition = true, updateRotation = true;
        Vector3 target; bool path;

        public Vector3 destination { get => path ? target : transform.position; set => SetDestination(value); }
        /// <summary>
        /// Always returns true, with no pathfinding; Unity's agent can fail the request and return
        /// false.
        /// </summary>
        public bool SetDestination(Vector3 target) { this.target = target; path = true; return true; }
        /// <summary>
        /// Unity also requires the agent to be placed on a NavMesh.
        /// </summary>
        public bool isOnNavMesh => isActiveAndEnabled;
        public Vector3 velocity { get; set; }

        internal static void StepAll(float dt) { foreach (var a in FindObjectsOfType<NavMeshAgent>()) a.Step(dt); }

        void Step(float dt)
        {
            velocity = Vector3.zero;
            if (!isActiveAndEnabled || !path || isStopped) return;
            var to = target - transform.position; float d = to.magnitude;
            if (d <= stoppingDistance || d < 1e-5f) return;
            velocity = to / d * speed;
            if (updatePosition) transform.position += to / d * Mathf.Min(speed * dt, d - stoppingDistance);
            var flat = new Vector3(to.x, 0, to.z);
            if (updateRotation && flat.sqrMagnitude > 1e-8f) transform.rotation = Quaternion.LookRotation(flat);
        }
    }
}
