using UnityEngine;
using FMODUnity;
using UnityEngine.Events;

// Behaviour for the physical buttons in the level


[SelectionBase]
public class ButtonObject : MonoBehaviour
{
    [Space(1000)]
    GameObject player;
    PlayerController playerController;
    public LayerMask raycastLayerMask;
    public float buttonRange = 2f;

    public UnityEvent OnButtonPressed;
    [HideInInspector] public UnityEvent OnButtonUnpressed;
    
    public float delayedPressTime = 0f;
    public UnityEvent OnDelayedButtonPress;
    
    LoopCube loopCube;

    [Header("Attached Cable")]
    public CableCoilMaster attachedCoilCable;

    bool disabled;

    private void OnEnable()
    {
        
        loopCube = FindObjectOfType<LoopCube>();        
    }

    void Start()
    {
        player = GameObject.FindWithTag("Player");
        playerController = player.GetComponent<PlayerController>();
        SetButtonMesh();
    }

    

    private void SetButtonMesh()
    {
    }

}
