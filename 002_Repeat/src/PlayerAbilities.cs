using System.Collections.Generic;
using UnityEngine;

public class PlayerAbilities : MonoBehaviour
{
    public AbilitiesHolder holder;
    public List<Ability> activeAbilities;
    // Start is called before the first frame update
    void Awake()
    {
        activeAbilities = holder.GetPlayerActive();
    }

    // Update is called once per frame
    void Update()
    {
    }

    public bool IsActive(string id)
    {
        activeAbilities = holder.GetPlayerActive();
        foreach (Ability ab in activeAbilities)
        {
            if (ab.bought && ab.id == id)
                return true;
        }
        return false;
    }
}
