/*
 * Byte-backed relationships: Friend is 0, Enemy 1 and Neutral 2.
 */
namespace ZX
{
	public enum ZXRelationshipType : byte
	{
		Friend,
		Enemy,
		Neutral
	}
}
