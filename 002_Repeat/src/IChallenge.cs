/*
 * Contract for a challenge exposing start, failure and success UnityEvents.
 */
using UnityEngine.Events;

public interface IChallenge
{
    UnityEvent OnChallengeStarted { get; }
    UnityEvent OnChallengeFailed { get; }
    UnityEvent OnChallengeSuccessful { get; }
}
