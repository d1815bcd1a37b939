/*
 * One card in the vending carousel. It sits at an index into matUi.cardPositions and copies that
 * slot's position, scale, rotation and tint; index midId (3) is the face-up, selected slot.
 * MoveLeft and MoveRight shift the index by one and animate to the new slot, flipping the card
 * with a 180 or 360 degree Y offset when it enters or leaves the middle. Sprites are swapped
 * halfway through each move. The first abilityId entry names the ability that AbilitiesHolder
 * looks up for the symbol, the prize and the purchase.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class AutomatCard : MonoBehaviour {
  public AutomatUi matUi;
  public int currentSelected;
  /// <summary>
  /// Index of the middle slot; Start, MoveLeft, MoveRight and SetSprites all compare against it.
  /// </summary>
  int midId = 3;

  public List<string> abilityId;
  public List<SpriteRenderer> spriteRends;

  [Header("Sprites")]
  public SpriteRenderer backgroundSpriteRend;
  public Sprite spriteForeground;
  public Sprite spriteBackgroundHeroine;
  public Sprite spriteBackgroundLevel;
  public SpriteRenderer symbolSpriteRend;
  public bool isLevelAbility;
  public bool selected;
  public AbilitiesHolder holderReference;

  public int currentPositionId;
  /// <summary>
  /// Maps a slot index to a sprite sort order, sampled every frame; the int cast truncates the
  /// curve value.
  /// </summary>
  public AnimationCurve currentPositionIdToOrder;
  public SpriteOrderSetter orderSetter;
  private Vector3 rotationOffset;
  // Start is called before the first frame update
  void Start() {
    SpriteRenderer targetPositionImage = matUi.cardPositions[currentPositionId];
    // A card starting in the middle is turned 180 degrees around Y and marked selected.
    if (currentPositionId == midId) { rotationOffset = new Vector3(0, 180, 0); selected = true; }
    transform.position = targetPositionImage.transform.position;
    transform.localScale = targetPositionImage.transform.localScale;
    transform.rotation = Quaternion.Euler(targetPositionImage.transform.rotation.eulerAngles + rotationOffset);
    for (int i = 0; i < spriteRends.Count; i++) {
      spriteRends[i].color = targetPositionImage.color;
    }
    SetSprites();
  }

  // Update is called once per frame
  void Update() {
    if(orderSetter != null) {
      orderSetter.SetOrder((int)currentPositionIdToOrder.Evaluate(currentPositionId));
    }
  }

  /// <summary>
  /// Raises the index. The card one left of the middle becomes selected with offset -180, while the
  /// middle card snaps to -180 and targets -360 so that it keeps turning the same way. An index
  /// outside the list is still stored but nothing animates, so the card stays put until it is back
  /// in range.
  /// </summary>
  public void MoveLeft() {
    if (currentPositionId == midId - 1) {
      selected = true;
      rotationOffset = new Vector3(0, -180, 0);
    }
    if (currentPositionId == midId) {
      selected = false;
      transform.rotation = Quaternion.Euler(0, -180, 0);
      rotationOffset = new Vector3(0, -360, 0);
    }
    currentPositionId += 1;
    if (currentPositionId < matUi.cardPositions.Count && currentPositionId >= 0) {
      ChangePosition(matUi.cardPositions[currentPositionId]);
    }
  }

  /// <summary>
  /// Mirrors MoveLeft: it lowers the index, uses +180 and +360, and selects the card at midId + 1.
  /// </summary>
  public void MoveRight() {
    if (currentPositionId == midId + 1) {
      selected = true;
      rotationOffset = new Vector3(0, 180, 0);
    }
    if (currentPositionId == midId) {
      selected = false;
      transform.rotation = Quaternion.Euler(0, 180, 0);
      rotationOffset = new Vector3(0, 360, 0);
    }
    currentPositionId -= 1;
    if (currentPositionId < matUi.cardPositions.Count && currentPositionId >= 0) {
      ChangePosition(matUi.cardPositions[currentPositionId]);
    }
  }

  public Ability GetAbility() {
    // Only the first id is used; an empty list logs a warning and returns null, which AutomatUi
    // shows as an empty prize.
    if (abilityId.Count > 0) {
      return holderReference.GetAbility(abilityId[0]);
    } else {
      Debug.LogWarning("Ability id missing on " + transform.name);
      return null;
    }
  }

  public void CardTriggered() {
    if (abilityId.Count > 0) {
      // Marks the ability as bought in the holder, then tells the UI, which forwards the report to
      // AutomatMaster.ReportBuy.
      holderReference.SetBough(abilityId[0], true);
      matUi.ReportBuy();
    } else {
      Debug.LogWarning("CardTriggered: Ability id missing on " + transform.name);
    }
    
  }

  public void SetActive(bool state){
  }

  public void ChangePosition(SpriteRenderer targetPositionImage) {
    StartCoroutine(ChangePositionCoroutine(targetPositionImage));
  }

  /// <summary>
  /// Animates over a fixed 0.4 s with the smooth curve: position, scale, rotation (the slot's
  /// rotation plus rotationOffset) and every sprite tint. A final step sets the exact target
  /// because the loop ends before climb reaches 1. Calls are not stopped by later ones; AutomatUi's
  /// 0.42 s cooldown is longer than this duration.
  /// </summary>
  IEnumerator ChangePositionCoroutine(SpriteRenderer targetPosition) {
    float t = 0;
    float time = 0.4f;
    float climb = 0;
    bool flipOnce = true;

    Vector3 startPos = transform.position;
    Vector3 startScale = transform.localScale;
    Quaternion startRotation = transform.rotation;

    List<Color> colors = new List<Color>();
    foreach (var r in spriteRends) {
      colors.Add(r.color);
    }

    // Tints are captured once, so each frame lerps from the starting colour rather than
    // compounding.
    List<Color> spriteColors = new List<Color>();
    foreach (var r in spriteRends) {
      spriteColors.Add(r.color);
    }

    while (t < time) {
      climb = UtilityCurves.GetSmoothCurve().Evaluate(t / time);
      transform.position = Vector3.Lerp(startPos, targetPosition.transform.position, climb);
      transform.localScale = Vector3.Lerp(startScale, targetPosition.transform.localScale, climb);
      transform.rotation = Quaternion.Lerp(startRotation, Quaternion.Euler(targetPosition.transform.rotation.eulerAngles + rotationOffset), climb);

      for (int i = 0; i < colors.Count; i++) {
        spriteRends[i].color = Color.Lerp(spriteColors[i], targetPosition.color, climb);
      }

      // Sprites swap once, on the first frame past 0.2 s.
      if (t > time / 2 && flipOnce) {
        SetSprites();
        flipOnce = false;
      }
      t += Time.deltaTime;
      yield return null;
    }
    climb = 1;
    transform.position = Vector3.Lerp(startPos, targetPosition.transform.position, climb);
    transform.localScale = Vector3.Lerp(startScale, targetPosition.transform.localScale, climb);
    transform.rotation = Quaternion.Slerp(startRotation, Quaternion.Euler(targetPosition.transform.rotation.eulerAngles + rotationOffset), climb);

    for (int i = 0; i < colors.Count; i++) {
      spriteRends[i].color = Color.Lerp(spriteColors[i], targetPosition.color, climb);
    }
  }


  /// <summary>
  /// Needs at least one entry in abilityId. Cards off the middle hide the symbol and show a back
  /// chosen by isLevelAbility; the middle card shows the symbol over the foreground.
  /// </summary>
  void SetSprites() {
    if (holderReference.GetAbility(abilityId[0]) != null && holderReference.GetAbility(abilityId[0]).cardSymbol != null) {
      symbolSpriteRend.sprite = holderReference.GetAbility(abilityId[0]).cardSymbol;
    } else {
      symbolSpriteRend.sprite = null;
      Debug.LogWarning("Missigin sprite on ability: " + abilityId[0]);
    }
    if (currentPositionId != midId) {
      symbolSpriteRend.enabled = false;
      
      if (isLevelAbility) {
        backgroundSpriteRend.sprite = spriteBackgroundLevel;
      } else {
        backgroundSpriteRend.sprite = spriteBackgroundHeroine;
      }
    } else {
      symbolSpriteRend.enabled = true;
      backgroundSpriteRend.sprite = spriteForeground;
    }


  }
}
