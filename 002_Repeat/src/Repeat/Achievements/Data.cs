using UnityEngine;

namespace Repeat.Achievements
{
	// One achievement, shipped as data (Resources/Achievements).
	public class Data : ScriptableObject
	{
		public string codename;
	}
}
