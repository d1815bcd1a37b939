using UnityEngine;

public class mapLevelInfo : MonoBehaviour
{
    public LevelInfo info;

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }



}
