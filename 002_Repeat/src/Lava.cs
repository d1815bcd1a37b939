using UnityEngine;

public class Lava : MonoBehaviour
{
    public bool playerColliding;
    public float drownSpeed =1.0f;
    float depth;
    float maxDepth = 2.0f;
    public Collider groundCollider;
    Vector3 origPos;
    // Start is called before the first frame update
    void Start()
    {
        origPos = groundCollider.transform.position;    
    }

    // Update is called once per frame
    void Update()
    {
        if (depth > maxDepth)
        {
            GetComponent<Death>().Die();
            depth = 0;
            groundCollider.transform.position = origPos;
            playerColliding = false;
        }
    }

    private void FixedUpdate()
    {
        if (playerColliding)
        {
            depth += Time.deltaTime * drownSpeed;
            groundCollider.transform.position = origPos + groundCollider.transform.forward * depth;
        }
    }



    private void OnCollisionEnter(Collision collision)
    {
        //check for player by tag
        if(collision.transform.CompareTag("Player"))
        {
            playerColliding = true;
        }
    }

    private void OnCollisionExit(Collision collision)
    {
        //check for player by tag
        if (collision.transform.CompareTag("Player"))
        {
            playerColliding = false;
        }
    }
}
