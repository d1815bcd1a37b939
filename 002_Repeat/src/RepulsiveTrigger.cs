/*
 * Fog volume that pushes the player back out along one local axis. PlayerTrigger events mark entry
 * and exit and report them to the player's states. On each physics step, once the player's depth
 * past the face exceeds maxDepth, a fog-type external velocity is registered and then grown toward
 * maxVelocity. The push is withdrawn on leave and when the trigger is disabled, and it is dropped
 * once it reports itself invalid. A loop-state change disables the trigger when the selected loop
 * runs along its axis and re-enables it otherwise.
 */
using FMODUnity;
using UnityEngine;
using UnityEngine.Rendering.HighDefinition;

public class RepulsiveTrigger : MonoBehaviour
{
	public Axis axis = Axis.Z;
	public float forceAmount = 10f;
	public float maxVelocity = 20f;
	public float currentDepth;
	public float maxDepth;
	public float stoppingMultiplier = 1f;

	bool playerInTrigger = false;
	Vector3 dir;
	PlayerController.ExternalVelocity vel;

	PlayerTrigger trigger;
	PlayerController player;
	BoxCollider col;

	void Start ()
	{
		player = GameMaster.currentController;
		trigger = GetComponent<PlayerTrigger> ();
		col = GetComponent<BoxCollider> ();
		var volumetricFog = GetComponent<LocalVolumetricFog> ();
		// Sizing the collider to the fog volume keeps the push region aligned with the visible
		// fog.
		if (volumetricFog != null)
			col.size = volumetricFog.parameters.size;

		trigger.onPlayerEnteredWithReference.AddListener ((playerCol) =>
		{
			playerInTrigger = true;
			player.states.ReportFogEntered ();
		});

		trigger.onPlayerLeave.AddListener (() =>
		{
			playerInTrigger = false;
			player.states.ReportFogLeft ();

			if (vel != null)
			{
				player.ReportExternalVelocities (false, vel);
				vel = null;
			}
		});

		LoopState.OnLoopStateChanged += LoopStateChanged;
	}

	void OnDestroy ()
	{
		// Removing the static subscription keeps a destroyed instance from being called.
		LoopState.OnLoopStateChanged -= LoopStateChanged;
	}

	void LoopStateChanged (SelectedLoop selected, Vector3 dir)
	{
		// Each pair of axis values matches one loop selection. A match disables the trigger and
		// any push, and any other selection re-enables it.
		if (axis == Axis.X || axis == Axis.invX)
		{
			if (selected == SelectedLoop.LeftRight)
			{
				DisableTrigger ();
				return;
			}
		}

		if (axis == Axis.Y || axis == Axis.invY)
		{
			if (selected == SelectedLoop.UpDown)
			{
				DisableTrigger ();
				return;
			}
		}

		if (axis == Axis.Z || axis == Axis.invZ)
		{
			if (selected == SelectedLoop.ForwardBack)
			{
				DisableTrigger ();
				return;
			}
		}

		trigger.enabled = true;
	}

	/// <summary>
	/// Clears the player's fog state and any active push before disabling, so the player is not
	/// left marked in fog or still pushed.
	/// </summary>
	void DisableTrigger ()
	{
		if (playerInTrigger)
		{
			playerInTrigger = false;
			player.states.ReportFogLeft ();
		}

		if (vel != null)
		{
			player.ReportExternalVelocities (false, vel);
			vel = null;
		}

		trigger.enabled = false;
	}

	void FixedUpdate ()
	{
		if (playerInTrigger)
		{
			// newMult
			float newMult = 1;

			switch (axis)
			{
				case Axis.X:
					// Depth is the distance below the positive face. With size.x 4, centre 0 and
					// the player at local x 1.5, depth is 2 - 1.5 = 0.5.
					currentDepth = col.size.x / 2 - transform.InverseTransformPoint (player.transform.position).x + col.center.x;
					dir = transform.right;
					break;

				case Axis.Y:
					// An angle above 90° between velocity and up means the player moves against
					// the push, so stoppingMultiplier scales the force.
					if (Mathf.Abs (Vector3.SignedAngle (player.GetRigidbody ().velocity, transform.up, transform.up)) > 90f)
					{
						newMult = stoppingMultiplier;
					}

					currentDepth = col.size.y / 2 - transform.InverseTransformPoint (player.transform.position).y + col.center.y;
					dir = transform.up;
					break;

				case Axis.Z:
					currentDepth = col.size.z / 2 - transform.InverseTransformPoint (player.transform.position).z + col.center.z;
					dir = transform.forward;
					break;

				case Axis.invX:
					// Inverse axes use the absolute local coordinate, so with centre 0 the depth
					// is the distance to the nearer of the two faces.
					currentDepth = col.size.x / 2 - Mathf.Abs (transform.InverseTransformPoint (player.transform.position).x) - col.center.x;
					dir = -transform.right;
					break;

				case Axis.invY:
					currentDepth = col.size.y / 2 - Mathf.Abs (transform.InverseTransformPoint (player.transform.position).y) - col.center.y;
					dir = -transform.up;
					break;

				case Axis.invZ:
					currentDepth = col.size.z / 2 - Mathf.Abs (transform.InverseTransformPoint (player.transform.position).z) - col.center.z;
					dir = -transform.forward;
					break;
			}

			// The velocity is created once per stay, and later steps only scale the existing one.
			if (currentDepth > maxDepth)
			{
				if (vel == null)
				{
					Debug.Log ("Should start velocity adding");
					vel = new PlayerController.ExternalVelocity (PlayerController.ExternalVelocityType.fog);
					vel.velocity = dir * forceAmount * newMult;
					vel.fadeoutTime = 2;
					player.ReportExternalVelocities (true, vel);
				}
			}

			if (vel != null)
			{
				// Growth is 10% per step until maxVelocity, then the value is clamped. With
				// forceAmount 10 and newMult 1, the magnitude passes 20 on the 8th step and is
				// clamped to 20 on the next.
				if (vel.velocity.magnitude < maxVelocity)
				{
					vel.velocity *= 1.1f * newMult;
				}
				else
				{
					vel.velocity = vel.velocity.normalized * maxVelocity * newMult;
				}

				// Once invalid, the reference is dropped without reporting removal, so the next
				// deep step creates a fresh velocity.
				if (!vel.isValid)
				{
					vel = null;
				}
			}
		}
		else
		{
			if (vel != null)
			{
				player.ReportExternalVelocities (false, vel);
				vel = null;
			}
		}
	}

	/// <summary>
	/// Seconds the player has spent inside without leaving; the value is reset to zero while the
	/// player is outside.
	/// </summary>
	float playerStayDuration;
	void Update ()
	{
		if (playerInTrigger)
		{
			playerStayDuration += Time.deltaTime;
		}
		else
		{
			playerStayDuration = 0;
		}
	}
}
