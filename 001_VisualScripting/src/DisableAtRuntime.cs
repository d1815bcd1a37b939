/*
 * In Awake, deactivates either its own GameObject or the assigned _object, depending on the self
 * flag.
 */
using UnityEngine;

public class DisableAtRuntime : MonoBehaviour
{
    private void Awake()
    {
        if (self)
        {
            gameObject.SetActive(false);
            
        }
        else { _object.SetActive(false);}
        
    }

    [SerializeField] bool self;
    [SerializeField] GameObject _object;
}
