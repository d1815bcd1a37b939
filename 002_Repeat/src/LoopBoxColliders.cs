/*
 * Makes six copies of this object's box collider at Start, each shifted by one loop size along
 * plus or minus one axis, so the shape also exists in the neighbouring repeats of the loop cube.
 * Start first finds the parent's LoopableObject, the LoopCube and this collider, because the spawn
 * step reads all three. Each copy gets the same parent, rotation, layer, tag and collider size. It
 * is then added to the `additionalCols` list of the parent plane that `dir` names.
 */
using UnityEngine;

public class LoopBoxColliders : MonoBehaviour
{
    private BoxCollider col;
    private LoopCube loopCube;
    private LoopableObject loopableObj;

    public string dir;

    void Start()
    {
        loopableObj = transform.parent.GetComponent<LoopableObject>();
        loopCube = FindObjectOfType<LoopCube>();
        col = GetComponent<BoxCollider>();
        SpawnAdditionalCols();
    }
    void SpawnAdditionalCols()
    {
        // One entry per face of the loop cube; for a loopSize of (10, 5, 10) the offsets are (±10,
        // 0, 0), (0, ±5, 0) and (0, 0, ±10).
        Vector3[] addedSizeTable = {
            new Vector3(loopCube.loopSize.x, 0 , 0),
            new Vector3(-loopCube.loopSize.x, 0 , 0),
            new Vector3(0, loopCube.loopSize.y , 0),
            new Vector3(0, -loopCube.loopSize.y , 0),
            new Vector3(0, 0 ,loopCube.loopSize.z ),
            new Vector3(0, 0 ,-loopCube.loopSize.z ),
        };
        foreach (var addedSize in addedSizeTable)
        {
            // create game object
            GameObject go = new GameObject()
            {
                transform = { parent = transform.parent }
            };
            // The offset's text goes into the name, so the six copies have different names.
            go.transform.name = transform.name + addedSize.ToString();

            go.transform.rotation = transform.rotation;
            go.transform.position = transform.position;
            // The offset is added in world axes after the position is copied, so this object's
            // rotation does not turn it.
            go.transform.position += addedSize;
            go.layer = gameObject.layer;
            go.tag = gameObject.tag;
            BoxCollider extraCol = go.AddComponent<BoxCollider>();
            extraCol.size = col.size;
            // The check runs after the first copy is built, so without a LoopableObject on the
            // parent only that one copy exists and it joins no list.
            if (loopableObj == null)
            {
                Debug.Log("fak");
                return;
            }

            // Matching is exact and case-sensitive; any other `dir` leaves the copy on no plane's
            // list.
            switch (dir)
            {
                case "up":
                    loopableObj.upPlane.additionalCols.Add(extraCol);
                    break;
                case "down":

                    loopableObj.downPlane.additionalCols.Add(extraCol);

                    break;
                case "left":

                    loopableObj.leftPlane.additionalCols.Add(extraCol);
                    break;
                case "right":

                    loopableObj.rightPlane.additionalCols.Add(extraCol);
                    break;
                case "front":

                    loopableObj.frontPlane.additionalCols.Add(extraCol);
                    break;
                case "back":

                    loopableObj.backPlane.additionalCols.Add(extraCol);
                    break;
                default:
                    break;
            }
        }
    }
}
