using UnityEngine;

public class ElevatorAudio : MonoBehaviour
{
    public FMODUnity.StudioEventEmitter elevatorScreechEmitter;
    public FMODUnity.StudioEventEmitter elevatorDropEmitter;


    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }


    public void ReportFall()
    {
        Debug.Log("ReportFall");
        elevatorScreechEmitter.Stop();
        elevatorDropEmitter.Play();
    }

    public void ReportStart()
    {
        Debug.Log("ReportStart");
        elevatorScreechEmitter.Play();

    }
}
