using UnityEngine;

[ExecuteAlways]
public class CameraBorders : MonoBehaviour
{
    public Vector2 offset;
    public Vector2 size;
    public Vector2 xLimits;
    public Vector2 yLimits;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        xLimits = new Vector2(transform.position.x + offset.x - size.x/2, transform.position.x + offset.x + size.x/2);
        yLimits = new Vector2(transform.position.y + offset.y - size.y/2, transform.position.y + offset.y + size.y/2);
    }

    private void OnDrawGizmos()
    {
        Gizmos.color = Color.blue;
        Gizmos.DrawWireCube(transform.position + (Vector3)offset, new Vector3(size.x, size.y, 0));
    }
}
