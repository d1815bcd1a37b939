using UnityEngine;

public class UiWorldToScreenSpaceSetter : MonoBehaviour
{
	public bool targetIsCube = true;
	public Vector2 destinationOffset = new Vector2(0.07f, 0.1f);

	RectTransform rTrans;
	// Start is called before the first frame update
	void Start()
	{
		rTrans = transform.GetComponent<RectTransform>();
	}

	// Update is called once per frame
	void Update()
	{
		if (targetIsCube)
		{
			if (CubeMaster.currentCubeMaster == null)
			{
				return;
			}

			// Viewport x and y run from 0 to 1, and z is negative when the cube is behind the
			// camera.
			Vector3 pos = Camera.main.WorldToViewportPoint(CubeMaster.currentCubeMaster.cube.transform.position);

			// check if in the front, otherwise set to outside of any view
			if (pos.z < 0)
			{
				// Anchors at -100 push the element far outside the screen.
				rTrans.anchorMin = new Vector3(-100, -100);
				rTrans.anchorMax = new Vector3(-100, -100);
			}
			else
			{
				// Example: a cube at the viewport centre gives anchorMin (0.57, 0.6). Zeroed
				// offsets make the rect follow its anchors exactly.
				rTrans.anchorMin = new Vector3(pos.x + destinationOffset.x, pos.y + destinationOffset.y);
				rTrans.anchorMax = new Vector3(pos.x + destinationOffset.x + 1, pos.y + destinationOffset.y - 0.2f);
				rTrans.offsetMin = Vector3.zero;
				rTrans.offsetMax = Vector3.zero;
			}
		}
	}
}
