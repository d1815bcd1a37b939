/*
 * Enables the FlowScriptController on this object 0.1 seconds after Start, using Start itself as a
 * coroutine.
 */
using System.Collections;
using UnityEngine;

public class DelayFlowScriptEnabled : MonoBehaviour
{
    IEnumerator Start()
    {
        yield return new WaitForSeconds(0.1f);
        GetComponent<FlowCanvas.FlowScriptController>().enabled = true;

    }

}
