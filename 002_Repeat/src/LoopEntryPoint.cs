using UnityEngine;

public class LoopEntryPoint : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    private void OnDrawGizmos()
    {
        Gizmos.color = new Color32(255, 105, 180, 255);
        Gizmos.DrawWireSphere(transform.position, 1);
    }
}
