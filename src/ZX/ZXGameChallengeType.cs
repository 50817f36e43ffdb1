/*
 * Byte-backed challenge types: Default is 0 and CommunityChallenge is 1.
 */
namespace ZX
{
	public enum ZXGameChallengeType : byte
	{
		Default,
		CommunityChallenge
	}
}
