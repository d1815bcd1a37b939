/*
 * Pulls an object into the current CubeMaster's cube, fires onReachedPlayer once it is within 0.1
 * units, and then hides its children.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;

public class CubePartPickup : MonoBehaviour
{
    public UnityEvent onReachedPlayer;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    public void MoveToPlayer(){
        StartCoroutine(MoveToPlayerCoroutine());
    }
    IEnumerator MoveToPlayerCoroutine()
    {
        // Setting parent keeps the world position, so the local position starts as the offset from
        // the cube.
        transform.parent = CubeMaster.currentCubeMaster.cube.transform;
        while(transform.localPosition.magnitude > 0.1){
            // Each frame closes deltaTime×5 of the remaining gap, about 8 percent at 60 frames per
            // second.
            transform.localPosition = Vector3.Lerp(transform.localPosition, Vector3.zero, Time.deltaTime * 5);
            yield return null;
        }
        onReachedPlayer.Invoke();
        for (int i = 0; i < transform.childCount; i++)
        {
            transform.GetChild(i).gameObject.SetActive(false);
        }
    }
}
