/*
 * Drives timed lightning strikes on one of three pillars. Update counts up to a random interval,
 * then Strike picks a pillar at random and, unless it was flagged destroyed, switches on its four
 * strike parts. EndStrike switches them off a moment later and lets the timer resume. The
 * ChosenPillar list carries the parts from Strike to EndStrike, and the timer stays paused between
 * the two calls, so only one strike is live at a time.
 */
using System.Collections.Generic;
using UnityEngine;

public class LIGHTNING : MonoBehaviour
{
    bool resumeTimer = true;
    float timer = 0f;
    float randomTime = 5f;

    [SerializeField] GameObject lightning1;
    [SerializeField] GameObject lightning2;
    [SerializeField] GameObject lightning3;

    [SerializeField] GameObject chargeTop1;
    [SerializeField] GameObject chargeTop2;
    [SerializeField] GameObject chargeTop3;

    [SerializeField] GameObject chargeMid1;
    [SerializeField] GameObject chargeMid2;
    [SerializeField] GameObject chargeMid3;

    /// <summary>
    /// Holds either nothing or exactly one pillar's four parts, in the order bolt, top charge, mid
    /// charge, death collider.
    /// </summary>
    public List<GameObject> ChosenPillar = new List<GameObject>();

    [SerializeField] GameObject deathCollider1;
    [SerializeField] GameObject deathCollider2;
    [SerializeField] GameObject deathCollider3;

    public bool pillar1Destroyed;
    public bool pillar2Destroyed;
    public bool pillar3Destroyed;

    public void FlagPillar1Destroyed()
    {
        pillar1Destroyed = true;
    }

    public void FlagPillar2Destroyed()
    {
        pillar2Destroyed = true;
    }

    public void FlagPillar3Destroyed()
    {
        pillar3Destroyed = true;
    }

    private void Update()
    {
        if (resumeTimer)
            timer += Time.deltaTime;
        // The timer is paused from a strike until EndStrike sets resumeTimer again.
        if(timer > randomTime)
        {
            Strike();
            resumeTimer = false;
            timer = 0.0f;
        }
    }

    public void Strike()
    {
        // Integer overload, returning 0, 1 or 2. A roll on a destroyed pillar adds nothing, so
        // that interval passes without a strike.
        int rand = Random.Range(0, 3);

        if (rand == 0 && !pillar1Destroyed)
        {
            ChosenPillar.Add(lightning1);
            ChosenPillar.Add(chargeTop1);
            ChosenPillar.Add(chargeMid1);
            ChosenPillar.Add(deathCollider1);
        }
        if (rand == 1 && !pillar2Destroyed)
        {
            ChosenPillar.Add(lightning2);
            ChosenPillar.Add(chargeTop2);
            ChosenPillar.Add(chargeMid2);
            ChosenPillar.Add(deathCollider2);
        }
        if (rand == 2 && !pillar3Destroyed)
        {
            ChosenPillar.Add(lightning3);
            ChosenPillar.Add(chargeTop3);
            ChosenPillar.Add(chargeMid3);
            ChosenPillar.Add(deathCollider3);
        }



        if (ChosenPillar.Count != 0)
        {
            foreach (GameObject strikePart in ChosenPillar)
            {
                // A part with a BoxCollider is toggled by enabling the collider, leaving its
                // GameObject active; any other part is toggled by activating the whole object.
                if (strikePart.GetComponent<BoxCollider>() != null)
                {
                    strikePart.GetComponent<BoxCollider>().enabled = true;
                }
                else
                {
                    strikePart.SetActive(true);
                }
            }
        }
        
        // The next interval is 5 to 10 seconds, counted only after this strike ends.
        randomTime = Random.Range(5f, 10f);

        // Called by name, so the method name must stay "EndStrike". It is scheduled even when
        // nothing was chosen, so the timer always resumes.
        Invoke("EndStrike", Random.Range(1.3f, 2f));
    }

    void EndStrike()
    {
        if (ChosenPillar.Count != 0)
        {
            foreach (GameObject strikePart in ChosenPillar)
            {
                if (strikePart.GetComponent<BoxCollider>() != null)
                {
                    strikePart.GetComponent<BoxCollider>().enabled = false;
                }
                else
                {
                    strikePart.SetActive(false);
                }

            }
            // Entries are removed from the highest index down so the lower indices stay valid.
            // This relies on exactly four entries, which holds because Strike adds at most one
            // pillar's set.
            ChosenPillar.RemoveAt(3);
            ChosenPillar.RemoveAt(2);
            ChosenPillar.RemoveAt(1);
            ChosenPillar.RemoveAt(0);
        }

        resumeTimer = true;
    }
}
