/*
 * Casts a ray along this object's forward axis each frame to find the targeted loop wall,
 * publishes that wall's loop direction in the static selected field, and moves a cursor object to
 * the hit point. When the hit wall changes, the previous wall gets HoverOut and the new one
 * HoverIn. Losing the hit clears the selection and parks the cursor far away.
 */
using UnityEngine;

public class WallCheck : MonoBehaviour
{
    public static SelectedLoop selected;
    WallAnimations lastAnimations;

    public GameObject cursorPrefab;
    GameObject cursor;

    public GameObject Cursor { get { return cursor; } }

    ParticleSystem cursorParticles;

    readonly int Shader_CursorPosition = Shader.PropertyToID("_Cursor_Position");
    public bool checkOnlyWhenUnlooped = true;

    void Start()
    {
        cursor = GameObject.Instantiate(cursorPrefab);
        // Parks the cursor at (1000,1000,1000), the same spot Update uses to hide it.
        cursor.transform.position = Vector3.one * 1000;

        cursorParticles = cursor.GetComponent<ParticleSystem>();

        if (!LoopState.CurrentIsInLoop)
        {
            cursorParticles.Play();
        }

        LoopState.OnLoopStateChanged += LoopStateChanged;

        selected = LevelSettings.Loop.onStartLoopState;
    }
    void OnDestroy()
    {
        // Unsubscribes so the static event keeps no handler of a destroyed object.
        LoopState.OnLoopStateChanged -= LoopStateChanged;
    }

    void LoopStateChanged(SelectedLoop selected, Vector3 dir)
    {
        
    }

    
    void Update()
    {
        RaycastHit hit;
        if (LoopState.EnablePlayerInteraction && Physics.Raycast(transform.position, transform.forward, out hit, 1000, LayerMask.GetMask("Walls")))
        {
            WallAnimations animations = hit.collider.GetComponent<WallAnimations>();

            // A hit on a wall without WallAnimations, or on the same wall, leaves the selection
            // unchanged while the cursor still follows the hit.
            if (animations != null && lastAnimations != animations)
            {
                if (lastAnimations != null)
                    lastAnimations.HoverOut();

                selected = animations.loopDirection;
                lastAnimations = animations;
                lastAnimations.HoverIn();
            }

            // Lifts the cursor 0.1 units off the surface and faces it along the surface normal.
            cursor.transform.position = hit.point + hit.normal.normalized * 0.1f;
            cursor.transform.forward = hit.normal;

            Shader.SetGlobalVector(Shader_CursorPosition, hit.point);
        }
        else
        {
            selected = SelectedLoop.None;

            cursor.transform.position = Vector3.one * 1000;

            if (lastAnimations != null)
            {
                lastAnimations.HoverOut();
                lastAnimations = null;
            }
        }
    }

    
}
