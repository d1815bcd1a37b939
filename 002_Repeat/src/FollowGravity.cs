using UnityEngine;

public class FollowGravity : MonoBehaviour
{
    
    // Start is called before the first frame update
    void Start()
    {
       
    }

    // Update is called once per frame
    void Update()
    {
        transform.up = Vector3.Lerp(transform.up, -Physics.gravity, Time.deltaTime*0.02f);

    }
}
