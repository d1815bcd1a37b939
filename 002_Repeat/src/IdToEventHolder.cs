/*
 * Asset that maps string ids to IdEvent entries, split into per-level lists, a demo list and a
 * generic list. GetEvent rebuilds the search order on each call and returns the first match. An id
 * repeated across lists resolves to the earliest list, in the order levels 01 to 09, then demo,
 * then generic.
 */
using System.Collections.Generic;
using UnityEngine;

[CreateAssetMenu (fileName = "IdToEventHolder", menuName = "Repeat Audio/Create IdToEvent Holder", order = 1)]
public class IdToEventHolder : ScriptableObject
{

	public List<IdEvent> levelEvents_01;
	public List<IdEvent> levelEvents_02;
	public List<IdEvent> levelEvents_03;
	public List<IdEvent> levelEvents_04;
	public List<IdEvent> levelEvents_05;
	public List<IdEvent> levelEvents_06;
	public List<IdEvent> levelEvents_07;
	public List<IdEvent> levelEvents_08;
	public List<IdEvent> levelEvents_09;
	public List<IdEvent> levelEvents_demo;

	public List<IdEvent> generic;

	public IdEvent GetEvent (string id)
	{
		List<List<IdEvent>> all = new List<List<IdEvent>> ();
		all.Add (levelEvents_01);
		all.Add (levelEvents_02);
		all.Add (levelEvents_03);
		all.Add (levelEvents_04);
		all.Add (levelEvents_05);
		all.Add (levelEvents_06);
		all.Add (levelEvents_07);
		all.Add (levelEvents_08);
		all.Add (levelEvents_09);
		all.Add (levelEvents_demo);
		all.Add (generic);

		foreach (List<IdEvent> list in all)
		{
			foreach (IdEvent e in list)
			{
				if (e.id == id)
				{
					return e;
				}
			}
		}
		// When no list has the id, it logs an error and returns null, so callers must check for
		// null.
		Debug.LogError ("IdEvent for id: " + id + " not found");
		return null;
	}

}
