/*
 * Record payload with code 2 carrying a single text value.
 */
namespace Game.Persistence
{
	sealed class NameNode : RecordPayload
	{
		public NameNode()
		{
		}

		public string Text { get; set; }

		public override byte Code
		{
			get
			{
				return 2;
			}
		}
	}
}
