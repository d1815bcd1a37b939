/*
 * Plays an FMOD event from this object and, when receivers are on, spawns a second emitter that
 * follows the nearest copy of this source, shifted one loop size along a single axis. Start builds
 * the six axis offsets from LoopCube.CurrentSize. Play starts both events and copies attenuation,
 * Channel and Extent to the receiver. Each frame, Update moves the receiver and keeps whichever of
 * the real or shifted position is nearer the listener, storing that distance and optionally
 * sending it as the LoopDistance parameter.
 */
using UnityEngine;
using FMODUnity;
using FMOD.Studio;

[RequireComponent(typeof(StudioEventEmitter))]
public class LoopEmitter : MonoBehaviour
{
    public bool playOnStart;

    [Header("Looping stuff:")]
    public bool createReceivers;
    public GameObject receiverPrefab;

    public bool sendLoopDistanceParameters = true;

    /// <summary>
    /// Value written to the Channel parameter of both events; Update writes it to the emitter again
    /// whenever the playing event reports something else.
    /// </summary>
    [Range(1,31)]
    [SerializeField] public int channel;

    public bool DEBUG;

    private Vector3 receiverPos;
    private Vector3 loopPosition;
    private StudioListener listener;
    private StudioEventEmitter emitter;
    private StudioEventEmitter receiver;
    private float loopDistance;

    private Vector3[] loopOffsets;

    private Vector3 closestLoopedEmitterPosition;

    void Awake()
    {
        emitter = GetComponent<StudioEventEmitter>();
        // Needs GameMaster.currentController to exist already when this Awake runs.
        listener = GameMaster.currentController.listener;
    }

    private void Start() {
        loopPosition = transform.position;
        Vector3 offset = LoopCube.CurrentSize;

        // There is one offset per axis direction, each a full loop size along x, y or z, so
        // diagonal copies are never considered.
        loopOffsets = new[] {
            new Vector3(offset.x,0,0), 
            new Vector3(-offset.x,0,0), 
            new Vector3(0,offset.y,0),
            new Vector3(0,-offset.y,0),
            new Vector3(0,0,offset.z),
            new Vector3(0,0,-offset.z)
        };

        // Makes the emitter's event stop when this object is destroyed.
        emitter.StopEvent = EmitterGameEvent.ObjectDestroy;

        if (playOnStart) {
            Play();
        }
    }

    public Vector3 GetReceiverPosition() {
        if (receiver != null) {
            return receiver.transform.position;
        } else {
            return Vector3.zero;
        }
    }

    private void OnDestroy()
    {
        Destroy(receiver);
    }

    /// <summary>
    /// The emitter is fetched again if Awake has not run yet; repeated calls reuse the existing
    /// receiver instead of spawning another.
    /// </summary>
    public void Play() {
        if (emitter == null) {
            emitter = GetComponent<FMODUnity.StudioEventEmitter>();
        }
        
        if (emitter == null) {
            Debug.LogError("LoopEmitter.cs: Emitter is null on " + transform.name);
            return;
        }

        emitter.Play();
        
        if (createReceivers) {

            if (receiver == null) {
                receiver = Instantiate<GameObject> (receiverPrefab).GetComponent<StudioEventEmitter>();
            }
            
            receiver.transform.name = "Receiver1 " + transform.name;
            receiver.transform.parent = transform;
            receiver.SetParameter("ReceiverVolume", 1f);
    
            // The receiver copies the emitter's min and max distance so both fade over the same
            // range; this only happens if the emitter actually started.
            if (emitter.IsPlaying()) {
                emitter.EventDescription.getMinMaxDistance(out float min, out float max);
                receiver.OverrideAttenuation = true;
                receiver.OverrideMinDistance = min;
                receiver.OverrideMaxDistance = max;
                receiver.Play();

                emitter.SetParameter("Channel", channel);
                receiver.SetParameter("Channel", channel);

                FMOD.RESULT result = emitter.EventInstance.getParameterByName("Extent", out float val);
                if (result == FMOD.RESULT.OK) {
                    receiver.SetParameter("Extent", val);
                    // Returning on success skips the warning, which is logged only when reading
                    // Extent fails.
                    return;
                }

                Debug.LogWarning(transform.name + " EXTENT: " + result);

            } else {
                Debug.LogError("Emitter not playing !");
            }
        }
    }

    public void SetParameter(string id, float val) {
        emitter.SetParameter(id, val);
    }

    public void Stop()
    {
        emitter.Stop();
    }

    private void Update() {
        if (listener == null) {
            Debug.LogError("Listener missing");
        } else if (receiver != null) {
            if (emitter.IsPlaying()) {
                emitter.EventInstance.getParameterByName("Channel", out float emitCheck);
                if (emitCheck != channel) {
                    emitter.SetParameter("Channel", channel);
                }
            }

            // Setting receivers.
            float dist = 1000000f;
            // Example: with a loop size of 10 on x, the emitter at x=1 and the listener at x=8,
            // the +x copy at 11 is 3 away and beats the -x copy at -9, which is 17 away.
            foreach(Vector3 v in loopOffsets) {
                // Offset the vector by a amount in any direcetion along each axis to see what is the closest position from listener to emitter.
                Vector3 curLoopedEmitterPosition = transform.position + v;
                float magn = (listener.transform.position - curLoopedEmitterPosition).magnitude;
                if (magn < dist) {
                    dist = magn;
                    closestLoopedEmitterPosition = curLoopedEmitterPosition;
                }
            }

            receiver.transform.position = closestLoopedEmitterPosition;
            receiverPos = closestLoopedEmitterPosition;

            float loopPosMag = (listener.transform.position - transform.position).magnitude;
            float receiverPosMag = (listener.transform.position - receiverPos).magnitude;

            // In that example the real distance of 7 is not below 3, so the loop position becomes
            // the copy at 11 and LoopDistance becomes 3; on a tie the copy wins.
            if (loopPosMag < receiverPosMag) {
                SetLoopPosition(transform.position);
                SetAndSendLoopDistanceParameter(loopPosMag);
            } else {
                SetLoopPosition(receiverPos);
                SetAndSendLoopDistanceParameter(receiverPosMag);
            }
        }

        if (DEBUG) {
            string debug = "";
            if (receiver != null) {
                receiver.EventInstance.getParameterByName("Channel", out float _rec);
                debug += "receiver1 channel: " + _rec + " is playing: " + receiver.IsPlaying(); ;
            }
            
            emitter.EventInstance.getParameterByName("Channel", out float _emit);
            debug += "        emitter " + _emit;

            Debug.Log(debug);
        }
    }

    private void SetLoopPosition(Vector3 pos) {
        loopPosition = pos;
    }

    public Vector3 GetLoopPosition() {
        return loopPosition;
    }

    private void SetAndSendLoopDistanceParameter(float val) {
        loopDistance = val;
        if (sendLoopDistanceParameters) {
            emitter.SetParameter("LoopDistance", val);
        }
    }

    public float GetLoopDistanceParameter() {
        return loopDistance;
    }

    private void OnDrawGizmos()
    {
        Gizmos.color = Color.yellow;
        // A zero vector stands for no closest copy computed yet, so nothing is drawn before Update
        // has run.
        if (closestLoopedEmitterPosition != Vector3.zero) {
            Gizmos.DrawWireSphere(closestLoopedEmitterPosition, 1f); 
        }
    }
}
