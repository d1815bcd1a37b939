// Stand-in for Unity's Camera: settings are kept; projections are a real perspective camera over Screen.width/height; Render() only calls OnPreRender/OnPostRender.
using System.Collections.Generic;
using UnityEngine.Rendering;

namespace UnityEngine.Rendering
{
    public enum CameraEvent { BeforeDepthTexture = 0, BeforeForwardOpaque = 6, AfterForwardOpaque = 7, BeforeImageEffects = 18, AfterImageEffects = 19, AfterEverything = 20 }
}

namespace UnityEngine
{
    public enum CameraClearFlags { Skybox = 1, Color = 2, SolidColor = 2, Depth = 3, Nothing = 4 }

    public sealed class Camera : Behaviour
    {
        readonly Dictionary<CameraEvent, List<CommandBuffer>> buffers = new();
        public static Camera current { get; private set; }
        public static Camera main
        {
            get
            {
                foreach (var c in FindObjectsOfType<Camera>())
                    if (c.isActiveAndEnabled && c.CompareTag("MainCamera")) return c;
                return null;
            }
        }
        public float fieldOfView { get; set; } = 60;
        public float nearClipPlane { get; set; } = 0.3f;
        public float farClipPlane { get; set; } = 1000;
        public int cullingMask { get; set; } = -1;
        public CameraClearFlags clearFlags { get; set; } = CameraClearFlags.Skybox;
        public Color backgroundColor { get; set; } = new Color(0.19f, 0.3f, 0.47f, 0);
        public RenderTexture targetTexture { get; set; }
        /// <summary>
        /// The full target or screen width; Unity scales it by the camera's viewport rect, which
        /// this stub does not keep, so a camera that covers part of the screen still reports the
        /// whole size here.
        /// </summary>
        public int pixelWidth => targetTexture ? targetTexture.width : Screen.width;
        public int pixelHeight => targetTexture ? targetTexture.height : Screen.height;
        /// <summary>
        /// Read-only here and always derived from the pixel size, with 1 when the height is zero,
        /// whereas Unity's aspect can also be set.
        /// </summary>
        public float aspect => pixelHeight == 0 ? 1 : (float)pixelWidth / pixelHeight;
        // The colour and depth buffers last set by SetTargetBuffers.
        public RenderBuffer[] targetColorBuffers { get; private set; }
        public RenderBuffer targetDepthBuffer { get; private set; }
        public int renderCount { get; private set; }

        public void CopyFrom(Camera o)
        {
            fieldOfView = o.fieldOfView; nearClipPlane = o.nearClipPlane; farClipPlane = o.farClipPlane; cullingMask = o.cullingMask;
            clearFlags = o.clearFlags; backgroundColor = o.backgroundColor; targetTexture = o.targetTexture;
            transform.SetPositionAndRotation(o.transform.position, o.transform.rotation);
        }
        public void SetTargetBuffers(RenderBuffer[] colorBuffers, RenderBuffer depthBuffer) { targetColorBuffers = colorBuffers; targetDepthBuffer = depthBuffer; }
        public void AddCommandBuffer(CameraEvent evt, CommandBuffer buffer)
        {
            if (!buffers.TryGetValue(evt, out var l)) buffers[evt] = l = new List<CommandBuffer>();
            l.Add(buffer);
        }
        public void RemoveCommandBuffer(CameraEvent evt, CommandBuffer buffer) { if (buffers.TryGetValue(evt, out var l)) l.Remove(buffer); }
        public CommandBuffer[] GetCommandBuffers(CameraEvent evt) => buffers.TryGetValue(evt, out var l) ? l.ToArray() : new CommandBuffer[0];

        public void Render()
        {
            var prev = current; current = this;
            gameObject.SendMessage("OnPreRender", SendMessageOptions.DontRequireReceiver);
            renderCount++;
            BatchRendererGroup.RenderAll(this);
            gameObject.SendMessage("OnPostRender", SendMessageOptions.DontRequireReceiver);
            current = prev;
        }

        public bool TryGetCullingParameters(out ScriptableCullingParameters cullingParameters)
        {
            cullingParameters = new ScriptableCullingParameters { camera = this, cullingMask = (uint)cullingMask };
            // Always true in this stub, whatever the clip planes or target size, while Unity
            // returns false when the camera's setup cannot be culled.
            return true;
        }

        float TanHalfFov => Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad);
        Vector3 ToCamera(Vector3 p) => Quaternion.Inverse(transform.rotation) * (p - transform.position);
        Vector3 ToWorld(Vector3 c) => transform.position + transform.rotation * c;

        public Vector3 WorldToViewportPoint(Vector3 position)
        {
            var c = ToCamera(position);
            float t = TanHalfFov, z = c.z == 0 ? 1e-6f : c.z;
            return new Vector3(0.5f + 0.5f * c.x / (z * t * aspect), 0.5f + 0.5f * c.y / (z * t), c.z);
        }
        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            var v = WorldToViewportPoint(position);
            return new Vector3(v.x * pixelWidth, v.y * pixelHeight, v.z);
        }
        public Vector3 ViewportToWorldPoint(Vector3 position)
        {
            float t = TanHalfFov;
            return ToWorld(new Vector3((position.x * 2 - 1) * t * aspect * position.z, (position.y * 2 - 1) * t * position.z, position.z));
        }
        public Ray ViewportPointToRay(Vector3 position)
        {
            var near = ViewportToWorldPoint(new Vector3(position.x, position.y, nearClipPlane));
            return new Ray(near, (near - transform.position).normalized);
        }

        // The six frustum planes (left, right, bottom, top, near, far), normals pointing inwards.
        internal Plane[] FrustumPlanes()
        {
            float t = TanHalfFov, a = aspect;
            Vector3 f = transform.rotation * Vector3.forward, r = transform.rotation * Vector3.right, u = transform.rotation * Vector3.up, p = transform.position;
            Plane Side(Vector3 n) => new Plane(n.normalized, p);
            return new[]
            {
                Side(f * (t * a) + r), Side(f * (t * a) - r), Side(f * t + u), Side(f * t - u),
                new Plane(f, p + f * nearClipPlane), new Plane(-f, p + f * farClipPlane),
            };
        }
    }

    // A plane: normal and distance, as Unity's (points x with Dot(normal, x) + distance >= 0 are on the positive side).
    public struct Plane
    {
        public Vector3 normal { get; set; }
        public float distance { get; set; }
        public Plane(Vector3 inNormal, Vector3 inPoint) { normal = inNormal.normalized; distance = -Vector3.Dot(normal, inPoint); }
        public Plane(Vector3 inNormal, float d) { normal = inNormal.normalized; distance = d; }
    }
}
