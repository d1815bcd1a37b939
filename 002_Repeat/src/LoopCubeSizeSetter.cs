using UnityEngine;

public class LoopCubeSizeSetter : MonoBehaviour
{
    LoopCube lp;
    Vector3 size;
    public LoopWalls walls;

    // Start is called before the first frame update
    void Start()
    {
        size = GetComponent<LoopCube>().loopSize;
        SetSize();
    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnDrawGizmos()
    {
        if (lp == null) lp = GetComponent<LoopCube>();
        size = lp.loopSize;
        SetSize();
    }

    void SetSize()
    {
        transform.position = Vector3.zero;
        if (size != Vector3.zero && walls != null)
        {
            walls.SetSize(size);
        }
    }
}
