/*
 * Turns its first child, and childSecondary if assigned, on and off with no end. Each strike lasts
 * 1.3–2 s and is followed by a 5–10 s wait, and every delay is rolled again.
 */
using UnityEngine;

public class environment_lightning : MonoBehaviour
{
    GameObject child;
    [SerializeField] GameObject childSecondary;

    void Start()
    {
        // GetChild(0) requires at least one child, otherwise Start throws.
        child = transform.GetChild(0).gameObject;

        Invoke("Strike", Random.Range(5f, 10f));
    }

    void Update()
    {
        
    }

    void Strike()
    {
        if (child != null)
        {
            child.SetActive(true);

            if (childSecondary != null)
            {
                childSecondary.SetActive(true);
            }
        }

        Invoke("EndStrike", Random.Range(1.3f, 2f));
    }

    void EndStrike()
    {
        if (child != null)
        {
            child.SetActive(false);

            if (childSecondary != null)
            {
                childSecondary.SetActive(false);
            }
        }

        Invoke("Strike", Random.Range(5f, 10f));
    }
}
