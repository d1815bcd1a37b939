/*
 * Shows or hides hairpin and gem objects to match GameState. Start waits 0.1 s, syncs once, and
 * then subscribes to gem-pickup and hairpin events, each of which reruns the whole sync. FlashGem
 * ramps one active gem's emission up to 100 over half a second, and the gem stays at that level.
 */
using System.Collections;
using System.Collections.Generic;
using Steamworks;
using UnityEngine;

public class HairPinManager : MonoBehaviour
{
    public List<GameObject> hairpinObjects;
    public List<GameObject> gems;
    private string[] ids = {"gemL1", "gemL2", "gemL3", "gemL4", "gemL5"};
    

    private IEnumerator Start()
    {
        // The first sync and the subscriptions happen 0.1 s after Start begins. Events raised
        // before then are not heard, but the sync reads the current state anyway.
        yield return new WaitForSeconds(0.1f);
        SetHairpinAndGemsState();
        GameState.onGemPickedUp += GemPickedUp;
        GameState.onHairpinObtained += HairpinObtained;
    }

    private void OnDestroy()
    {
        GameState.onGemPickedUp -= GemPickedUp;
        GameState.onHairpinObtained -= HairpinObtained;
    }

    /// <summary>
    /// The gem id is unused, because every gem is re-evaluated.
    /// </summary>
    private void GemPickedUp(string id)
    {
        SetHairpinAndGemsState();
    }

    private void HairpinObtained()
    {
        SetHairpinAndGemsState();
    }
    
    private void SetHairpinAndGemsState()
    {
        Debug.Log("Sethairpin and gems state" + GameState.HasHairpin);
        // Gems appear only while the hairpin is held. The gems list needs at least five entries,
        // in gem order 1 to 5.
        if (GameState.HasHairpin)
        {
            foreach (GameObject hairpin in hairpinObjects) 
                hairpin.SetActive(true);
            
            if (GameState.HasGem1)
                gems[0].SetActive(true);
            else
                gems[0].SetActive(false);
            
            if (GameState.HasGem2)
                gems[1].SetActive(true);
            else
                gems[1].SetActive(false);
            
            if (GameState.HasGem3)
                gems[2].SetActive(true);
            else
                gems[2].SetActive(false);

            if (GameState.HasGem4)
                gems[3].SetActive(true);
            else
                gems[3].SetActive(false);

            if (GameState.HasGem5)
                gems[4].SetActive(true);
            else
                gems[4].SetActive(false);
        }
        else
        {
            foreach (GameObject hairpin in hairpinObjects)
            {
                hairpin.SetActive(false);
            }
            foreach (GameObject gem in gems)
            {
                gem.SetActive(false);
            }
        }
        
    }

    /// <summary>
    /// Returns the active gems in list order. With gems 1 and 3 held, the result is [gems[0],
    /// gems[2]].
    /// </summary>
    public List<GameObject> GetActiveGems()
    {
        List<GameObject> result = new List<GameObject>();
        foreach (GameObject gem in gems)
        {
            if(gem.activeSelf)
                result.Add(gem);
        }

        return result;
    }

    public void FlashGem(int gemId)
    {
        Debug.Log("flash hairpin gem " + gemId);
        StartCoroutine(FlashGemCoroutine(gemId));
    }

    IEnumerator FlashGemCoroutine(int gemId)
    {
        // gemId indexes the active gems, not the full list, so FlashGem(1) in the example above
        // flashes gem 3.
        GameObject gem = GetActiveGems()[gemId];
        MeshRenderer rend = gem.GetComponent<MeshRenderer>();
        // Reading Renderer.material creates a per-renderer copy, so the emission change does not
        // affect other gems that share the material.
        Material matInstance = rend.material;
        float origIntensity = matInstance.GetFloat("_EmissionIntensity");
        Debug.Log("Emission strength " + origIntensity);
        
        float t = 0;
        while (t < 0.5f)
        {
            
            Debug.Log("Setting intensity (" + gem.transform.name + ": " + Mathf.Lerp(origIntensity, 100, t/0.5f));
            matInstance.SetFloat("_EmissionIntensity", Mathf.Lerp(origIntensity, 100, t/0.5f));
            t += Time.deltaTime;
            yield return null;
        }
        // The loop ends before t/0.5 reaches 1, so the target is set explicitly.
        matInstance.SetFloat("_EmissionIntensity", 100);
    }
    
    
}
