// Stand-in for Unity's ParticleSystem: play state, emitted particles and custom data are kept and read back; particles are not simulated or drawn.
using System.Collections.Generic;
using Unity.Collections;

namespace UnityEngine
{
    public enum ParticleSystemCustomData { Custom1 = 0, Custom2 = 1 }
    public enum ParticleSystemStopAction { None, Disable, Destroy, Callback }

    public sealed class ParticleSystem : Component
    {
        internal readonly List<Particle> particles = new();
        readonly Dictionary<ParticleSystemCustomData, List<Vector4>> custom = new();
        uint seeds;
        internal float _startSpeed = 5, _startLifetime = 5; internal int _maxParticles = 1000;
        internal ParticleSystemStopAction _stopAction;
        public bool isPlaying { get; private set; }
        public int particleCount => particles.Count;
        public MainModule main => new MainModule(this);

        public void Play() => isPlaying = true;
        // Particles are not simulated, so the system is done as it stops and its stop action runs then.
        public void Stop()
        {
            isPlaying = false;
            // Only Destroy is acted on. Disable and Callback do nothing here, whereas Unity
            // deactivates the GameObject or sends OnParticleSystemStopped once the system has
            // finished.
            if (_stopAction == ParticleSystemStopAction.Destroy) Destroy(gameObject);
        }
        public void Clear() { particles.Clear(); foreach (var l in custom.Values) l.Clear(); }
        public void Emit(int count) => Emit(new EmitParams(), count);
        public void Emit(EmitParams p, int count)
        {
            for (int i = 0; i < count && particles.Count < _maxParticles; i++)
            {
                float life = p.lifetimeSet ? p.startLifetime : _startLifetime;
                // Unset emit fields get plain defaults: zero velocity, the transform's position,
                // and size 1 for a zero size. Unity fills them from the main and shape modules,
                // and Emit here never reads _startSpeed. Seeds are a fixed multiple of a
                // per-system counter, so they repeat across systems and runs, unlike Unity's
                // random seeds.
                particles.Add(new Particle
                {
                    position = p.positionSet ? p.position : transform.position, velocity = p.velocity,
                    startLifetime = life, remainingLifetime = life, startSize = p.startSize == 0 ? 1 : p.startSize, randomSeed = ++seeds * 2654435761u,
                });
            }
        }
        public int GetParticles(Particle[] dest) => GetParticles(dest, dest.Length, 0);
        public int GetParticles(Particle[] dest, int size, int offset)
        {
            int n = System.Math.Min(System.Math.Min(size, particles.Count - offset), dest.Length);
            for (int i = 0; i < n; i++) dest[i] = particles[offset + i];
            return System.Math.Max(n, 0);
        }
        public int GetParticles(NativeArray<Particle> dest) => GetParticles(dest, dest.Length, 0);
        public int GetParticles(NativeArray<Particle> dest, int size, int offset)
        {
            int n = System.Math.Min(System.Math.Min(size, particles.Count - offset), dest.Length);
            for (int i = 0; i < n; i++) dest[i] = particles[offset + i];
            return System.Math.Max(n, 0);
        }
        public void SetParticles(Particle[] src) => SetParticles(src, src.Length, 0);
        public void SetParticles(Particle[] src, int size, int offset = 0)
        {
            particles.RemoveRange(offset, particles.Count - offset);
            for (int i = 0; i < size; i++) particles.Add(src[i]);
        }
        public void SetParticles(NativeArray<Particle> src) => SetParticles(src, src.Length, 0);
        public void SetParticles(NativeArray<Particle> src, int size, int offset = 0)
        {
            particles.RemoveRange(offset, particles.Count - offset);
            for (int i = 0; i < size; i++) particles.Add(src[i]);
        }
        // Like Unity, fills the list to particleCount (new entries are zero).
        public int GetCustomParticleData(List<Vector4> data, ParticleSystemCustomData stream)
        {
            if (!custom.TryGetValue(stream, out var l)) custom[stream] = l = new List<Vector4>();
            while (l.Count < particles.Count) l.Add(Vector4.zero);
            data.Clear(); data.AddRange(l.GetRange(0, particles.Count));
            return data.Count;
        }
        public void SetCustomParticleData(List<Vector4> data, ParticleSystemCustomData stream) => custom[stream] = new List<Vector4>(data);

        public struct MainModule
        {
            readonly ParticleSystem ps;
            internal MainModule(ParticleSystem ps) => this.ps = ps;
            public MinMaxCurve startSpeed { get => ps._startSpeed; set => ps._startSpeed = value.constant; }
            public MinMaxCurve startLifetime { get => ps._startLifetime; set => ps._startLifetime = value.constant; }
            public int maxParticles { get => ps._maxParticles; set => ps._maxParticles = value; }
            public ParticleSystemStopAction stopAction { get => ps._stopAction; set => ps._stopAction = value; }
        }

        public struct MinMaxCurve
        {
            public float constant { get; set; }
            public MinMaxCurve(float constant) => this.constant = constant;
            /// <summary>
            /// Time is ignored and only a constant exists. Unity's MinMaxCurve can also be a curve,
            /// two constants or two curves.
            /// </summary>
            public float Evaluate(float time) => constant;
            public static implicit operator MinMaxCurve(float constant) => new MinMaxCurve(constant);
        }

        public struct MinMaxGradient
        {
            public Color color { get; set; }
            public MinMaxGradient(Color color) => this.color = color;
        }

        public struct EmitParams
        {
            Vector3 pos; float life;
            internal bool positionSet, lifetimeSet;
            public Vector3 position { get => pos; set { pos = value; positionSet = true; } }
            public float startLifetime { get => life; set { life = value; lifetimeSet = true; } }
            public Vector3 velocity { get; set; }
            public float startSize { get; set; }
        }

        public struct Particle
        {
            public Vector3 position { get; set; }
            public Vector3 velocity { get; set; }
            public float remainingLifetime { get; set; }
            public float startLifetime { get; set; }
            public float startSize { get; set; }
            public uint randomSeed { get; set; }
        }
    }

    public sealed class ParticleSystemRenderer : Renderer
    {
        /// <summary>
        /// Empties the mesh rather than filling it with the particles' geometry as Unity does.
        /// </summary>
        public void BakeMesh(Mesh mesh, bool useTransform = false) => mesh.Clear();
    }
}
