/*
 * Coordinates entering and leaving the vending machine. Scripted movement is enabled only while
 * the player faces the headset tip. Entry runs when scriptedMovement reports the player entered;
 * leaving starts from LeaveAutomat, which AutomatUi calls from the exit option. Both report to
 * PlayerStates and raise this class's UnityEvents.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;

public class AutomatMaster : MonoBehaviour {
  [Header("Ui")]
  [Range(0,1000)]
	public int playerCoinsAmount;

  [Header("Entry/Exit")]
  public ScriptedPlayerMovement scriptedMovement;
  public PlayerTrigger entryTrigger;
  public PlayerTrigger leaveTrigger;
  public GameObject playerPositionPivot;
  public Transform vehicleParent;
  public Transform headsetTipPivot;
  public Collider groundCollider;
  public WindForce windForce;

  PlayerController player;
  PlayerStates states;
  bool buyHappened;

  [Header("Events")]
  public UnityEvent onPlayerEntered;
  public UnityEvent onPlayerEnterFinished;
  public UnityEvent onPlayerLeft;

  [Header("DEBUG")]
  public bool addHairpinOnVisited;


  void Start() {
    leaveTrigger.onPlayerLeave.AddListener(AutomatTriggerLeft);
    player = GameObject.FindGameObjectWithTag("Player").GetComponent<PlayerController>();
    states = player.GetComponent<PlayerStates>();

    // Each entry also reports a hairpin as obtained to GameState.
    onPlayerEntered.AddListener(() => {
      GameState.ReportHairpinObtained();
    });

    scriptedMovement.onPlayerEntered.AddListener(EnterAutomat);
    scriptedMovement.onPivotReached.AddListener(() => {
      onPlayerEnterFinished.Invoke();
    });
  }

  Coroutine checkRotationCoroutine;
  private void Update() {
    // Both vectors are flattened onto the horizontal plane, so only yaw matters; the player must
    // face within 15 degrees of the headset tip for scripted movement to run.
    if(Vector3.Angle(Vector3.ProjectOnPlane(headsetTipPivot.transform.position - GameMaster.currentController.transform.position, Vector3.up), Vector3.ProjectOnPlane(GameMaster.currentController.orientation.forward, Vector3.up)) < 15) {
      scriptedMovement.enabled = true;
    } else {
      scriptedMovement.enabled = false;
    }
  }
  bool canBeEntered = true;

  public void EnterAutomat() {
    Debug.Log("Show automat");
    states.ReportMatEntered();
    onPlayerEntered.Invoke();
  }
  public void AutomatTriggerLeft() {
  }
  public void LeaveAutomat(){
    Debug.Log("Leave mat");
    states.ReportMatUiExit();
    StartCoroutine(OnLeaveCoroutine());
  }

  public void ReportBuy() {
  }

  IEnumerator OnLeaveCoroutine() {
    scriptedMovement.Leave();
    onPlayerLeft.Invoke();
    states.ReportMatExit();
    yield return null;
  }
}
