using UnityEngine;

public class ButtonEnableObject : MonoBehaviour
{
    [SerializeField] ButtonObjectAnim boa;
    [SerializeField] GameObject Object;
    
    // Update is called once per frame
    void Update()
    {
        if (boa.state)
            Object.SetActive(true);
    }
}
