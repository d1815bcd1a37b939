using UnityEngine;

public class GenericPositioner : MonoBehaviour
{
    public GameObject target;
    public float speed = 10;
    public bool moveVerticalOnly = true;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (moveVerticalOnly)
            transform.position = new Vector3(transform.position.x, Mathf.Lerp(transform.position.y, target.transform.position.y, Time.deltaTime * speed), transform.position.z);
    }
}
