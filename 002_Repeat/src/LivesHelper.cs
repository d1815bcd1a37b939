/*
 * Thin instance wrappers over the static LivesManager calls, so lives can be changed through a
 * component reference, such as an inspector-wired event.
 */
using UnityEngine;

public class LivesHelper : MonoBehaviour
{
    public void AddOne()
    {
        LivesManager.AddLife(1);
    }
    public void RemoveOne()
    {
        LivesManager.RemoveLife(1);
    }
    public void Add(int count)
    {
        LivesManager.AddLife(count);
    }

    public void Remove(int count)
    {
        LivesManager.RemoveLife(count);
    }

    public void SetCount(int num)
    {
        LivesManager.SetLivesCount(num);
    }
}
