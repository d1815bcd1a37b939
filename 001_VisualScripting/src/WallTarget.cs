using UnityEngine;

[ExecuteAlways]
public class WallTarget : MonoBehaviour
{
    // Update is called once per frame
    void Update()
    {
        // ExecuteAlways keeps the global up to date in edit mode too. With several instances, the
        // last Update each frame wins.
        Shader.SetGlobalVector("Wall_Trigger_Start_Position", transform.position);
    }
}
