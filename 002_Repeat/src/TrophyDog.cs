/*
 * Drives a physics body that chases a NavMesh agent, which is unparented and pathfinds toward a
 * target transform. Update gives the agent its destination for the current behaviour, and
 * FixedUpdate measures the gap from body to agent, scales the agent's speed by that gap and pushes
 * the body toward it. When an achievement is collected, the matching ring's trophy base becomes
 * the target and the behaviour becomes bringAndDrop. Near the base, a coroutine steers the body in
 * and hands the ring to the base, then sends the dog to its last idle position or above the
 * player. On game load, rings already collected are hidden and registered with their bases.
 */
using Repeat.Achievements;
using Repeat.SaveSystem;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.Serialization;

[SelectionBase]
public class TrophyDog : MonoBehaviour
{
	/// <summary>
	/// followAbove aims 15 units above the target, wait freezes the body with the animator off, and
	/// the other behaviours aim straight at the target.
	/// </summary>
	public enum TrophyDogBehaviour { follow, followAbove, bringAndDrop, wait, idle }

	[HeaderAttribute("Core:")]
	[SerializeField] private NavMeshAgent agent;
	[SerializeField] private Transform target;
	[SerializeField] private Rigidbody r;
	[SerializeField] private LoopEntryPointManager respawnPoints;
	[SerializeField] private Animator anim;
	[SerializeField] private Transform dogShed;
	/// <summary>
	/// Set by AchievementCollected and read by FreeRing, which treats this transform's parent as
	/// the trophy object.
	/// </summary>
	private Transform ringObject;

	/// <summary>
	/// Where the dog goes after a drop; when null, StopAndDropTrophy makes it follow above the
	/// player instead.
	/// </summary>
	[SerializeField] private TrophyDogIdlePosition lastIdlePosition;

	[HeaderAttribute("Trophy")]
	[SerializeField] RingBase targetTrophyBase;
	[SerializeField] Obi.ObiSolver solver;
	[SerializeField] List<GameObject> trophyObjects;

	[HeaderAttribute("Rings")]
	[Tooltip("Will be set automaticaly by child rings")]
	[SerializeField] List<AchievementRing> rings;

	[SerializeField] TrophyDogBehaviour behaviour;

	[HeaderAttribute("Dog Movement")]
	[SerializeField] float movementForce = 10f;
	[SerializeField] float turnForce = 5f;
	[SerializeField] float maxSpeed = 10f;
	/// <summary>
	/// OnPlayerPorted leaves the dog in place when the body-to-agent distance exceeds this.
	/// </summary>
	[SerializeField] float teleportDistanceThreshold = 200f;

	[HeaderAttribute("Agent movement")]
	[SerializeField] AnimationCurve agentDistanceToSpeedMultiplier;

	[HeaderAttribute("Audio")]
	[SerializeField] FMODUnity.StudioEventEmitter movementEmitter;
	[SerializeField] FMODUnity.StudioEventEmitter blabberEmitter;
	[SerializeField] FMODUnity.StudioEventEmitter barkingEmitter;
	[SerializeField] FMODUnity.StudioEventEmitter singleBarkEmitter;


	/// <summary>
	/// The agent's speed as set before Start runs, used as the base for every SetAgentSpeed call.
	/// </summary>
	private float agentFlyingSpeed;
	/// <summary>
	/// Not normalized, so the force in DefaultMovement grows with distance.
	/// </summary>
	private Vector3 dirToAgent;
	private float distToAgent;
	/// <summary>
	/// Non-null while the drop coroutine runs, so FixedUpdate starts it only once.
	/// </summary>
	private Coroutine stopAndDropCoroutine;

	private Obi.ObiParticleAttachment currentParticleAttachment;

	public UnityEngine.Events.UnityEvent onHitByHead;

	void Awake()
	{
		// Subscribes in Awake so that a load raised before Start still reaches OnLoaded.
		GameSave.OnGameLoaded += OnLoaded;
	}

	/// <summary>
	/// For each collected achievement, finds the first ring with the same codename, detaches it and
	/// registers it with its base as already collected; rings without a match are left alone.
	/// </summary>
	void OnLoaded()
	{
		foreach (var collected in AchievementSystem.CollectedAchievements)
		{
			foreach (var ring in rings)
			{
				if (ring.thisRingAchievement.codename == collected.codename)
				{
					ring.attachment.gameObject.SetActive(false);
					ring.attachment.GetComponent<MeshRenderer>().enabled = false;
					Destroy(ring.transform.parent.gameObject.GetComponent<ConfigurableJoint>());
					var trParent = ring.transform.parent;
					ring.targetTrophyBase.SetCollected(ring.gameObject);
					trParent.gameObject.SetActive(false);
					Debug.LogError("Collected achiev: " + collected.codename);
					break;
				}
			}
		}
	}

	/// <summary>
	/// Removes the three handlers added in Awake and Start; the edge-cross listener is removed only
	/// while a controller still exists.
	/// </summary>
	void OnDestroy()
	{
		GameSave.OnGameLoaded -= OnLoaded;
		AchievementSystem.OnAchievementCollected -= AchievementCollected;
		if (GameMaster.currentController != null)
		{
			GameMaster.currentController.OnPlayerEdgeCross.RemoveListener(OnPlayerPorted);
		}
	}

	/// <summary>
	/// Unparents the agent and trophy objects so the dog's own motion no longer carries them. Needs
	/// GameMaster.currentController to exist at this point.
	/// </summary>
	void Start()
	{
		// Decouple from parent :(((
		agent.transform.parent = null;
		foreach (var o in trophyObjects)
		{
			o.transform.parent = null;
		}
		GameMaster.currentController.OnPlayerEdgeCross.AddListener(OnPlayerPorted);
		// Captured before SetAgentSpeed first runs, so the curve multiplier never compounds on
		// itself.
		agentFlyingSpeed = agent.speed;

		// necessary if agent is active in scene on start
		if (targetTrophyBase != null)
		{
			target = targetTrophyBase.dogPos;
		}

		AchievementSystem.OnAchievementCollected += AchievementCollected;
	}

	void Update()
	{
		// With a target at (0,0,0), followAbove sends the agent to (0,15,0), and every other
		// behaviour sends it to (0,0,0).
		if (target != null && agent.enabled)
		{
			switch (behaviour)
			{
				case TrophyDogBehaviour.follow:
					agent.destination = target.transform.position;
					break;

				case TrophyDogBehaviour.bringAndDrop:
					agent.destination = target.transform.position;
					break;

				case TrophyDogBehaviour.wait:
					agent.destination = target.transform.position;
					break;

				case TrophyDogBehaviour.idle:
					agent.destination = target.transform.position;
					break;

				case TrophyDogBehaviour.followAbove:
					agent.destination = target.transform.position + Vector3.up * 15;
					break;

				default:
					break;
			}
		}
	}

	void FixedUpdate()
	{
		if (behaviour == TrophyDogBehaviour.wait)
		{
			r.velocity = Vector3.zero;
			// DefaultMovement sets the body back to non-kinematic when movement resumes.
			r.isKinematic = true;
			anim.enabled = false;
		}
		else
		{
			anim.enabled = true;
			if (agent.isOnNavMesh)
			{
				if (target != null)
				{

					dirToAgent = agent.transform.position - transform.position;
					distToAgent = dirToAgent.magnitude;
					SetAgentSpeed();

					if (behaviour == TrophyDogBehaviour.follow || behaviour == TrophyDogBehaviour.followAbove || behaviour == TrophyDogBehaviour.idle)
					{
						anim.SetBool("Wobble", true);
						// Gives force 1 beyond 10 units and 0.7 at 7 units. Under 5 units it turns
						// negative and pushes the body away from the agent: at 2.5 units, 0.25
						// becomes -0.75, times 0.5, giving -0.375. It fades toward zero as the gap
						// nears 5 units.
						float f = Mathf.Clamp(distToAgent, 0, 10) / 10;

						if (distToAgent < 5)
						{
							f -= 1;
							f *= 1 - (distToAgent / 5);
						}

						DefaultMovement(f);
					}

					if (behaviour == TrophyDogBehaviour.bringAndDrop)
					{
						// Inside 5 units the coroutine takes over steering, and no DefaultMovement
						// force is applied.
						if (Vector3.Magnitude(transform.position - target.transform.position) < 5f)
						{
							if (stopAndDropCoroutine == null)
							{
								stopAndDropCoroutine = StartCoroutine(StopAndDropTrophy());
							}
						}
						else
						{
							anim.SetBool("Wobble", true);
							DefaultMovement(1.0f);
						}
					}
				}
			}
			else
			{
				Debug.LogWarning("Doggo Not on navmesh!");
			}
		}
	}



	/// <summary>
	/// Each fixed step blends velocity 20% toward 10 units/s aimed at the target until within 1
	/// unit. It then clears the target, frees the ring, barks and picks the next target.
	/// </summary>
	IEnumerator StopAndDropTrophy()
	{
		float distToTarget = Vector3.Magnitude(transform.position - target.transform.position);
		while (distToTarget > 1.0f)
		{
			distToTarget = Vector3.Magnitude(transform.position - target.transform.position);
			r.velocity = (Vector3.Lerp(r.velocity, (target.position - transform.position).normalized * 10, 0.2f));
			yield return new WaitForFixedUpdate();
		}

		// With the target null, Update and FixedUpdate stop steering while the ring is freed.
		target = null;
		FreeRing();
		barkingEmitter.Play();

		if (lastIdlePosition == null)
		{
			target = GameMaster.currentController.transform;
			behaviour = TrophyDogBehaviour.followAbove;
		}
		else
		{
			target = lastIdlePosition.transform;
			behaviour = TrophyDogBehaviour.idle;
		}

		// Cleared last so a later bringAndDrop can start a new drop.
		stopAndDropCoroutine = null;
	}

	/// <summary>
	/// Relies on ringObject and currentParticleAttachment set by AchievementCollected, so it must
	/// run after that call.
	/// </summary>
	void FreeRing()
	{
		GameObject trophyObj = ringObject.transform.parent.gameObject;
		currentParticleAttachment.gameObject.SetActive(false);
		currentParticleAttachment.GetComponent<MeshRenderer>().enabled = false;

		// bringAndDrop sets targeTrophyBase to null :(((
		Destroy(trophyObj.GetComponent<ConfigurableJoint>());

		// Clearing the base afterwards means the ring is handed over only once per collection.
		if (targetTrophyBase != null)
		{
			targetTrophyBase.CatchRing(ringObject.gameObject);
			targetTrophyBase = null;
		}

		trophyObj.SetActive(false);
	}

	/// <summary>
	/// Force is direction × movementForce × multiplier. Torque about Y is the signed angle in
	/// degrees × turnForce: a 90° gap with turnForce 5 gives 450. The rotation also eases toward
	/// the flattened direction, then speed is capped.
	/// </summary>
	void DefaultMovement(float forceMultiplier)
	{
		r.isKinematic = false;

		r.AddForce(dirToAgent * movementForce * forceMultiplier, ForceMode.Force);

		float angle = Vector3.SignedAngle(transform.forward, dirToAgent, Vector3.up);
		r.AddRelativeTorque(new Vector3(0.0f, angle, 0.0f) * turnForce, ForceMode.Force);
		transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(Vector3.ProjectOnPlane(dirToAgent, Vector3.up)), Time.deltaTime);
		ClampVelocity(maxSpeed);
	}

	/// <summary>
	/// For example, a curve value of 0.5 at the current distance halves the agent's base speed.
	/// </summary>
	void SetAgentSpeed()
	{
		var mult = agentDistanceToSpeedMultiplier.Evaluate(distToAgent);
		agent.speed = agentFlyingSpeed * mult;
	}

	public void SetMaxSpeed(float newMax) { maxSpeed = newMax; }

	public void SetBehaviour(TrophyDogBehaviour newBehaviour)
	{
		behaviour = newBehaviour;
	}

	void ClampVelocity(float maxMagnitude)
	{
		// Caps the speed at this value. A zero velocity stays zero.
		r.velocity = Vector3.ClampMagnitude(r.velocity, maxMagnitude);
	}

	/// <summary>
	/// Subtracting the same offset from body and agent keeps the gap between them. The distance
	/// check uses the value from the last FixedUpdate.
	/// </summary>
	void OnPlayerPorted(Vector3 dir)
	{
		if (distToAgent > teleportDistanceThreshold) { return; }
		Debug.Log("player crossed, move " + $"{dir}");
		transform.position -= dir;
		agent.transform.position -= dir;
	}

	public void AddRing(AchievementRing ring)
	{
		rings.Add(ring);
	}

	/// <summary>
	/// Matches rings with == on the data, not by codename, and acts on the first match only. It
	/// stores the ring and its attachment for FreeRing and starts bringAndDrop toward the ring's
	/// base.
	/// </summary>
	public void AchievementCollected(Data data)
	{
		Debug.Log("TrophyDog: Achievement collected: " + data.codename);
		foreach (var ring in rings)
		{
			if (ring.thisRingAchievement == data)
			{
				targetTrophyBase = ring.targetTrophyBase;
				target = targetTrophyBase.dogPos;
				behaviour = TrophyDogBehaviour.bringAndDrop;
				ringObject = ring.transform;
				currentParticleAttachment = ring.attachment;
				StartCoroutine(BarkCoroutine());
				targetTrophyBase.ReportCompleted();
				break;
			}
		}
	}

	void OnCollisionEnter(Collision collision)
	{
		if (collision.transform.tag == "Player")
		{
			singleBarkEmitter.Play();
		}

		if (collision.transform.tag == "Head")
		{
			Debug.Log("Dog hit by head");
			singleBarkEmitter.Play();
			onHitByHead.Invoke();
		}
	}

	public void SetTarget(Transform newTarget)
	{
		target = newTarget;
	}

	/// <summary>
	/// Switches to idle before the null check, so a null argument still sets idle but keeps the old
	/// target and lastIdlePosition.
	/// </summary>
	public void SetIdlePosition(TrophyDogIdlePosition idlePos)
	{
		if (behaviour != TrophyDogBehaviour.idle)
		{
			SetBehaviour(TrophyDogBehaviour.idle);
		}

		if (idlePos != null)
		{
			if (behaviour == TrophyDogBehaviour.idle)
			{
				behaviour = TrophyDogBehaviour.idle;
				Debug.Log("Set idle position");
				target = idlePos.transform;
				lastIdlePosition = idlePos;
			}
		}
		else
		{
			Debug.LogError("provided TrophyDogIdlePosition is null");
		}
	}

	public TrophyDogIdlePosition GetCurrentIdlePosition()
	{
		return lastIdlePosition;
	}

	/// <summary>
	/// Barks, then after 2 seconds starts the blabber if still more than 5 units from the target.
	/// It holds the blabber until it ends or the dog gets within 5 units, then stops it, waits a
	/// second and barks again.
	/// </summary>
	IEnumerator BarkCoroutine()
	{
		barkingEmitter.Play();
		yield return new WaitForSeconds(2);
		if (Vector3.Magnitude(transform.position - target.transform.position) > 5f)
		{
			blabberEmitter.Play();
		}

		while (blabberEmitter.IsPlaying() && Vector3.Magnitude(transform.position - target.transform.position) > 5f)
		{
			yield return null;
		}
		blabberEmitter.Stop();
		yield return new WaitForSeconds(1);
		barkingEmitter.Play();
	}

	void OnDrawGizmos()
	{
		Gizmos.color = Color.magenta;
		Gizmos.DrawSphere(agent.transform.position, 0.4f);
		Gizmos.DrawLine(transform.position, agent.transform.position);
	}

}
