/*
 * ShockHandler stores the most recently awakened instance in a static field, so StartShock(id) can
 * be called from anywhere. The coroutine plays props[id]'s curve, scaled by its multiplier, into
 * the camera shake's impulse weight each frame. It runs until the time of the curve's last key.
 */
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class ShockProperties
{
    public AnimationCurve timeAndIntensity;
    public float multiplier = 1;
}

public class ShockHandler : MonoBehaviour
{
    static ShockHandler currentShockHandler;

    public List<ShockProperties> props;

    void Awake()
    {
        currentShockHandler = this;
    }

    void Start()
    {
    }

    void Update()
    {
    }

    public static void StartShock(int id) {
        currentShockHandler.StartCoroutine(currentShockHandler.ShockCoroutine(id));
    }
    
    System.Collections.IEnumerator ShockCoroutine(int id) {
        float t = 0, time = props[id].timeAndIntensity.keys[props[id].timeAndIntensity.keys.Length - 1].time;
        while(t < time) {
            CameraShake.currentCameraShake.impulseCamShakeWeight = props[id].timeAndIntensity.Evaluate(t) * (props[id].multiplier);
            t += Time.deltaTime;
            yield return null;

        }
        yield break;
    }
}
