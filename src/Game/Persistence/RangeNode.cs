/*
 * Record payload with code 0 holding an integer start and end.
 */
namespace Game.Persistence
{
	sealed class RangeNode : RecordPayload
	{
		public RangeNode()
		{
		}

		public int Start { get; set; }
		public int End { get; set; }

		public override byte Code
		{
			get
			{
				return 0;
			}
		}
	}
}
