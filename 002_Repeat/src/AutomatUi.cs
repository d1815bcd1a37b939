/*
 * Runs the vending machine's card menu. Start fills the carousel, reusing the first card for
 * abilityIds[0] and cloning it for each further id, with the list index as its starting slot.
 * While open, Update reads keys: W or S toggles the exit option and A or D shifts every card, both
 * gated by a 0.42 s cooldown. Return either leaves through AutomatMaster or starts a yes/no
 * confirmation that buys the selected card. The selection is recomputed each frame as the first
 * card flagged selected.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

public class AutomatUi : MonoBehaviour {
  public AutomatMaster master;
  public Canvas canvas;
  public Button firstButton;
  public RectTransform mask;
  [Range(0, 770)]
  public float maskWidth = 800;

	public AutomatCard selected;
  public List<AutomatCard> cards;
  public List<string> abilityIds;
  public AbilitiesHolder holder;

  Coroutine moveCoroutine;
  public bool open = false;
  bool lastFrameOpen = false;

  [SerializeField]
  public Text coinsPlayerText;
  [SerializeField]
  public Text coinsPrizeText;

  public Animator coinIntoHoleAnim;


  public List<SpriteRenderer> cardPositions;

  public bool confirmationInProgress;

  [Header("Exit")]
  public SpriteRenderer exitSprite;
  public bool exitSelected;

  [Header("Animations")]
  public AutomatAnim animYesNo;
  public AutomatAnim animGood;

  float menuMovementCooldownTimer;



  void Start() {
    GameMaster.OnPause.AddListener(SetActiveStateOnPause);
    GameMaster.OnUnpause.AddListener(SetActiveStateOnPause);

    #region setup
    for (int i = 0; i < abilityIds.Count; i++) {
      if (i == 0) {
        // Writing abilityId[0] needs the template's list to already hold an entry; clones copy
        // that list from cards[0].
        cards[0].abilityId[0] = abilityIds[i];
        cards[0].currentPositionId = i;
        cards[0].isLevelAbility = holder.IsLevelAbility(abilityIds[i]);
      }else {
        var card = Instantiate(cards[0].gameObject, cards[0].transform.parent).GetComponent<AutomatCard>();
        card.abilityId[0] = abilityIds[i];
        card.currentPositionId = i;
        card.isLevelAbility = false;
        if (holder.IsLevelAbility(abilityIds[i])) {
          card.isLevelAbility = true;
        }
        cards.Add(card);
      }
    }
    #endregion
  }

  [ExecuteAlways]
  void Update() {
    selected = GetSelected();
    lastFrameOpen = open;

    #region prizes
    #endregion

    coinsPlayerText.text = master.playerCoinsAmount.ToString();

    menuMovementCooldownTimer += Time.deltaTime;
    if (open) {
      // Holding A or D repeats a step each time the cooldown expires, while W and S need a fresh
      // press. A calls MoveRight and D calls MoveLeft on the cards.
      if (menuMovementCooldownTimer > 0.42f && !confirmationInProgress) {
        if (Input.GetKeyDown(KeyCode.W) || Input.GetKeyDown(KeyCode.S)) {
          FlipExitState();
          menuMovementCooldownTimer = 0;
        }
        if (!exitSelected) {
          if (Input.GetKey(KeyCode.A)) {
            foreach (var c in cards) {
              c.MoveRight();
            }
            menuMovementCooldownTimer = 0;
          }
          if (Input.GetKey(KeyCode.D)) {
            foreach (var c in cards) {
              c.MoveLeft();
            }
            menuMovementCooldownTimer = 0;
          }
        }
      }
      // Return is read outside the cooldown; with exit selected, it restores the normal highlight
      // before leaving.
      if (Input.GetKeyDown(KeyCode.Return)) {
        if (exitSelected) {
          FlipExitState();
          master.LeaveAutomat();
          return;
        } else {
          // The flag blocks a second confirmation and freezes menu movement until the coroutine
          // ends.
          if(selected != null && !confirmationInProgress) {
            confirmationInProgress = true;
            StartCoroutine(ConfirmationCoroutine());
          }
        }
      }
    }
  }

  private void FlipExitState() {
    exitSelected = !exitSelected;
    if (exitSelected) {
      // With exit highlighted, the exit sprite grows and the selected card shrinks; the other
      // branch restores both sizes.
      exitSprite.transform.localScale = Vector3.one * 35;
      if (selected != null) {
        selected.transform.localScale = Vector3.one * 6.5f;
      }
    }else {
      exitSprite.transform.localScale = Vector3.one * 27;
      if (selected != null) {
        selected.transform.localScale = Vector3.one * 7.720697f;
      }
    }
  }

  IEnumerator ConfirmationCoroutine() {
    // Waits one frame so that the Return press that opened the prompt does not also confirm it. A
    // picks yes and D picks no, yes is the default, and the next Return ends the loop.
    yield return null;
    bool selectedTrue = true;
    while (!Input.GetKeyDown(KeyCode.Return)) {
      if (Input.GetKeyDown(KeyCode.A)) {
        selectedTrue = true;
      }
      if (Input.GetKey(KeyCode.D)) {
        selectedTrue = false;
      }
      if (selectedTrue) {
        animYesNo.ShowTrue();
      } else {
        animYesNo.ShowFalse();
      }
      yield return null;
    }
    if (selectedTrue) {
      Debug.Log("Play good");
      animGood.Play();
      selected.CardTriggered();
    } else {
      animGood.ReturnToDefault();
    }

    confirmationInProgress = false;
  }

  public void ReportBuy() {
    master.ReportBuy();
  }

  /// <summary>
  /// Returns the first card flagged selected, or null if none is.
  /// </summary>
  AutomatCard GetSelected() {
    foreach (var item in cards) {
      if(item.selected == true) {
        return item;
      }
    }
    return null;
  }

  /// <summary>
  /// Shows the ability's prize, or an empty string when the card yields no ability.
  /// </summary>
  public void ReportSelected(AutomatCard newSelected) {
    selected = newSelected;
    Ability ability = selected.GetAbility();
    if(ability != null) {
      coinsPrizeText.text = ability.prize.ToString();
    } else {
      coinsPrizeText.text = "";
    }
  }

  public void ShowUI() {
    canvas.gameObject.SetActive(true);
    canvas.enabled = true;
    if (canvas.worldCamera == null) {
      canvas.worldCamera = Camera.main;
    }
    open = true;
  }
  public void HideUi() {
    open = false;
  }

  /// <summary>
  /// Handles both pause and unpause, reading GameMaster.paused to decide each card's state.
  /// </summary>
  private void SetActiveStateOnPause() {
    foreach(var c in cards) {
      if (GameMaster.paused) {
        c.SetActive(false);
      } else {
        c.SetActive(true);
      }
    }
  }
}
