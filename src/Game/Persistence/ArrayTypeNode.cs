/*
 * Record payload with code 1 that describes a type by identifier, array and by-ref flags and
 * parameter records; Rank and Ordinal start at -1.
 */
namespace Game.Persistence
{
	sealed class ArrayTypeNode : RecordPayload
	{
		public ArrayTypeNode()
		{
			this.Rank = -1;
			this.Ordinal = -1;
		}

		public string Identifier { get; set; }
		public bool IsArray { get; set; }
		public bool IsByRef { get; set; }
		public ProgressRecord[] Parameters { get; set; }
		public int Rank { get; set; }
		public int Ordinal { get; set; }

		public override byte Code
		{
			get
			{
				return 1;
			}
		}
	}
}
