using UnityEngine;

public class Escalator : MonoBehaviour
{
    // Update is called once per frame
    void Update()
    {
       
    }
}
