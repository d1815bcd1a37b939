/*
 * Animates decorative parts of a moving platform while its state is Moving. It spins listed
 * objects around Y and X and scrolls a UvOffset shader value on each listed renderer's material
 * slot 1. All motion reverses sign when movingForward is true.
 */
using System.Collections.Generic;
using UnityEngine;

public class  MovingPlatformAnimation :  MonoBehaviour {
    
    public float rotationSpeed = 50;
    
    public float uvMoveSpeed = 1;
    
    public  MovingPlatform movingPlatform;
    
    public List< GameObject> objectsToRotateAroundY;
    
    public List< GameObject> objectsToRotateAroundX;
    
    public List< Renderer> rendsToMoveUV;
    
    List< Material> matsToMoveUV;
    
    float uvX = 0;


    void Start()
    {
        
    }

    void Update()
    {
        if (GameMaster.paused)
            return;

        // Waiting PingPong platforms and other non-moving states freeze the animation.
        if (movingPlatform.GetCurrentState() != MovingPlatform.State.Moving)
            return;

        float dir = 1;
        if (movingPlatform.movingForward)
        {
            dir = -1;
        }

        foreach (var objToRotateAroundY in objectsToRotateAroundY)
        {
            // Adds to the local Euler Y angle, turning about the parent's Y axis.
            objToRotateAroundY.transform.localRotation = Quaternion.Euler(objToRotateAroundY.transform.localRotation.eulerAngles + new Vector3(0, Time.deltaTime * rotationSpeed * dir, 0));
        }

        foreach (var objToRotateAroundX in objectsToRotateAroundX)
        {
            // Multiplying on the right turns each object about its own local X axis.
            objToRotateAroundX.transform.localRotation = objToRotateAroundX.transform.localRotation * Quaternion.Euler(-Time.deltaTime * rotationSpeed * dir, 0, 0);
        }

        MaterialPropertyBlock mpb = new MaterialPropertyBlock();

        uvX += Time.deltaTime * uvMoveSpeed * dir;
        foreach (var rend in rendsToMoveUV)
        {
            // Reads the existing block for slot 1 first, so other properties set on that slot are
            // kept when the offset is written back.
            rend.GetPropertyBlock(mpb, 1);
            mpb.SetVector("UvOffset", new Vector4(uvX, 0, 0, 0));
            rend.SetPropertyBlock(mpb, 1);
        }
    }
}
