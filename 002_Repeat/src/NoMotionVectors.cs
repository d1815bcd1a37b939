using UnityEngine;

public class NoMotionVectors : MonoBehaviour
{

    // Start is called before the first frame update
    void Start()
    {
        //This should disable motion vectors, which wreck havoc with the no no zone effect.
        GetComponent<Renderer>().motionVectorGenerationMode = MotionVectorGenerationMode.ForceNoMotion;
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
