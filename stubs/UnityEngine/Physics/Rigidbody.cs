// Stand-in for Unity's Rigidbody: integrates forces, gravity and velocity on its transform at each fixed step.
namespace UnityEngine
{
    public class Rigidbody : Component
    {
        public float mass = 1, drag, angularDrag = 0.05f, maxAngularVelocity = 7;
        public bool useGravity = true, isKinematic, detectCollisions = true;
        public RigidbodyConstraints constraints;
        /// <summary>
        /// Stays at zero unless it is set, whereas Unity computes the center of mass from the
        /// attached colliders.
        /// </summary>
        public Vector3 centerOfMass;
        Vector3 v, w, accel, dv, angAccel, dw;
        Vector3? movePos; Quaternion? moveRot;
        bool asleep;

        public Vector3 velocity { get => v; set { v = value; asleep = false; } }
        public Vector3 angularVelocity { get => w; set { w = value; asleep = false; } }
        public Vector3 position { get => transform.position; set => transform.position = value; }
        public Quaternion rotation { get => transform.rotation; set => transform.rotation = value; }
        public Vector3 worldCenterOfMass => transform.TransformPoint(centerOfMass);

        public void AddForce(Vector3 force, ForceMode mode = ForceMode.Force)
        {
            asleep = false;
            switch (mode)
            {
                case ForceMode.Force: accel += force / mass; break;
                case ForceMode.Acceleration: accel += force; break;
                case ForceMode.Impulse: dv += force / mass; break;
                default: dv += force; break;
            }
        }
        public void AddForce(float x, float y, float z, ForceMode mode = ForceMode.Force) => AddForce(new Vector3(x, y, z), mode);

        // Inertia is taken as the mass about every axis.
        public void AddTorque(Vector3 torque, ForceMode mode = ForceMode.Force)
        {
            asleep = false;
            switch (mode)
            {
                case ForceMode.Force: angAccel += torque / mass; break;
                case ForceMode.Acceleration: angAccel += torque; break;
                case ForceMode.Impulse: dw += torque / mass; break;
                default: dw += torque; break;
            }
        }
        public void AddRelativeTorque(Vector3 torque, ForceMode mode = ForceMode.Force) => AddTorque(transform.TransformDirection(torque), mode);
        public void AddForceAtPosition(Vector3 force, Vector3 position, ForceMode mode = ForceMode.Force)
        {
            AddForce(force, mode);
            AddTorque(Vector3.Cross(position - worldCenterOfMass, force), mode);
        }

        internal bool Dynamic => !isKinematic;

        internal void Integrate(float dt)
        {
            if (movePos.HasValue) transform.position = movePos.Value;
            if (moveRot.HasValue) transform.rotation = moveRot.Value;
            movePos = null; moveRot = null;
            if (!isKinematic && !asleep)
            {
                v += ((useGravity ? Physics.gravity : Vector3.zero) + accel) * dt + dv;
                w += angAccel * dt + dw;
                v *= Mathf.Max(0, 1 - drag * dt);
                w *= Mathf.Max(0, 1 - angularDrag * dt);
                if (w.magnitude > maxAngularVelocity) w = w.normalized * maxAngularVelocity;
                var c = constraints;
                if ((c & RigidbodyConstraints.FreezePositionX) != 0) v.x = 0;
                if ((c & RigidbodyConstraints.FreezePositionY) != 0) v.y = 0;
                if ((c & RigidbodyConstraints.FreezePositionZ) != 0) v.z = 0;
                if ((c & RigidbodyConstraints.FreezeRotationX) != 0) w.x = 0;
                if ((c & RigidbodyConstraints.FreezeRotationY) != 0) w.y = 0;
                if ((c & RigidbodyConstraints.FreezeRotationZ) != 0) w.z = 0;
                if (v != Vector3.zero) transform.position += v * dt;
                float a = w.magnitude;
                if (a > 0) transform.rotation = Quaternion.AngleAxis(a * dt * Mathf.Rad2Deg, w / a) * transform.rotation;
            }
            accel = dv = angAccel = dw = Vector3.zero;
        }
    }
}
