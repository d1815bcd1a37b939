/*
 * Scrolls the renderer's main texture vertically each frame, deriving the offset from elapsed time
 * times scrollSpeed, downward for positive speeds.
 */
using UnityEngine;

public class ScrollingTexture : MonoBehaviour
{
    [SerializeField]
    private float scrollSpeed = 0.5f;
    private Renderer rend;
    void Start()
    {
        rend = GetComponent<Renderer>();
    }

    // Update is called once per frame
    void Update()
    {
        float offset = Time.time * scrollSpeed;
        rend.material.SetTextureOffset("_MainTex", new Vector2(0, -offset));
    }
}
