/*
 * Registers its transform in SerializerTransform's map under a random id on Awake, and removes it
 * on destroy.
 */
using UnityEngine;

namespace Repeat.SaveSystem
{
	public class UniqueID : MonoBehaviour
	{
		public ID uniqueId = ID.Random();
		void Awake() => SerializerTransform.Transforms[uniqueId] = transform;
		void OnDestroy() => SerializerTransform.Transforms.Remove(uniqueId);
	}
}
