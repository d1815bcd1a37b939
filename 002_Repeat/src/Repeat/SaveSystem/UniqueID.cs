using UnityEngine;

namespace Repeat.SaveSystem
{
	public class UniqueID : MonoBehaviour
	{
		public ID uniqueId = ID.Random();
	}
}
