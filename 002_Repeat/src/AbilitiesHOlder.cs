/*
 * Asset holding the heroine's purchasable abilities and a list of level abilities, with id lookups
 * and helpers that read or change each ability's bought flag. Bought state is stored on the
 * Ability entries in this asset, so SetBough and PurgeAbilities change what GetPlayerActive
 * returns later.
 */
using System.Collections.Generic;
using UnityEngine;

[CreateAssetMenu(fileName = "AbilitiesHolder", menuName = "", order = 1)]
public class AbilitiesHolder : ScriptableObject
{
	public List<Ability> heroineAbilities;

	public List<AbilityLevel> levelAbilities;

	/// <summary>
	/// Searches only heroineAbilities and returns the first id match, or logs an error and returns
	/// null.
	/// </summary>
	public Ability GetEvent (string id)
	{
		List<List<Ability>> all = new List<List<Ability>> ();
		all.Add (heroineAbilities);

		foreach (List<Ability> list in all)
		{
			foreach (Ability e in list)
			{
				if (e.id == id)
				{
					return e;
				}
			}
		}
		Debug.LogError ("Ability for id: " + id + " not found");
		return null;
	}

	public List<Ability> GetPlayerActive ()
	{
		List<Ability> list = new List<Ability> ();
		foreach (Ability ab in heroineAbilities)
		{
			if (ab.bought)
				list.Add (ab);
		}
		return list;
	}

	public Ability GetAbility (string id)
	{
		foreach (Ability ab in heroineAbilities)
		{
			if (ab.id == id)
			{
				return ab;
			}
		}
		return null;
	}

	public void SetBough (string id, bool state)
	{
		Debug.Log ("Set bought called " + id + " " + state);

		// The loop does not stop at the first match, so every entry with this id gets the state.
		foreach (Ability ab in heroineAbilities)
		{
			if (ab.id == id)
			{
				ab.bought = state;
			}
		}
	}

	public void PurgeAbilities ()
	{
		foreach (Ability ab in heroineAbilities)
		{
			ab.bought = false;
		}
	}

	public bool IsLevelAbility (string id)
	{
		bool success = false;

		// Scans the whole list and is true if any entry has the id.
		foreach (AbilityLevel aL in levelAbilities)
		{
			if (aL.id == id)
			{
				success = true;
			}
		}

		return success;
	}

}
