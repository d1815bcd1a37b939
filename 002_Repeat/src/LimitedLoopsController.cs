/*
 * On each loop count increase, hides the next rigidbody's object and spawns a new instance of
 * dropPrefab at the same position and rotation, working through the array in order.
 */
using UnityEngine;

[RequireComponent(typeof(LoopCounter))]
public class LimitedLoopsController : MonoBehaviour
{
    public GameObject dropPrefab;
    public Rigidbody[] rigidbodies;
    int index;
    LoopCounter cntr;

    public LoopRenderer loopRend;
    void Start()
    {
        cntr = GetComponent<LoopCounter>();

        cntr.onLoopCountIncrease.AddListener(Increased);
    }

    void Increased()
    {
        // index advances only on a successful swap, so a null entry halts the sequence there and
        // every later increase just logs.
        if (index < rigidbodies.Length && rigidbodies[index] != null)
        {
            GameObject originalGO = rigidbodies[index].gameObject;
            originalGO.SetActive(false);

            GameObject drop = GameObject.Instantiate(dropPrefab);
            drop.SetActive(true);

            drop.transform.SetPositionAndRotation(originalGO.transform.position, originalGO.transform.rotation);

            index++;
        }
        else
        {
            Debug.Log("Rigidbody null");
        }
    }

    void Update()
    {

    }
}
