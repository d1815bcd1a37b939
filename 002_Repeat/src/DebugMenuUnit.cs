using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class DebugMenuUnit : MonoBehaviour
{
    public LevelInfo info;
    // Start is called before the first frame update
    void Start()
    {
        GetComponent<Button>().onClick.AddListener(LoadLevel);
    }

    // Update is called once per frame
    void Update()
    {

    }


    public void LoadLevel()
    {
        SceneSystem.GoTo(info.scene);
    }
}
