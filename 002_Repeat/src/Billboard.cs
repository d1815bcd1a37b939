using UnityEngine;

public class Billboard : MonoBehaviour
{
    public Camera cam;
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        transform.forward = transform.position - cam.transform.position;
    }
}
