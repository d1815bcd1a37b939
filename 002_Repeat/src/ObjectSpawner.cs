/*
 * Instantiates copies of prefabToSpawn at random intervals, either at its own position or at a
 * random point in spawnVolume, and tracks them so they can be destroyed or checked later. Each
 * copy can also get a SplineFollower running along splineToFollow and an ObjectLifeTime set to
 * objectLifeTime. Spawning runs in a coroutine started from Start when startSpawningOnStart is
 * set, until spawnLimit copies have been made, with 0 or less meaning no limit. SpawnOne can also
 * be called directly, and those copies do not count toward the limit.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Splines;

public class ObjectSpawner : MonoBehaviour
{
    public bool startSpawningOnStart;
    [Tooltip("0 == infinite")] public int spawnLimit;
    public Vector2 spawnTimeMinMax = new Vector2(1,2);
    public Vector2 spawnTimeOffsetMinMax = new Vector2(0,0);
    public GameObject prefabToSpawn;
    private List<GameObject> spawnedObjects;
    public float objectLifeTime;
    [Header("Optional")]
    public BoxCollider spawnVolume;
    private int         spawnedAmount;
    public Transform    parent;
    public float splineMovementTime = 10;

    public SplineContainer  splineToFollow;
    public bool             splineDestroyOnEnd;

    void Awake()
    {
        // The list is created in Awake so SpawnOne works even when called before Start.
        spawnedObjects = new List<GameObject>();
    }

    // Start is called before the first frame update
    void Start()
    {
        if (startSpawningOnStart)
        {
            StartCoroutine(SpawningCoroutine());
        }
    }

    IEnumerator SpawningCoroutine ()
    {
        // The first spawn waits the interval minus the offset: with an offset of 0.5 and a rolled
        // interval of 1.5 it comes after about 1 second; each later spawn waits a newly rolled
        // interval.
        float t = Random.Range(spawnTimeOffsetMinMax.x, spawnTimeOffsetMinMax.y); //try and offset the first spawn 
        float time = Random.Range(spawnTimeMinMax.x, spawnTimeMinMax.y); 
        while (spawnLimit <= 0 || spawnedAmount < spawnLimit)
        {
            if (t >= time)
            {
                SpawnOne();
                spawnedAmount++;
                time = Random.Range(spawnTimeMinMax.x, spawnTimeMinMax.y);
                t = 0;
            }

            t += Time.deltaTime;

            yield return null;
        }
    }

    public GameObject SpawnOne()
    {
        Vector3 spawnPosition = transform.position;
        if (spawnVolume != null)
        {
            Vector3 volumeBasePosition = spawnVolume.transform.position + spawnVolume.center;
            // Half of a range from minus size to plus size keeps each axis inside the box; the
            // center and size are used as world offsets without the collider's rotation or scale.
            spawnPosition = new Vector3(
                volumeBasePosition.x + 0.5f * Random.Range(-spawnVolume.size.x, spawnVolume.size.x),
                volumeBasePosition.y + 0.5f * Random.Range(-spawnVolume.size.y, spawnVolume.size.y),
                volumeBasePosition.z + 0.5f * Random.Range(-spawnVolume.size.z, spawnVolume.size.z));
        }


        GameObject newObj = Instantiate(prefabToSpawn, spawnPosition, transform.rotation);
        spawnedObjects.Add(newObj);

        if (splineToFollow != null)
        {
            SplineFollower splFollower = newObj.GetComponent<SplineFollower>();
            if (splFollower == null)
            {
                splFollower = newObj.AddComponent<SplineFollower>();
            }

            // Called before the fields below are assigned, so its defaults are applied first and
            // then overridden.
            splFollower.Start(); //set default variables
            splFollower.container = splineToFollow;
            splFollower.follower = newObj;
            splFollower.affectRotationType = SplineFollower.AffectRotationUp.up;
            splFollower.durationInSecond = splineMovementTime;

            splFollower.autoStart = true; 
            if (splineDestroyOnEnd)
            {
                // The follower sits on newObj, so this destroys the spawned object when the spline
                // ends.
                splFollower.onFinished.AddListener(() => Destroy(splFollower.gameObject));
            }
        }
        
        // A lifetime of zero or less adds no component and leaves any ObjectLifeTime already on
        // the prefab at its own time.
        if (objectLifeTime > Mathf.Epsilon)
        {
            ObjectLifeTime lifeTimeComp = newObj.GetComponent<ObjectLifeTime>();
            if (lifeTimeComp == null)
            {
                lifeTimeComp = newObj.AddComponent<ObjectLifeTime>();
            }

            lifeTimeComp.time = objectLifeTime;
        }

        return newObj;
    }

    public void DestroySpawnedObjects ()
    {
        foreach (var item in spawnedObjects)
        {
            if (item != null)
            {
                Destroy(item);
            }
        }

        // The list is replaced rather than cleared, which also drops references to objects that
        // were already destroyed.
        spawnedObjects = new List<GameObject>();
    }

    /// <summary>
    /// Returns false as soon as any tracked object has been destroyed, and true when all remain,
    /// including when nothing has been spawned yet.
    /// </summary>
    public bool        DoSpawnedObjectStillExist ()
    {
        if (spawnedObjects == null) return false;

        foreach (var item in spawnedObjects)
        {
            if (item == null)
            {
                return false;
            }
        }

        return true;
    }

    //for the editor
    void OnDrawGizmos()
    {
        Gizmos.color = Color.blue;

        Gizmos.DrawSphere(transform.position, 0.2f);

        if (spawnVolume != null)
        {
            Gizmos.DrawWireCube(Vector3.Scale(spawnVolume.center + transform.position, transform.lossyScale), spawnVolume.size); //scale seems to match parent scale directly
            Gizmos.DrawSphere(Vector3.zero, 0.5f);

        }
        Gizmos.DrawLine(transform.position, transform.position - Vector3.up * 60);
    }
}
