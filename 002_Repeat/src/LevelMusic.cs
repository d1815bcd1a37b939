/*
 * Sequences a level's music tracks and feeds spatial parameters to FMOD. Start hooks every track's
 * finished and stopped events to TrackFinished, the only place isPlaying is cleared. PlayNext
 * advances currentTrackId with wraparound and starts that track; StartMusic, IncreaseProgress and
 * ReportCasetteDrop all reach it when nothing is playing. Each frame, Update copies levelProgress
 * into every track and finds the speaker loop position nearest the listener. It turns that
 * position's horizontal angle and distance into the global MusicPan and MusicSpeakerProximity
 * parameters.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;

public class LevelMusic : MonoBehaviour
{
    //refs to music tracks
    //there are multiple tracks on level
    // track progress is a param in 0.0 .. 3.0 range
    // tracks are played after eachother 

    public bool playMusic = true;
    private bool isPlaying;
    public bool startTrackWithTapeEffect;

    [Range(0.0f, 3.0f)]
    public float levelProgress;

    public List<MusicTrack> tracks;
    /// <summary>
    /// Starts at -1. PlayNext increments before playing, so after a start this holds the index of
    /// the last track started, and any seed written elsewhere points one before the track that will
    /// play.
    /// </summary>
    private int currentTrackId = -1;

    public bool startWithFirstTrack;

    private int cassettesPlayed;

    private Coroutine lerpProgressCoroutine;


    private void Start()
    {
        for (int i = 0; i < tracks.Count; i++)
        {
            tracks[i].onTrackFinished.AddListener(TrackFinished);
            tracks[i].onTrackStopped.AddListener(TrackFinished);
        }

        if (speakers.Count == 0)
        {
            Debug.LogWarning("No speakers in this level, returning null");
        }
    }

    #region public methods

    public void StartMusic()
    {
        if (isPlaying)
            return;

        StartMusic(true);
    }

    public void SetProgress(float val)
    {
        levelProgress = val;
    }

    public void IncreaseProgress(float val)
    {
        if (lerpProgressCoroutine != null)
            StopCoroutine(lerpProgressCoroutine);

        // A running ramp is replaced, and the new target is built from the current, possibly
        // mid-ramp value: progress 1.0 plus 1.0 aims at 2.0.
        lerpProgressCoroutine = StartCoroutine(LerpProgress(levelProgress + val));


        if (!isPlaying)
        {
            PlayNext();
        }
    }

    IEnumerator LerpProgress(float targetVal)
    {
        // Rises by one unit per second until within 0.1 of the target, then snaps to it; from 1.0
        // to 2.0 that takes about 0.9 s. A target at or below the current value snaps at once.
        while (levelProgress < targetVal - 0.1f)
        {
            levelProgress += Time.deltaTime;
            yield return null;
        }
        levelProgress = targetVal;
    }

    public void StartMusic(bool instant, float delayMin = 1.0f, float delayMax = 3.0f)
    {
        if (isPlaying)
            return;

        if (playMusic)
        {
            Debug.Log("LEVELMUSIC: Start Music called");
            if (startWithFirstTrack)
            {
                // PlayNext increments this to Count + 1, which wraps to 0, so the first track
                // plays. The flag is then cleared so later starts pick at random.
                currentTrackId = tracks.Count;
                startWithFirstTrack = false;
            }
            else
            {
                // Random pick in 0..Count-1. Because PlayNext increments first, the track that
                // plays is the one after the pick, wrapping at the end.
                currentTrackId = Random.Range(0, tracks.Count);
            }

            if (instant)
            {
                // Also cancels any running progress ramp and any pending delayed start.
                StopAllCoroutines();
                PlayNext();
            }
            else
            {
                StartCoroutine(PlayNextDelayed(Random.Range(delayMin, delayMax)));
            }
        }
    }

    public void StopMusic(bool allowFadeout = false)
    {
        if (isPlaying)
        {
            StopAllCoroutines();
            // isPlaying is left set here; it is cleared only through TrackFinished, which Start
            // hooked to the track's stopped event.
            tracks[currentTrackId].StopTrack(allowFadeout);
        }
    }

    #endregion

    #region Speakers and spatialization

    public Vector3 CurrentClosestSpeakerPosition => currentClosestSpeakerPosition;

    public List<AudioMusicSpeaker> speakers;
    private AudioMusicSpeaker currentClosestSpeaker;
    private Vector3 currentClosestSpeakerPosition;
    private float currentClosestDist;

    // 180 is behind, 90 is sides
    [SerializeField] private AnimationCurve angleToMusicPan = new AnimationCurve() {
        keys = new Keyframe[]
        {
            new Keyframe(){ time = -180, value = 0 },
            new Keyframe(){ time = -90, value = -1 },
            new Keyframe(){ time = 0, value = 0 },
            new Keyframe(){ time = 90, value = 1 },
            new Keyframe(){ time = 180, value = 0 },
        }
    };
    /// <summary>
    /// Scales the -1..1 value from angleToMusicPan, which peaks at ±90 degrees and is zero straight
    /// ahead and behind, into the range sent as MusicPan.
    /// </summary>
    private const float PAN_MULTIPLIER = 90f;


    private void Update()
    {
        foreach (var cassetteTrack in tracks)
        {
            // Tracks read levelProgress only through this per-frame copy.
            cassetteTrack.progress = levelProgress;
        }

        SetCurrentSpeakerAndParameters();

        // With no speaker found, the FMOD parameters keep their last values.
        if (currentClosestSpeaker != null)
        {
            // Both vectors are flattened onto the plane perpendicular to gravity, and the angle is
            // signed about the gravity axis, so height difference and listener pitch do not change
            // the pan.
            float angle = Vector3.SignedAngle(Vector3.ProjectOnPlane(playerListener.transform.forward, Physics.gravity), Vector3.ProjectOnPlane(currentClosestSpeakerPosition - playerListener.transform.position, Physics.gravity), Physics.gravity);
            
            float panVal = angleToMusicPan.Evaluate(angle);

            float proximity = 0;

            if (currentClosestDist < currentClosestSpeaker.Range)
            {
                // Linear falloff: 1 at the speaker, 0 at Range and beyond. For example, distance 5
                // with Range 20 gives 0.75, so a speaker at 90 degrees sends MusicPan 1 × 90 ×
                // 0.75 = 67.5.
                proximity = 1 - (currentClosestDist / currentClosestSpeaker.Range);
            }

            FMODUnity.RuntimeManager.StudioSystem.setParameterByName("MusicPan", panVal * PAN_MULTIPLIER * proximity);
            FMODUnity.RuntimeManager.StudioSystem.setParameterByName("MusicSpeakerProximity", proximity);
        }
    }

    private void SetCurrentSpeakerAndParameters()
    {
        if (playerListener == null)
        {
            if (!plyerNotSetOnLevelMusicWarningShowed)
            {
                Debug.LogWarning("Player not set on Level Music");
                plyerNotSetOnLevelMusicWarningShowed = true;
            }

            return;
        }

        // The search covers every loop position of every speaker and resets each frame. With no
        // speakers or no positions, currentClosestSpeaker stays null.
        float bestDist = float.MaxValue;
        currentClosestSpeakerPosition = Vector3.zero;
        currentClosestSpeaker = null;

        foreach (var speaker in speakers)
        {
            foreach (var sPos in speaker.GetLoopPositions())
            {
                float speakerDistanceFromPlayer = (playerListener.transform.position - sPos).magnitude;

                if (speakerDistanceFromPlayer < bestDist)
                {
                    bestDist = speakerDistanceFromPlayer;
                    currentClosestSpeaker = speaker;
                    currentClosestSpeakerPosition = sPos;
                    currentClosestDist = bestDist;
                }
            }

        }
    }
    #endregion

    [SerializeField] private FMODUnity.StudioListener playerListener;
    private bool plyerNotSetOnLevelMusicWarningShowed;

    #region Privates

    IEnumerator PlayNextDelayed(float delay)
    {
        Debug.Log("LEVELMUSIC: PlayNext Delayed: " + delay);
        yield return new WaitForSeconds(delay);
        // If something else started a track during the wait, this start is dropped. Otherwise the
        // tape flag is cleared, so a timed start plays without the tape effect.
        if (!isPlaying)
        {
            startTrackWithTapeEffect = false;
            PlayNext();
        }
    }

    void PlayNext()
    {
        if (playMusic)
        {
            Debug.Log("LEVELMUSIC: PlayNext");
            if (tracks.Count == 0)
            {
                Debug.LogWarning("No music tracks in this level");
                return;
            }

            currentTrackId++;
            if (currentTrackId >= tracks.Count)
            {
                currentTrackId = 0;
            }

            // A null slot is skipped without setting isPlaying, so a later call can advance past
            // it.
            if (tracks[currentTrackId] != null)
            {
                isPlaying = true;
                tracks[currentTrackId].PlayTrack(startTrackWithTapeEffect);
            }
        }
    }

    public void TrackFinished()
    {
        Debug.Log("LEVELMUSIC: Track finished");
        isPlaying = false;
        // Both a natural finish and a stop route here, so listeners hear about either one.
        onTrackFinished.Invoke();
    }

    #endregion

    #region Events
    public UnityEvent onTrackFinished;
    #endregion

    #region ReportMethods
    public void ReportCasetteDrop()
    {
        Debug.Log("Report casette drop");

        cassettesPlayed++;
        // The tape flag stays set for every later PlayNext until a delayed start clears it.
        startTrackWithTapeEffect = true;

        if (!isPlaying)
        {
            PlayNext();
        }
    }

    #endregion

    private void OnDrawGizmosSelected()
    {
        Gizmos.color = Color.yellow;
        if (currentClosestSpeaker != null)
        {
            Gizmos.DrawWireSphere(currentClosestSpeakerPosition, 3f);
        }
    }
}
