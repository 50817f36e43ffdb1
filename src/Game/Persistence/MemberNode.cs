/*
 * Record payload with code 4 that names a member of a target record and carries a pinned flag.
 */
namespace Game.Persistence
{
	sealed class MemberNode : RecordPayload
	{
		public MemberNode()
		{
		}

		public ProgressRecord Target { get; set; }
		public string Name { get; set; }
		public bool IsPinned { get; set; }

		public override byte Code
		{
			get
			{
				return 4;
			}
		}
	}
}
