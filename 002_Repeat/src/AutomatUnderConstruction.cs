/*
 * Runs a shop screen for the player once they have entered the machine. Each frame it shows the
 * coin count and greys the first item when the hairpin is owned. It scrolls a UI strip sideways
 * from look input and selects whichever item image sits nearest the viewport centre. A fire,
 * submit or cancel press then buys through CoinManager or leaves through the master object. All of
 * this is gated by a flag that only the master's enter-finished event sets and the exit item
 * clears.
 */
using System;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class AutomatUnderConstruction : MonoBehaviour
{
    public enum AutomatItemType
    {
        hairpin,
        life,
        exit
    }
    [Serializable]
    public class AutomatItem
    {
        public TMP_Text text;
        public Image image;
        public AutomatItemType type;
        public int cost;
    }
    /// <summary>
    /// Supplies the enter-finished event subscribed in Start and the LeaveAutomat call used by the
    /// exit item.
    /// </summary>
    public AutomatMaster master;
    bool playerInMat;
    public List<AutomatItem> items;
    public GameObject frameRectangle;
    public float scrollSpeed = 10; 
    public RectTransform movementObject;
    public Vector2 minMaxMovementXPos = new Vector2(-200, 200);
    AutomatItem currentSelected;
    public TMP_Text coinCountText;

    void Start()
    {
        master.onPlayerEnterFinished.AddListener(() =>
        {
            Debug.Log("temp canvas: player entered");
            playerInMat = true;
        });
    }

    void Update()
    {
        if (playerInMat)
        {
            coinCountText.text = CoinManager.CoinsCollected.ToString();
            
            // Assumes the hairpin is items[0]; nothing in this class sets the colour back.
            if (GameState.HasHairpin) //if she has hairpin it should be grey (cannot be bought)
            {
                items[0].image.color = Color.grey;
            }
            
            // The press acts on the selection left by the previous frame, because selection is
            // recomputed further down. currentSelected stays null until the first selection pass,
            // so an early press does nothing.
            if (currentSelected != null && (InputMaster.fire || InputMaster.submit || InputMaster.cancel))
            {
                switch (currentSelected.type)
                {
                    case AutomatItemType.hairpin:
                        // An owned hairpin makes the press a no-op, so no coins are spent.
                        if (!GameState.HasHairpin)
                        {
                            if (CoinManager.AttemptBuy(currentSelected.cost))
                            {
                                GameState.ReportHairpinObtained();
                            }
                            else
                            {
                                NotEnoughCoinsReaction();
                            }
                        }
                        break;
                    case AutomatItemType.life:
                        if (CoinManager.AttemptBuy(currentSelected.cost))
                        {
                            LivesManager.AddLife(1);
                        }
                        else
                        {
                            NotEnoughCoinsReaction();
                        }
                        break;
                    case AutomatItemType.exit:
                        // Clearing the flag before leaving stops all shop input until the master's
                        // enter event fires again.
                        playerInMat = false;
                        master.LeaveAutomat();
                        break;
                }
            }

            //move to the sides
            float h = InputMaster.horizontalLook;
            Vector3 dirSide = Vector3.right * h * Time.deltaTime * scrollSpeed;
            movementObject.localPosition += dirSide;
            // Keeps the strip inside minMaxMovementXPos and forces y and z to 0; with the defaults
            // (-200, 200), an x of 215 becomes 200.
            movementObject.localPosition = new Vector3(Mathf.Clamp(movementObject.localPosition.x, minMaxMovementXPos.x, minMaxMovementXPos.y), 0, 0);
            
            

            //find item you are currently closest to when going right or left in the list
            float lastDistToCenter = float.MaxValue;
            foreach (var item in items)
            {
                // Squared viewport distance from the centre (0.5, 0.5) is enough for comparison.
                // The item with the smallest value wins and the frame rectangle moves onto it; on
                // a tie the earlier list entry stays selected.
                float distToCenter = Vector2.SqrMagnitude((Vector2)Camera.main.WorldToViewportPoint(item.image.transform.position) - new Vector2(0.5f, 0.5f));
                if (distToCenter < lastDistToCenter)
                {
                    frameRectangle.transform.position = item.image.transform.position;
                    lastDistToCenter = distToCenter;
                    currentSelected = item;
                }
            }
            
            
        }
    }

    void NotEnoughCoinsReaction()
    {
    }
}
