using UnityEngine;

// Sets the sorting order of the sprites below it, keeping their order among themselves.
public class SpriteOrderSetter : MonoBehaviour
{
    SpriteRenderer[] sprites;
    int[] startOrders;

    void Awake()
    {
        sprites = GetComponentsInChildren<SpriteRenderer>(true);
        startOrders = new int[sprites.Length];
        for (int i = 0; i < sprites.Length; i++)
            startOrders[i] = sprites[i].sortingOrder;
    }

    public void SetOrder(int order)
    {
        for (int i = 0; i < sprites.Length; i++)
            sprites[i].sortingOrder = startOrders[i] + order;
    }
}
