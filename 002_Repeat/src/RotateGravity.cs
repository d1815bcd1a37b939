/*
 * Each fixed step turns gravity around Z through the first GravityHandler, completing a turn about
 * every 62.8 s.
 */
using UnityEngine;

public class RotateGravity : MonoBehaviour {
    GravityHandler handler;
    void Start()
    {
        handler = FindObjectOfType<GravityHandler>();
    }

    private void FixedUpdate()
    {
        handler.Set(new Vector3(Mathf.Sin(Time.time / 10), Mathf.Cos(Time.time / 10), 0).normalized);
    }
}  
