using Repeat.Achievements;
using UnityEngine;

// A ring the trophy dog carries to its stand once its achievement is collected.
public class AchievementRing : MonoBehaviour
{
    public Obi.ObiParticleAttachment attachment;
    public RingBase targetTrophyBase;
    public Data thisRingAchievement;

    void Awake()
    {
        // The dog's ring list is filled by its child rings.
        var dog = GetComponentInParent<TrophyDog>();
        if (dog != null)
            dog.AddRing(this);
    }
}
