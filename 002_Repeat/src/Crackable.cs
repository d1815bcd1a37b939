/*
 * Breaks an object in stages when something on layer 8 hits it hard enough. The relative speed is
 * weighted by a curve of the angle between the rotated impact normal and the relative velocity.
 * Each crack hides the current layer object and shows the next one.
 */
using UnityEngine;

public class Crackable : MonoBehaviour
{
    public AnimationCurve angleToMultiplier;

    public GameObject[] crackableLayers;

    int currentCrackLevelId = 0;

    bool completelyCracked = false;

    public float velocityMagnitudeThreshold = 20;

    public Vector3 impactNormal = new Vector3(0.0f, 1.0f, 0.0f);

    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void OnCollisionEnter(Collision collision)
    {
        if(collision.collider.gameObject.layer == 8)
        {
            Debug.Log("PlayerControllerEntered");
            // The angle runs from 0 to 180 degrees; e.g. a curve value of 0.5 at the hit angle and
            // a relative speed of 50 give a weighted value of 25, which passes the default
            // threshold of 20.
            float angle = Vector3.Angle(transform.rotation * impactNormal, collision.relativeVelocity);
            float velocity = angleToMultiplier.Evaluate(angle) * collision.relativeVelocity.magnitude;
            Debug.Log("Impact angle: " + angle.ToString() + " velocity:" + collision.relativeVelocity.magnitude.ToString() + " weightëd velocity: " + velocity.ToString());


            if (velocity > velocityMagnitudeThreshold)
                Crack();
        }
    }

    void Crack()
    {
        crackableLayers[currentCrackLevelId].SetActive(false);
        
        ++currentCrackLevelId;
        // With three layers, the third crack hides the last layer and lands here, so no layer is
        // shown and the collider is turned off to stop further hits.
        if (currentCrackLevelId > crackableLayers.Length-1)
        {
            completelyCracked = true;
            GetComponent<Collider>().enabled = false;
            return;
        }


        crackableLayers[currentCrackLevelId].SetActive(true);
    }

    private void OnDrawGizmos()
    {
        Gizmos.matrix = transform.localToWorldMatrix;
        Gizmos.color = Color.blue;
        Gizmos.DrawLine(new Vector3(0.0f, -5.0f, 0.0f), (impactNormal.normalized) * 10.0f);
    }
}
