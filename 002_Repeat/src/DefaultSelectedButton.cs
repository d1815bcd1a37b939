using UnityEngine;
using UnityEngine.UI;

public class DefaultSelectedButton : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        GetComponent<Button>().Select();
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
