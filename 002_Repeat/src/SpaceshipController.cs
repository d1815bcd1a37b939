/*
 * Flies a ship forward along its up axis. The mouse position sets pitch and the z tilt, the jump
 * button builds boost, and horizontal input spins a child roll transform. Update only samples
 * input, FixedUpdate applies it, and the Set methods switch each feature on or off.
 */
using UnityEngine;

public class SpaceshipController : MonoBehaviour
{
    [SerializeField]
    float forwardSpeed = 200;

    [SerializeField]
    float boostSpeed = 200;

    [SerializeField]
    float rotMultiplier = 20;
    [SerializeField]
    float rollMultiplier = 20;

    [SerializeField]
    bool allowMovement;
    [SerializeField]
    bool allowBoost;
    /// <summary>
    /// Rises and falls in Update, but is clamped to 0 through 1 only in FixedUpdate while movement
    /// and boost are allowed.
    /// </summary>
    float boostInput;


    [Header("Pitch/Yaw")]
    [SerializeField]
    bool allowPitchYaw;
    [SerializeField]
    Rigidbody r;

    Vector3 currentRot, lastFrameMousePos;

    [Header("Roll")]
    [SerializeField]
    bool allowRoll;
    [SerializeField]
    float rollInput;
    float roll;
    [SerializeField]
    Transform rollTransform;



    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        // Maps the mouse to -1 through 1 on each axis, with 0 at screen centre. For example, x
        // 1440 on a 1920-wide screen gives (0.75 - 0.5) * 2 = 0.5.
        currentRot = ((new Vector3(Input.mousePosition.x / Screen.width, Input.mousePosition.y / Screen.height, 0) - Vector3.one * .5f) * 2);
        lastFrameMousePos = Input.mousePosition;

        rollInput = InputMaster.horizontal;
        // Boost builds at 3 per second while jump is held and drains at 1 per second otherwise.
        if(InputMaster.jump)
            boostInput += Time.deltaTime * 3;
        else
            boostInput -= Time.deltaTime * 1;

    }
    public void SetAllowMovement(bool state)
    {
        allowMovement = state;
    }
    public void SetAllowRoll(bool state)
    {
        allowRoll = state;
    }
    public void SetAllowPitchYaw(bool state)
    {
        allowPitchYaw = state;
    }

    public void SetAllowBoost(bool state)
    {
        allowBoost = state;
    }
    private void FixedUpdate()
    {
        // The cursor is confined and hidden again on every physics step.
        Cursor.lockState = CursorLockMode.Confined;
        Cursor.visible = false;
        if (allowPitchYaw)
        {
            // The target rotation tilts x by -mouse y * rotMultiplier and z by -mouse x *
            // rotMultiplier, so full deflection with 20 gives 20 degrees. Each step covers
            // fixedDeltaTime * 15 of the remaining turn.
            r.rotation = Quaternion.Slerp(r.rotation, Quaternion.Euler(
            -currentRot.y * rotMultiplier,
            0,
            -currentRot.x * rotMultiplier), Time.fixedDeltaTime * 15);
        }
        if (allowMovement)
        {
            float boostSpeedV = 0;
            if (allowBoost)
            {
                boostInput = Mathf.Clamp(boostInput, 0, 1);
                boostSpeedV = boostInput * boostSpeed;
            }


            // Time.deltaTime equals the fixed step inside FixedUpdate. The ship therefore covers
            // forwardSpeed plus boost units per second, and the position is written directly
            // instead of setting a velocity.
            r.position += transform.up * (forwardSpeed + boostSpeedV) * Time.deltaTime;
        }

        if (allowRoll)
        {
            rollInput = Mathf.Clamp(rollInput, -20, 20);
            // Roll accumulates without limit. An input of 1 with a multiplier of 20 adds 20
            // degrees of local y rotation per physics step.
            roll -= rollInput * rollMultiplier;
            rollTransform.localRotation = Quaternion.Euler(0, roll, 0);
        }
    }
}
