/*
 * Serializable data classes describe a purchasable ability: a price, a bought flag, links to
 * neighbouring abilities by id, first and last flags, and per-scene finished records. Abilities
 * only exposes a static holder and has empty Start and Update methods.
 */
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class Ability
{
    public string id;
    public string name;
    public int prize;
    public bool bought;

    public string previousAbilityId;
    public string nextAbilityId;

    public bool isFirst;
    public bool isLast;

    [Multiline]
    public string definition;
    public Sprite cardSymbol;
}

[System.Serializable]
public class AbilityLevel : Ability
{
    public List<BoughtInLevel> levels;
}

[System.Serializable]
public class BoughtInLevel
{
    public SceneReference scene;
    public bool finished;
}

public class Abilities : MonoBehaviour
{
    public static AbilitiesHolder holder;

    void Start()
    {
       
    }

    void Update()
    {
       
    }
}
