/*
 * Decides whether the player is riding this spline slide and answers where the slide pushes at the
 * player's position. Child SlideVolume and SlideCollider components register through
 * ReportSlideVolume and ReportSlideCollider. Each Update polls them and latches two flags. When a
 * volume holds a player who passes the radius test, this instance becomes the static current slide
 * and onSlideMasterChange is raised. GetSlideForceDir, GetSlideDirUp and GetDistanceToSpline share
 * one SplinePoint cache that is filled at most once per frame and reopened in LateUpdate. With
 * isCrossingSeam set, positions are first shifted by one loop-cube size along the active loop
 * axis.
 */
using UnityEngine;
using UnityEngine.InputSystem;
using UnityEngine.Splines;
using Repeat.Splines;

/// <summary>
/// Master for a slide
/// </summary>
public class SlideMaster : MonoBehaviour
{
    /// <summary>
    /// If left empty, Start takes the SplineContainer on this object.
    /// </summary>
    public SplineContainer splineContainer;
    /// <summary>
    /// When true, SplinePoint flips the tangent, so the slide direction runs from the spline's end
    /// toward its start.
    /// </summary>
    public bool backwards;
    /// <summary>
    /// When true, Start builds trigger spheres at both ends of the spline, so whichever end the
    /// player enters sets the direction.
    /// </summary>
    public bool doubleSided;
    /// <summary>
    /// Marks a slide that spans the loop seam, so distances are also tested against copies of the
    /// position shifted by the loop size.
    /// </summary>
    public bool isCrossingSeam;
    [SerializeField]
    public float slideForceMultiplier = 1;
    public float slideForceLeaveMultiplier = 8;
    public float slideForceLeaveTime = .5f;
    /// <summary>
    /// Distance from the spline within which a player inside a volume counts as on the slide. The
    /// end triggers use 1.5 times this, so 2 gives a radius of 3.
    /// </summary>
    public float slideRadius = 2;
    /// <summary>
    /// With any value other than the default, a player inside a volume counts as on the slide
    /// without the radius test. The plane value also makes IsInSplineRadius return true.
    /// </summary>
    public SlideType slideType;
    [Header("Audio:")]
    public bool setInTubeParameter;

    [SerializeField]
    [Header("References:")]
    public SlideSlave colliderSlave;
    [SerializeField]
    public SlideSlave volumeSlave;

    public GameObject colliderSlavePrefab;
    public GameObject volumeSlavePrefab;
    public GameObject slideVolumePrefab;

    /// <summary>
    /// Filled only by the Report methods. While either list is still null, Update logs an error on
    /// every frame.
    /// </summary>
    private System.Collections.Generic.List<SlideVolume> slideVolumes;
    private System.Collections.Generic.List<SlideCollider> slideColliders;

    [Header("Debug:")]
    public bool DEBUG_ShowGizmos;

    /// <summary>
    /// Latched results of the last Update, read through GetContainsPlayer and
    /// IsCollidingWithPlayer.
    /// </summary>
    private bool _anyVolumeContainsPlayer, _anyColliderCollidingWithPlayer;

    /// <summary>
    /// Raised with the new current master, or with null when it is released. Update calls Invoke
    /// without a null check, so a subscriber must be attached before a volume first reports the
    /// player.
    /// </summary>
    public static event System.Action<SlideMaster> onSlideMasterChange;
    /// <summary>
    /// The list is created on the first report. Duplicates are not filtered, so a component that
    /// reports twice is polled twice.
    /// </summary>
    public void ReportSlideCollider(SlideCollider col)
    {
        if (slideColliders == null)
        {
            slideColliders = new System.Collections.Generic.List<SlideCollider>();
        }
        slideColliders.Add(col);
    }
    public void ReportSlideVolume(SlideVolume vol)
    {
        if (slideVolumes == null)
        {
            slideVolumes = new System.Collections.Generic.List<SlideVolume>();
        }
        slideVolumes.Add(vol);
    }

    #region Private/Statics

    /// <summary>
    /// Shared by every SlideMaster. The last instance to claim the player holds it, and only that
    /// instance clears it back to null.
    /// </summary>
    static SlideMaster currentSlideMaster;
    /// <summary>
    /// Fetched lazily from the root object. The seam offsets themselves read the static
    /// LoopCube.CurrentSize.
    /// </summary>
    LoopCube loopCube;

    /// <summary>
    /// while running this wil store the spline state
    /// </summary>
    SplinePoint splinePoint;

    /// <summary>
    /// Read by SlideSlave.Regenerate to decide whether the slave copies this object's segment
    /// settings.
    /// </summary>
    public bool setSplineMeshComponentParameters;

    #endregion

    #region Unity

    /// <summary>
    /// The fallback container lookup must come before SetupDoubleSided, because CreateTrigger
    /// evaluates the spline.
    /// </summary>
    private void Start()
    {
        if (splineContainer == null)
        {
            splineContainer = GetComponent<SplineContainer>();
        }

        if (doubleSided)
        {
            SetupDoubleSided();
        }
    }

    void SetupDoubleSided()
    {
        CreateTrigger(false);
        CreateTrigger(true);
    }
    /// <summary>
    /// Creates a child trigger sphere at spline parameter 0 for the start, or 1 for the end. Its
    /// PlayerTrigger sets backwards to false at the start and true at the end. Because onlyOnce is
    /// false, it fires again on every entry.
    /// </summary>
    void CreateTrigger(bool first)
    {
        Vector3 pos = splineContainer.EvaluatePosition(first? 0 : 1);
        var slideVolumeEntrance = new GameObject()
        {
            transform =
            {
                parent = transform,
                position = pos
            }
        };
        var col = slideVolumeEntrance.AddComponent<SphereCollider>();
        col.isTrigger = true;
        col.radius = slideRadius * 1.5f;

        var pt = slideVolumeEntrance.AddComponent<PlayerTrigger>();
        pt.onlyOnce = false;
        if (first)
        {
            pt.onPlayerEntered = new UnityEngine.Events.UnityEvent();
            pt.onPlayerEntered.AddListener(() =>
            {
                backwards = false;

            }
            );
        }
        else
        {
            pt.onPlayerEntered = new UnityEngine.Events.UnityEvent();
            pt.onPlayerEntered.AddListener(() =>
            {
                backwards = true;

            }
            );
        }
    }

    /// <summary>
    /// Runs the volume pass, which can raise the change event, then the collider pass, which only
    /// updates its flag.
    /// </summary>
    void Update()
    {
        // The cache is created here, so the direction and distance getters need at least one
        // Update to have run first.
        if (splineContainer != null && splinePoint == null)
            splinePoint = new SplinePoint();

        bool wasContainingPlayer = false;

        if(slideVolumes == null)
        {
            Debug.LogError("Slide volumes list is null, nothing was reported to "+ transform.name);
        }
        else
        {
            foreach (var slideVolume in slideVolumes)
            {
                // Only the first active volume that holds the player and passes the check counts.
                // The loop stops there either way.
                if (slideVolume != null && slideVolume.isActiveAndEnabled && slideVolume.playerInTrigger)
                {
                    // Containts player and its close enough to be on the slide
                    if (IsInSplineRadius(slideVolume.GetPlayerReference().position) || slideType != default(SlideType))
                    {
                        wasContainingPlayer = true;
                        // If the player was already claimed, nothing changes, so the event fires
                        // only on the transition into the slide.
                        if (_anyVolumeContainsPlayer)
                            break;

                        _anyVolumeContainsPlayer = true;
                        currentSlideMaster = this;
                        onSlideMasterChange.Invoke(currentSlideMaster);

                        break;
                    }
                }
            }
        }

        if (!wasContainingPlayer)
        {
            if (_anyVolumeContainsPlayer)
            {
                _anyVolumeContainsPlayer = false;
                // Another master may have claimed the player in the meantime, so the static is
                // cleared only if it still points here.
                if (currentSlideMaster == this)
                {
                    Debug.Log("nulling slide master");
                    currentSlideMaster = null;
                    onSlideMasterChange.Invoke(currentSlideMaster);
                }
            }
        }

        bool anyCollidersContactingPlayer = false;
        if (slideColliders == null)
        {
            Debug.LogError("Slide volumes list is null, nothing was reported to " + transform.name);
        }
        else
        {
            // Mirrors the volume pass, but it only sets _anyColliderCollidingWithPlayer and raises
            // no event.
            foreach (var slideCollider in slideColliders)
            {
                if (slideCollider != null)
                    if (slideCollider.playerColliding)
                    {
                        anyCollidersContactingPlayer = true;
                        if (_anyColliderCollidingWithPlayer)
                            break;
                        _anyColliderCollidingWithPlayer = true;
                        break;
                    }
            }
        }

        if (!anyCollidersContactingPlayer)
        {
            if (_anyColliderCollidingWithPlayer)
            {
                _anyColliderCollidingWithPlayer = false;
            }
        }
    }

    #endregion

    #region Public
    public bool IsCollidingWithPlayer()
    {
        return _anyColliderCollidingWithPlayer;
    }
    public bool GetContainsPlayer()
    {
        return _anyVolumeContainsPlayer;
    }

    /// <summary>
    /// The plane type returns true at once. Without a seam, it uses GetDistanceToSpline, which
    /// fills the frame's SplinePoint cache with this position. With a seam, it probes the position
    /// shifted by -1, 0 and +1 loop sizes. For example, with a LeftRight loop, CurrentSize.x of
    /// 100, the player at x 95 and the spline near x -5, the -1 copy lands at -5 and passes.
    /// </summary>
    bool IsInSplineRadius(Vector3 position)
    {
        if (slideType == SlideType.plane)
            return true;
        if (!isCrossingSeam)
        {
            return GetDistanceToSpline(position) < slideRadius;
        }

        if (loopCube == null)
            loopCube = transform.root.GetComponent<LoopCube>();

        for (int i = -1; i <= 1; i++)
        {
            float distToSpline = float.MaxValue;
            switch (LoopState.CurrentLoopDirection)
            {
                case SelectedLoop.LeftRight:
                    distToSpline = GetDistanceToSplineUnCached(
                    position + new Vector3(i * LoopCube.CurrentSize.x, 0, 0));
                    break;
                case SelectedLoop.UpDown:
                    distToSpline = GetDistanceToSplineUnCached(
                    position + new Vector3(0, i * LoopCube.CurrentSize.y, 0));
                    break;
                case SelectedLoop.ForwardBack:
                    distToSpline = GetDistanceToSplineUnCached(
                    position + new Vector3(0, 0, i * LoopCube.CurrentSize.z));
                    break;
                default:
                    // Distance stays at float.MaxValue here, so this copy never passes the test.
                    Debug.LogError("is in spline radius focked " + WallCheck.selected);
                    break;
            }
            if (distToSpline < slideRadius)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Turns off the child slide colliders and releases the current slide if it is this one. The
    /// null-conditional Invoke keeps this step working without subscribers.
    /// </summary>
    void OnDisable()
    {
        SetColliderState(false);

        _anyVolumeContainsPlayer = false;
        if (currentSlideMaster == this)
        {
            currentSlideMaster = null;
            onSlideMasterChange?.Invoke(currentSlideMaster);
        }
    }

    void OnEnable()
    {
        SetColliderState(true);
    }

    /// <summary>
    /// Looks under the first child for children named "segment 0 mesh", "segment 1 mesh" and so on,
    /// up to 29. It stops at the first missing name and toggles the MeshCollider on each segment's
    /// SlideVolume child.
    /// </summary>
    void SetColliderState(bool state)
    {
        if (transform.childCount == 0)
            return;

        for (int i = 0; i < 30; i++)
        {
            Transform t = transform.GetChild(0).Find("segment " + i.ToString() + " mesh");

            if (t == null)
                break;
            Transform slideVolume = t.Find("SlideVolume");
            if (slideVolume != null)
                slideVolume.GetComponent<MeshCollider>().enabled = state;
        }
    }

    /// <summary>
    /// Reassigns the container from this object on every draw, even when gizmos are switched off.
    /// </summary>
    private void OnDrawGizmosSelected()
    {
        splineContainer = GetComponent<SplineContainer>();

        if (!DEBUG_ShowGizmos)
            return;

        // Shows the last cached nearest point as a blue sphere, its up vector in blue and its
        // slide tangent in red.
        if(splinePoint != null)
        {
            Gizmos.color = Color.blue;
            Gizmos.DrawWireSphere(splinePoint.worldPosition, 2);
            Gizmos.DrawLine(splinePoint.worldPosition, splinePoint.worldPosition + splinePoint.normal * 5);
            Gizmos.color = Color.red;
            Gizmos.DrawLine(splinePoint.worldPosition, splinePoint.worldPosition + splinePoint.tangent * 5);
        }

        // Draws slideRadius circles at both spline ends and arrows for the travel direction,
        // reversed when backwards is set.
        if (splineContainer != null)
        {
            var startPos = splineContainer.transform.TransformPoint(splineContainer.Spline.EvaluatePosition(0f));
            var startDir = splineContainer.transform.TransformDirection(splineContainer.Spline.EvaluateTangent(0));

            var endPos = splineContainer.transform.TransformPoint(splineContainer.Spline.EvaluatePosition(1f));
            var endDir = splineContainer.transform.TransformDirection(splineContainer.Spline.EvaluateTangent(1));


            GizmosExtensions.DrawGizmosCircle(startPos, startDir, slideRadius, 12);
            GizmosExtensions.DrawGizmosCircle(endPos, endDir, slideRadius, 12);

            if (backwards)
            {
                GizmosExtensions.DrawGizmoArrow(endPos + endDir.normalized, -endDir.normalized, Color.red, 5, 20);
                GizmosExtensions.DrawGizmoArrow(startPos - startDir.normalized * 5, -startDir.normalized, Color.red, 5, 20);

                return;
            }

            GizmosExtensions.DrawGizmoArrow(startPos + startDir.normalized, startDir.normalized, Color.red, 5, 20);
            GizmosExtensions.DrawGizmoArrow(endPos + endDir.normalized * 5, endDir.normalized, Color.red, 5, 20);

        }
    }

    /// <summary>
    /// Returns the unit world tangent at the nearest spline point, negated when backwards. If the
    /// cache was already filled this frame, the earlier result is returned whatever playerPos is
    /// passed.
    /// </summary>
    public Vector3 GetSlideForceDir(Vector3 playerPos)
    {
        if (isCrossingSeam)
            playerPos = AdjustPlayerPositionByLoop(playerPos);

        splinePoint.SetParameters(splineContainer, playerPos, backwards);
        return splinePoint.tangent;
    }

    /// <summary>
    /// Returns the normalized spline up vector at the nearest point, with the same once-per-frame
    /// caching as GetSlideForceDir.
    /// </summary>
    public Vector3 GetSlideDirUp(Vector3 playerPos)
    {
        if (isCrossingSeam)
            playerPos = AdjustPlayerPositionByLoop(playerPos);
        splinePoint.SetParameters(splineContainer, playerPos, backwards);
        return splinePoint.normal;
    }

    /// <summary>
    /// The distance is measured in the container's local space, so it differs from world units when
    /// the container is scaled.
    /// </summary>
    public float GetDistanceToSpline(Vector3 playerPos)
    {
        if (isCrossingSeam)
            playerPos = AdjustPlayerPositionByLoop(playerPos);
        splinePoint.SetParameters(splineContainer, playerPos, backwards);
        return splinePoint.distanceToPlayer;
    }

    /// <summary>
    /// Does not touch the SplinePoint cache, so the seam probes can test several shifted positions
    /// in one frame.
    /// </summary>
    public float GetDistanceToSplineUnCached(Vector3 position)
    {
        float splineRelativePosT;
        Unity.Mathematics.float3 nearest;

        return SplineUtility.GetNearestPoint(splineContainer.Spline, splineContainer.transform.InverseTransformPoint(position), out nearest, out splineRelativePosT);
    }


    public static SlideMaster GetCurrentSlide()
    {
        return currentSlideMaster;
    }

    /// <summary>
    /// True whenever any master currently holds the player, whether or not a collider touches them.
    /// </summary>
    public static bool ContainsPlayer()
    {
        if (currentSlideMaster == null)
            return false;

        return true;
    }

    /// <summary>
    /// Also requires the current master's collider flag, which lags by up to one Update.
    /// </summary>
    public static bool ContainsPlayerWithContact()
    {
        if (currentSlideMaster == null)
            return false;

        if (currentSlideMaster.IsCollidingWithPlayer())
            return true;

        return false;
    }

    #endregion

    #region Private
    /// <summary>
    /// Per-master cache of the nearest point on the spline. Its values come from the first
    /// SetParameters call of each frame.
    /// </summary>
    public class SplinePoint
    {
        public float distanceToPlayer;
        public Vector3 worldPosition;
        public float t;
        public Vector3 tangent;
        public Vector3 normal;
        public Spline spline;
        public bool setThisFrame;

        /// <summary>
        /// Projects the player into container space, finds the nearest point and its parameter t,
        /// then converts the tangent and up vector to world space and normalizes them. The
        /// backwards flag is applied only to the tangent.
        /// </summary>
        public void SetParameters(SplineContainer splineContainer, Vector3 playerPos, bool backwards)
        {
            if (setThisFrame)
                return;

            float splineRelativePosT;
            Unity.Mathematics.float3 nearest;

            distanceToPlayer = SplineUtility.GetNearestPoint(splineContainer.Spline, splineContainer.transform.InverseTransformPoint(playerPos), out nearest, out splineRelativePosT);
            worldPosition = splineContainer.transform.TransformPoint(new Vector3(nearest.x, nearest.y, nearest.z));
            t = splineRelativePosT;
            tangent = splineContainer.transform.TransformDirection(SplineUtility.EvaluateTangent(splineContainer.Spline, splineRelativePosT)).normalized;
            normal = splineContainer.transform.TransformDirection(SplineUtility.EvaluateUpVector(splineContainer.Spline, splineRelativePosT)).normalized;
            if (backwards)
                tangent *= -1;

            setThisFrame = true;
        }
    }

    /// <summary>
    /// Reopens the cache so the next frame's first query recomputes it.
    /// </summary>
    public void LateUpdate()
    {
        if (splinePoint != null)
            splinePoint.setThisFrame = false;
    }

    /// <summary>
    /// Returns the first copy among the -1, 0 and +1 shifts whose distance is below slideRadius. A
    /// copy one loop behind is therefore preferred over the unshifted position. For example, with
    /// an UpDown loop, CurrentSize.y of 50, the player at y 48 and the spline near y -2, it returns
    /// y -2. If no copy is near, the position comes back unchanged.
    /// </summary>
    public Vector3 AdjustPlayerPositionByLoop(Vector3 playerPosition)
    {
        if (loopCube == null)
            loopCube = transform.root.GetComponent<LoopCube>();

        for(int i = -1; i <= 1; i++)
        {
            float distToSpline = float.MaxValue;
            switch (LoopState.CurrentLoopDirection)
            {
                case SelectedLoop.LeftRight:
                    distToSpline = GetDistanceToSplineUnCached(
                    playerPosition + new Vector3(i * LoopCube.CurrentSize.x, 0, 0));
                    break;
                case SelectedLoop.UpDown:
                    distToSpline = GetDistanceToSplineUnCached(
                    playerPosition + new Vector3(0, i * LoopCube.CurrentSize.y, 0));
                    break;
                case SelectedLoop.ForwardBack:
                    distToSpline = GetDistanceToSplineUnCached(
                    playerPosition + new Vector3(0, 0, i * LoopCube.CurrentSize.z));
                    break;
                default:
                    Debug.LogError("AdjustPlayerPositionByLoop focked " + WallCheck.selected);
                    break;
            }
            if (distToSpline < slideRadius)
            {
                Debug.Log(i);
                switch (LoopState.CurrentLoopDirection)
                {
                    case SelectedLoop.LeftRight:
                        return playerPosition + new Vector3(i * LoopCube.CurrentSize.x, 0, 0);
                    case SelectedLoop.UpDown:
                        return playerPosition + new Vector3(0, i * LoopCube.CurrentSize.y, 0);
                    case SelectedLoop.ForwardBack:
                        return playerPosition + new Vector3(0, 0, i * LoopCube.CurrentSize.z);
                }
            }
        }
        return playerPosition;
    }
    #endregion
}
