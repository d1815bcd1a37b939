/// <summary>
/// Result of a challenge: finished flag, a count and a time.
/// </summary>
public struct ChallengeData
{
    public bool finished;
    public int count;
    public float time;
}
