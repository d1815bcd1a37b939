/*
 * Empty ScriptableObject asset type, created from the Create menu as Challenge Info.
 */
using UnityEngine;

[CreateAssetMenu(fileName = "Challenge Info", menuName = "Challenge Info")]
public class ChallengeInfo : ScriptableObject
{
}
