using UnityEngine;

public class ModularCube : MonoBehaviour
{
    public Vector3 size;
    public Vector3 offset = Vector3.zero;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
