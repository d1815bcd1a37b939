/*
 * Broadcasts OnDestroyFromSaveSystem to this GameObject and its children, without failing when
 * none handles it.
 */
using UnityEngine;

namespace Repeat.SaveSystem {
    public class DestroyBehaviour : MonoBehaviour {
        public ID uniqueId = ID.Random();
        public void NotifyDestroyFromSaveSystem() {
            BroadcastMessage("OnDestroyFromSaveSystem", null, SendMessageOptions.DontRequireReceiver);
        }
    }
}
