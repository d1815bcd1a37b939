using UnityEngine;

public class DirectionalLightsMovement : MonoBehaviour
{
    private PlayerController player;

    // Start is called before the first frame update
    void Start()
    {
        player = FindObjectOfType<PlayerController>();
    }

    // Update is called once per frame
    void Update()
    {

    }

    void PlayerWrapped()
    {
    }

}
