/*
 * DemoFinished reports the GAME_FINISHED achievement to AchievementSystem.
 */
using Repeat.Achievements;
using UnityEngine;

public class AchievementDemoFinish : MonoBehaviour
{
    public void DemoFinished() { AchievementSystem.NotifyAchievementCollected("GAME_FINISHED"); }
}
