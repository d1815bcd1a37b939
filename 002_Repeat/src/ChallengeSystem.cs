/*
 * Static relay of challenge events: each Notify method raises its event for a ChallengeInfo,
 * adding ChallengeData on finish, and does nothing while no handler is subscribed.
 */
using System;

public static class ChallengeSystem
{
    public static event Action<ChallengeInfo> OnChallengeStarted, OnChallengeFailed;
    public static event Action<ChallengeInfo, ChallengeData> OnChallengeFinished;

    public static void NotifyStarted(ChallengeInfo info) => OnChallengeStarted?.Invoke(info);
    public static void NotifyFailed(ChallengeInfo info) => OnChallengeFailed?.Invoke(info);
    public static void NotifyFinished(ChallengeInfo info, ChallengeData data) => OnChallengeFinished?.Invoke(info, data);
}
