using UnityEngine;

public class NoNoZoneExplosionAnimation : MonoBehaviour
{
    public AnimationCurve timeToRadius;
    public bool     animate;
    
    float      t;
    NoNoZoneEffect effect;

    // Start is called before the first frame update
    void Start()
    {
        effect = GetComponent<NoNoZoneEffect>();
    }

    // Update is called once per frame
    void Update()
    {
        if (animate)
        {
            t += Time.deltaTime;
            effect.data.radius = timeToRadius.Evaluate(t);
        }
    }

    public void StartAnimation()
    {
        animate = true;
    }
}
