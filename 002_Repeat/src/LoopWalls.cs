/*
 * Places and scales six wall objects on the faces of a box whose corner is this object's local
 * origin, using either a manual size at Start or a size passed to SetSize. Also returns the pair
 * of opposite walls for a given loop axis.
 */
using UnityEngine;

public class LoopWalls : MonoBehaviour
{
    public GameObject rightWall;
    public GameObject leftWall;
    public GameObject frontWall;
    public GameObject backWall;
    public GameObject upWall;
    public GameObject downWall;

    public bool setManually;
    public Vector3 manualSize;

    // Start is called before the first frame update
    void Start()
    {
        if (setManually) {
            SetSize(manualSize);
        }
    }

    public void SetSize(Vector3 size) {

        // The side walls sit on the x=0 and x=size.x faces. For a 20×8×30 box each gets scale
        // 3×0.8×0.8, with the right wall at (0,4,15) and the left wall at (20,4,15).
        Vector3 wallSize = new Vector3(
            size.z/10f, 
            size.y/10f, 
            size.y/10f
         );

        rightWall.transform.localPosition = new Vector3(0, size.y/2, size.z/2);
        rightWall.transform.localScale = wallSize;
        
        leftWall.transform.localPosition = new Vector3(size.x, size.y/2, size.z/2);
        leftWall.transform.localScale = wallSize;

        wallSize = new Vector3(
            size.x/10f, 
            size.y/10f,
            size.y/10f
        );

        // The front and back walls sit on the z=0 and z=size.z faces, centred in x and y.
        frontWall.transform.localPosition = new Vector3(size.x/2, size.y/2, 0);
        frontWall.transform.localScale = wallSize;

        backWall.transform.localPosition = new Vector3(size.x/2, size.y/2, size.z);
        backWall.transform.localScale = wallSize;

        wallSize = new Vector3(
            size.x/10f, 
            size.y/10f, 
            size.z/10f
        );

        // The top and bottom walls sit on the y faces and use all three sizes divided by ten.
        upWall.transform.localPosition = new Vector3(size.x/2, size.y, size.z/2);
        upWall.transform.localScale = wallSize;

        downWall.transform.localPosition = new Vector3(size.x/2, 0, size.z/2);
        downWall.transform.localScale = wallSize;
    }

    /// <summary>
    /// Always returns two entries; for SelectedLoop.None or any unlisted value both stay null.
    /// </summary>
    public GameObject[] GetLoopWalls(SelectedLoop selectLoop) {
        GameObject[] wallsOfLoop = new GameObject[2];
        switch (selectLoop) {
            case SelectedLoop.ForwardBack:
                wallsOfLoop[0] = frontWall;
                wallsOfLoop[1] = backWall;
                break;
            case SelectedLoop.LeftRight:
                wallsOfLoop[0] = leftWall;
                wallsOfLoop[1] = rightWall;
                break;
            case SelectedLoop.UpDown:
                wallsOfLoop[0] = upWall;
                wallsOfLoop[1] = downWall;
                break;
        }
        return wallsOfLoop;

    }
}
