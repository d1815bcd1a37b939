using Unity.Mathematics;
using UnityEngine;

public class ConcreteSpiderMovememt : MonoBehaviour
{
    public float speed = 1f;

    // Start is called before the first frame update
    void Start()
    {}

    // Update is called once per frame
    void Update()
    {
    }

    private void FixedUpdate()
    {
        // Speed is units per second backward.
        transform.position -= transform.forward * Time.fixedDeltaTime * speed;
        // Wrap each axis into [0, size), so x = -0.5 with size 10 becomes 9.5.
        transform.position = new Vector3(
            Mathf.Repeat(transform.position.x, LoopCube.CurrentSize.x),
            Mathf.Repeat(transform.position.y, LoopCube.CurrentSize.y),
            Mathf.Repeat(transform.position.z, LoopCube.CurrentSize.z));
    }
}
