/*
 * Runs a timed coin-collection challenge. SetupChallenge spawns a start coin, and picking that
 * coin up calls StartChallenge, which spawns coins from individual spawners or at intervals along
 * a spline, can make each coin follow a movement spline, starts a timer coroutine and notifies
 * ChallengeSystem. Collecting as many coins as were spawned completes the challenge; if that count
 * has not been reached when the timer ends, the challenge fails, clears its coins and spawns a new
 * start coin. ChallengeSystem events hide the start coin while another challenge runs and show it
 * again when any challenge finishes or fails.
 */
using System.Collections;
using System.Collections.Generic;
using Repeat.Splines;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.Splines;

public class ChallengeCoinHunt : MonoBehaviour, IChallenge
{
    [Header("Parameters")]
    public float time = 10;
    public ChallengeInfo challengeInfo;
    public enum CoinSpawnType{
        individualSpawners, alongSpline
    }
    public CoinSpawnType spawnType;
    public float spawnAlongSplineDistance = 10;
    [Header("References")]
    public ObjectSpawner startCoinSpawner;
    public GameObject successSpawnObject;
    public GameObject staticCoinPrefab;
    public ObjectSpawner coinClusterSpawner;
    [Header("Spawn type: individual spawners")]
    public List<ObjectSpawner> coinSpawners;
    [Header("Spawn type: along spline")]
    public SplineContainer spawnSpline;
    List<Coin> spawnedCoins;
    [Header("Movement:")]
    public SplineContainer movementSpline;
    public float splineSpeed = 1;
    /// <summary>
    /// Blocks StartChallenge while set. Only SetupChallenge clears it.
    /// </summary>
    bool challengeInProgress;
    int coinsSpawned;
    int coinsCollected;
    float challengeTimer;
    Coroutine challengeCoroutine;

    public UnityEvent _onChallengeStarted;
    public UnityEvent _onChallengeFailed;
    public UnityEvent _onChallengeSuccess;
    public UnityEvent OnChallengeStarted => _onChallengeStarted;
    public UnityEvent OnChallengeFailed => _onChallengeFailed;
    public UnityEvent OnChallengeSuccessful => _onChallengeSuccess;

    /// <summary>
    /// The reward object spawns at this coin's position on success.
    /// </summary>
    Coin lastPickedCoin;
    private void Awake() {
    }
    /// <summary>
    /// The challenge ignores its own start, but the start of any other challenge hides its start
    /// coin.
    /// </summary>
    void Callback_OnChallengeStarted(ChallengeInfo info)
    {
        if (info == challengeInfo){
            return;
        }
        SetAvailableState(false);
    }
    /// <summary>
    /// Any challenge that finishes, this one included, shows the start coin again.
    /// </summary>
    void Callback_OnChallengeSuccess(ChallengeInfo info, ChallengeData data)
    {
        SetAvailableState(true);
    }
    void Callback_OnChallengeFailure(ChallengeInfo info)
    {
        SetAvailableState(true);
    }

    void Start()
    {
        SetupChallenge();
        ChallengeSystem.OnChallengeStarted += Callback_OnChallengeStarted;
        ChallengeSystem.OnChallengeFailed += Callback_OnChallengeFailure;
        ChallengeSystem.OnChallengeFinished += Callback_OnChallengeSuccess;
    }
    void OnDestroy()
    {
        ChallengeSystem.OnChallengeStarted -= Callback_OnChallengeStarted;
        ChallengeSystem.OnChallengeFailed -= Callback_OnChallengeFailure;
        ChallengeSystem.OnChallengeFinished -= Callback_OnChallengeSuccess;
    }
    /// <summary>
    /// The coin whose pickup begins the challenge; SetAvailableState shows or hides it.
    /// </summary>
    Coin firstCoin;
    public void SetupChallenge()
    {
        challengeInProgress = false;
        // Each call spawns a new start coin from startCoinSpawner and subscribes to its pickup.
        firstCoin = startCoinSpawner.SpawnOne().GetComponent<Coin>();
        firstCoin.onPickedUp += StartChallenge;
    }
    /// <summary>
    /// This overload matches the Coin pickup callback and ignores the coin it receives.
    /// </summary>
    public void StartChallenge(Coin startingCoin){
        StartChallenge();
    }
    public void SetAvailableState(bool state)
    {
        if (firstCoin== null){
            Debug.LogWarning(transform.name+" is missing its first coin for SetAvailableState");
            return;
        }
        Debug.Log("SetAvailableState");
        if(state){
            firstCoin.gameObject.SetActive(true);
        }
        else{
            firstCoin.gameObject.SetActive(false);
        }
    }
    public void StartChallenge()
    {
        Debug.Log("Start!");
        if (challengeInProgress)
        {
            return;
        }
        challengeInProgress = true;
        // The counters and coin list are reset on every run, so success is always measured against
        // this run's spawn count.
        coinsSpawned = 0;
        coinsCollected = 0;
        spawnedCoins = new List<Coin>();
        switch (spawnType)
        {
            case CoinSpawnType.individualSpawners:
                SpawnIndividual();
                break;
            case CoinSpawnType.alongSpline:
                SpawnAlongLine();
                break;
            default:
                break;
        }
        // The timer starts only after all coins are spawned.
        challengeCoroutine = StartCoroutine(ChallengeCoroutine());
        OnChallengeStarted.Invoke();
        ChallengeSystem.NotifyStarted(challengeInfo);
    }
    public void SpawnIndividual()
    {
        foreach (var spawner in coinSpawners)
        {
            Coin spawnedCoin = spawner.SpawnOne().GetComponent<Coin>();
            spawnedCoin.onPickedUp += ChallengeCoinPickedUp;
            spawnedCoins.Add(spawnedCoin);
            coinsSpawned++;
            SetMovementSpline(spawnedCoin);
        }
    }
    public void SpawnAlongLine()
    {
        // Uses the spline length as a distance parameter, divided by the length to get a 0 to 1
        // position. With length 35 and spacing 10, coins sit at 0, 0.286, 0.571 and 0.857, so
        // there are 4 coins and none at the very end.
        float length = spawnSpline.Spline.GetLength();
        float t = 0;
        spawnSpline.GetComponent<StaticObject>().Reset();
        while (t < length)
        {
            Vector3 position = spawnSpline.transform.TransformPoint(spawnSpline.Spline.EvaluatePosition(t/length));
            t+= spawnAlongSplineDistance;
            // The coins are parented under this object.
            Coin spawnedCoin = Instantiate(staticCoinPrefab, position, Quaternion.identity, transform).GetComponent<Coin>();
            spawnedCoin.onPickedUp += ChallengeCoinPickedUp;
            spawnedCoins.Add(spawnedCoin);
            coinsSpawned++;
            SetMovementSpline(spawnedCoin);
        }
    }
    /// <summary>
    /// Does nothing without a movement spline. Otherwise one full pass takes length / splineSpeed
    /// seconds, so a spline of length 20 at speed 2 takes 10 s.
    /// </summary>
    void SetMovementSpline(Coin spawnedCoin){
        if (movementSpline!=null){
            movementSpline.GetComponent<StaticObject>().Reset();
            SplineFollower follower = spawnedCoin.gameObject.AddComponent<SplineFollower>();
            follower.container = movementSpline;
            follower.startAtClosestToSpline = true;
            follower.durationInSecond = movementSpline.Spline.GetLength()/splineSpeed;
            follower.affectRotationType = SplineFollower.AffectRotationUp.none;
            follower.StartFollower();
        }
    }

    void ChallengeCoinPickedUp(Coin coin)
    {
        Debug.Log("coin picked up");
        lastPickedCoin = coin;
        coinsCollected++;
        // Succeeds on the pickup that brings the collected count up to the spawned count.
        if (coinsCollected >= coinsSpawned)
        {
            ChallengeSuccesfulyCompleted();
        }
    }

    /// <summary>
    /// challengeTimer also supplies the elapsed time reported on success.
    /// </summary>
    IEnumerator ChallengeCoroutine()
    {
        challengeTimer = 0;
        while (challengeTimer < time)
        {
            challengeTimer += Time.deltaTime;
            yield return null;
        }
        Debug.Log("ChallengeCoroutine timer ran out in " + time + " seconds, coins colleted: " + coinsCollected);
        // At timeout a run counts as a success if the collected count has reached the spawned
        // count, which includes a run that spawned no coins.
        if (coinsCollected >= coinsSpawned)
        {
            ChallengeSuccesfulyCompleted();
        }
        else
        {
            ChallengeFailed();
        }
    }
    /// <summary>
    /// Stops the timer, spawns the optional reward and coin cluster, and reports the coin count and
    /// elapsed time to ChallengeSystem.
    /// </summary>
    public void ChallengeSuccesfulyCompleted()
    {
        Debug.Log("Success");
        Debug.Log("ChallengeCoroutine successfully completed in " + challengeTimer + " seconds, coins colleted: " + coinsCollected);
        if (challengeCoroutine != null)
        {
            StopCoroutine(challengeCoroutine);
        }
        if (successSpawnObject != null)
        {
            Instantiate(successSpawnObject, lastPickedCoin.transform.position, Quaternion.identity);
        }
        if (coinClusterSpawner != null)
        {
            coinClusterSpawner.SpawnOne();
        }
        ChallengeSystem.NotifyFinished(challengeInfo, new ChallengeData(){finished = true, count=coinsCollected, time = challengeTimer});
    }
    /// <summary>
    /// Stops the timer, removes this run's coins in the way that suits the spawn type, spawns a new
    /// start coin and reports the failure.
    /// </summary>
    public void ChallengeFailed()
    {
        Debug.Log("ChallengeCoroutine failed in " + time + " seconds, coins colleted: " + coinsCollected);
        if (challengeCoroutine != null)
        {
            StopCoroutine(challengeCoroutine);
        }
        switch (spawnType)
        {
            case CoinSpawnType.individualSpawners:
                foreach (var spawner in coinSpawners)
                {
                    spawner.DestroySpawnedObjects();
                }
                break;
            case CoinSpawnType.alongSpline:
                foreach (var coin in spawnedCoins)
                {
                    // Unity's null check skips coins already destroyed, for example ones that were
                    // picked up.
                    if (coin != null){
                        Destroy(coin.gameObject);                        
                    }
                }
                break;
            default:
                break;
        }
        SetupChallenge();
        ChallengeSystem.NotifyFailed(challengeInfo);
    }
}
