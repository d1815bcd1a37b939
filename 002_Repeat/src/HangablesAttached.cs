using UnityEngine;

[ExecuteAlways]
public class HangablesAttached : MonoBehaviour
{
    public new Rigidbody rigidbody;
    public BoxCollider attachedCollider;
    // Start is called before the first frame update
    void Start()
    { 
    }

    // Update is called once per frame
    void Update()
    {
        if (rigidbody == null)
            rigidbody = GetComponent<Rigidbody>();        
    }

    private void OnDrawGizmos() {
        var offset = 0.2f;
        Gizmos.matrix = transform.localToWorldMatrix;
        Gizmos.color = Color.cyan;
        Gizmos.DrawWireCube(attachedCollider.center, attachedCollider.size + new Vector3(offset, offset, offset));
        Gizmos.DrawCube(attachedCollider.center, new Vector3(0.2f, 0.1f, 0.2f));
    }
}
