/*
 * Mission kinds: Colony is 0, Tactic 1, Swarm 2 and Special 3.
 */
namespace ZX
{
	public enum ZXMissionType
	{
		Colony,
		Tactic,
		Swarm,
		Special
	}
}
