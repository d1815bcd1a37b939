/*
 * Simulates a fixed pool of particles on a Burst job and draws them procedurally, with no mesh
 * renderer. Update schedules a job that reads the persistent particles array and writes a
 * per-frame TempJob array. LateUpdate completes the job, copies the result back, uploads it to a
 * GraphicsBuffer and issues draws: one at this transform, then four shifted copies along each
 * enabled loop direction. The job handle and the per-frame array tie Update to LateUpdate within a
 * frame. OnDisable and OnDestroy wait for the job and free the native and GPU memory.
 */
using Repeat.Utils;
using Unity.Burst;
using Unity.Collections;
using Unity.Jobs;
using Unity.Mathematics;
using UnityEngine;
using UnityEngine.Rendering;

namespace Repeat.VFX {
    [ExecuteAlways]
    public class VFX_PipeWind : MonoBehaviour {
        /// <summary>
        /// Sizes both the native array and the GPU buffer; with 6 vertices per particle, each draw
        /// covers 540 vertices.
        /// </summary>
        const int ParticleCount = 90;
        const bool VisualizeParticles = false;

        // Use this transform's position to determine the light probes to use.
        public Transform lightProbeAnchorOverride;

        public Settings settings = Settings.Default();
        public Material material;
        public MaterialPropertyBlock propertyBlock;

        // runtime
        bool initialized;
        /// <summary>
        /// Carries particle state from frame to frame; the job never writes it directly, LateUpdate
        /// copies the job's output into it.
        /// </summary>
        NativeArray<Particle> particles;
        UpdateParticlesJob update_job;
        JobHandle handle_update_job;
        GraphicsBuffer gpu_buffer;

        /// <summary>
        /// Only its center is moved to world space; rotation and scale of the transform are not
        /// applied to it.
        /// </summary>
        public Bounds bounds;
        /// <summary>
        /// A random value from 0 to 99 that varies job seeds between instances; when it is 0, the
        /// seed is 1 every frame.
        /// </summary>
        int seedmult;
        LoopCube loopCube;

        /// <summary>
        /// Unsafe is needed for sizeof(Particle). This is called from Start, and again from Update
        /// whenever OnDisable has freed the arrays, since re-enabling does not rerun Start.
        /// </summary>
        unsafe void Initialize() {
            particles = new NativeArray<Particle>(ParticleCount, Allocator.Persistent, NativeArrayOptions.ClearMemory);

            propertyBlock = new MaterialPropertyBlock();

            loopCube = FindObjectOfType<LoopCube>();

            // The stride is sizeof(Particle), 40 bytes, so the shader's struct must use the same
            // field order and size.
            gpu_buffer = new GraphicsBuffer(GraphicsBuffer.Target.Structured, ParticleCount, sizeof(Particle));
        }

        [System.Serializable]
        public struct Settings {
            public float lifetime_min, lifetime_max;
            public float velocity_noise, velocity_forward_min, velocity_forward_max;
            public float scale_min, scale_max;
            public Vector3 spawn_offset_min, spawn_offset_max;

            public static Settings Default() {
                return new Settings {
                    lifetime_min = 0.5f,
                    lifetime_max = 1,
                    velocity_noise = 1.1f,
                    velocity_forward_min = 1f,
                    velocity_forward_max = 5,
                    scale_min = 0.5f,
                    scale_max = 1,
                    spawn_offset_min = new Vector3(0, 0, 0),
                    spawn_offset_max = new Vector3(.1f, .1f, .1f),
                };
            }
        }

        /// <summary>
        /// The numbered comments are running byte offsets: 16, then 32, then 40 bytes in total.
        /// </summary>
        struct Particle {
            //16
            public Vector3 position;
            public float lifetime;

            //32
            public Vector3 velocity;
            public float total_lifetime;

            //40
            public float roll_angle;
            public float scale;
        }

        /// <summary>
        /// Rebuilds every field from a fresh generator. Unity.Mathematics.Random rejects a zero
        /// seed, and the job always passes at least 1 plus the index. With the defaults, forward
        /// speed is 1 to 5 and sideways and upward drift are each within ±1.1.
        /// </summary>
        static Particle ResetParticle(uint seed, Particle p, Settings settings) {
            var random = new Unity.Mathematics.Random(seed);

            p.lifetime = 0;
            p.position = random.NextFloat3(settings.spawn_offset_min, settings.spawn_offset_max);

            p.velocity = Vector3.forward * random.NextFloat(settings.velocity_forward_min, settings.velocity_forward_max)
                + Vector3.left * random.NextFloat(-settings.velocity_noise, settings.velocity_noise)
                + Vector3.up * random.NextFloat(-settings.velocity_noise, settings.velocity_noise);

            p.total_lifetime = random.NextFloat(settings.lifetime_min, settings.lifetime_max);
            p.roll_angle = random.NextFloat(0, Mathf.PI);
            p.scale = random.NextFloat(settings.scale_min, settings.scale_max);

            return p;
        }

        void Start() {
            Initialize();
            seedmult = UnityEngine.Random.Range(0, 100);
        }

        NativeArray<Particle> current_frame_paricles;
        void Update() {
            if (!particles.IsCreated) {
                Initialize();
            }

            // This array is allocated with TempJob and freed in LateUpdate of the same frame.
            current_frame_paricles = new NativeArray<Particle>(particles.Length, Allocator.TempJob, NativeArrayOptions.ClearMemory);

            // the input is just the particles
            // the output is a new generation of particles
            update_job = new UpdateParticlesJob {
                settings = settings,
                seed = (uint)(Time.time * 1000 * seedmult) + 1,
                delta_time = Time.deltaTime,
                input = particles,
                output = current_frame_paricles
            };


            // The job is not completed here, so it runs on a worker thread until LateUpdate waits
            // for it.
            handle_update_job = update_job.Schedule();
        }

        void LateUpdate() {
            // The job must finish before its output is read. The copy keeps the result after the
            // temporary array is disposed.
            handle_update_job.Complete();
            particles.CopyFrom(current_frame_paricles);
            current_frame_paricles.Dispose();

            // The upload happens even without a material; the return below only skips drawing.
            gpu_buffer.SetData(particles);
            
            if (!material) {
                return;
            }

            {
                // A procedural draw has no renderer to pick light probes, so one interpolated
                // probe is sampled at a single point and put into the property block.
                Vector3[] positions = { lightProbeAnchorOverride ? lightProbeAnchorOverride.position : transform.position };
                SphericalHarmonicsL2[] lightProbes = new SphericalHarmonicsL2[1];
                Vector4[] occlusionProbes = new Vector4[1];
                LightProbes.CalculateInterpolatedLightAndOcclusionProbes(positions, lightProbes, occlusionProbes);

                propertyBlock.SetBuffer("VFX_Custom_Particles", gpu_buffer);
                propertyBlock.CopySHCoefficientArraysFrom(lightProbes);
                propertyBlock.CopyProbeOcclusionArrayFrom(occlusionProbes);
                propertyBlock.SetMatrix("VFX_Transform", transform.localToWorldMatrix);

                Bounds transformed_bounds = bounds;
                transformed_bounds.center += transform.localToWorldMatrix.GetPosition();

                Graphics.DrawProcedural(material, transformed_bounds, MeshTopology.Triangles, 6 * particles.Length, 1, default, propertyBlock, ShadowCastingMode.Off, true, 0);
            }
            {
                var selectedLoops = LevelSettings.SelectedLoopOptionsToSelectedLoopArray(LevelSettings.Loop.enabledDirections, Allocator.Temp);
                for (int i = 0; i < selectedLoops.Length; i++) {
                    Vector3 directionVector = LoopState.SelectedLoopToDirectionVector(selectedLoops[i]);

                    //There is a simpler way to calculate this but this is easier to understand :)
                    for (int j = -2; j <= 2; j++) {
                        if (j == 0) {
                            continue;
                        }

                        // The translation is applied after the object's own matrix, so the offset
                        // is in world space.
                        Matrix4x4 adjacentTransform = Matrix4x4.Translate(Vector3.Scale(loopCube.loopSize, directionVector) * j) * transform.localToWorldMatrix;
                        Bounds transformed_bounds = bounds;
                        transformed_bounds.center += adjacentTransform.GetPosition();
                        propertyBlock.SetMatrix("VFX_Transform", adjacentTransform);
                        Graphics.DrawProcedural(material, transformed_bounds, MeshTopology.Triangles, 6 * particles.Length, 1, default, propertyBlock, ShadowCastingMode.Off, true, 0);
                    }
                }
            }
        }

        /// <summary>
        /// OnDestroy can still run after this, which is why each release below is guarded.
        /// </summary>
        void OnDisable() {
            OnDestroy();
        }

        void OnDestroy() {
            // Any in-flight job must finish before the arrays it uses are disposed.
            handle_update_job.Complete();
            // LateUpdate normally disposes this array, so it only remains here when the component
            // stops between Update and LateUpdate.
            if (current_frame_paricles.IsCreated) {
                current_frame_paricles.Dispose();
            }
            if (particles.IsCreated) {
                particles.Dispose();
            }
            gpu_buffer?.Release();
            gpu_buffer = null;
        }

        [BurstCompile]
        struct UpdateParticlesJob : IJob {
            /// <summary>
            /// Velocity is lerped toward zero by 0.1 × deltaTime each frame; at 60 fps it loses
            /// about 0.17% per frame.
            /// </summary>
            const float SlowDownRate = 0.1f;

            [ReadOnly]
            public Settings settings;

            [ReadOnly]
            public uint seed;

            [ReadOnly]
            public float delta_time;

            [ReadOnly]
            public NativeArray<Particle> input;

            [WriteOnly]
            public NativeArray<Particle> output;

            /// <summary>
            /// Each particle ages, moves and slows, then is respawned once its lifetime passes its
            /// total, using seed + i. Every index is written, so no cleared entries reach the GPU.
            /// </summary>
            public void Execute() {
                for (int i = 0; i < input.Length; i++) {
                    var p = input[i];

                    // update
                    p.lifetime += delta_time;
                    p.position += p.velocity * delta_time;
                    p.velocity = Vector3.Lerp(p.velocity, Vector3.zero, SlowDownRate * delta_time);

                    if(p.lifetime > p.total_lifetime) {
                        p = ResetParticle(seed + (uint)i, p, settings);
                    }

                    output[i] = p;
                }
            }
        }
    }
}
