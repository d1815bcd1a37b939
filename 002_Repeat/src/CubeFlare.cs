using UnityEngine;

public class CubeFlare : MonoBehaviour
{
    LensFlare flare;
    
    public CubeLightOcclusionColliders cols;

    float flareOrigBrightness;

    float appearTime = 0;

    // Start is called before the first frame update
    void Start()
    {
        flare = GetComponent<LensFlare>();
        flareOrigBrightness = flare.brightness;
    }

    // Update is called once per frame
    void Update()
    {
        if (cols.IsOclluding())
        {
            appearTime = 0;
            flare.brightness -= Time.deltaTime * 10;
        }
        else
        {
            flare.brightness += Time.deltaTime * 6;
        }
        flare.brightness = Mathf.Clamp(flare.brightness, 0, flareOrigBrightness);
    }
}
