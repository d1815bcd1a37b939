/*
 * Hides one pair of loop walls and fills a corridor with copies of the whole object on both sides,
 * or shows every pair again. Deactivate destroys the copies from the previous call, hides the pair
 * for the chosen axis, then builds a new corridor.
 */
using System.Collections.Generic;
using UnityEngine;

public class Walls : MonoBehaviour
{
    public GameObject[] LeftRight;
    public GameObject[] ForwardBack;
    public GameObject[] UpDown;

    List<GameObject> corridorCopies;

    void Start()
    {
        corridorCopies = new List<GameObject>();
    }

    void Update()
    {

    }

    public void Deactivate(SelectedLoop selected)
    {
        foreach (GameObject copy in corridorCopies)
        {
            Destroy(copy);
        }

        // Values without a case, such as None, hide nothing but still get a corridor; each array
        // needs at least two entries.
        switch (selected)
        {
            case SelectedLoop.ForwardBack:
                ForwardBack[0].SetActive(false);
                ForwardBack[1].SetActive(false);
                break;
            case SelectedLoop.LeftRight:
                LeftRight[0].SetActive(false);
                LeftRight[1].SetActive(false);
                break;
            case SelectedLoop.UpDown:
                UpDown[0].SetActive(false);
                UpDown[1].SetActive(false);
                break;
        }

        // Runs after hiding, so the clones copy the hidden state of that pair.
        CreateCorridor(selected);

    }

    /// <summary>
    /// Shows all three pairs; corridor copies stay until the next Deactivate.
    /// </summary>
    public void Reactivate()
    {
        ForwardBack[0].SetActive(true);
        ForwardBack[1].SetActive(true);

        LeftRight[0].SetActive(true);
        LeftRight[1].SetActive(true);

        UpDown[0].SetActive(true);
        UpDown[1].SetActive(true);
    }

    public void CreateCorridor(SelectedLoop selected)
    {
        corridorCopies = new List<GameObject>();

        // Clones keep the original's position before the offset, giving five copies at 20, 40,
        // ..., 100 units along right and five mirrored on the left.
        for (int i = 1; i <= 5; i++)
        {
            GameObject copy = Instantiate(gameObject);
            copy.transform.position += transform.right * 20 * i;
            corridorCopies.Add(copy);
        }

        for (int i = 1; i <= 5; i++)
        {
            GameObject copy = Instantiate(gameObject);
            copy.transform.position += transform.right * -20 * i;
            corridorCopies.Add(copy);
        }

    }
}
