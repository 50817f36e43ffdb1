namespace Game.Persistence
{
	/// <summary>
	/// A record that other records refer to.
	/// </summary>
	internal abstract class ProgressRecord
	{
	}

	/// <summary>
	/// A record with the byte code of its kind.
	/// </summary>
	internal abstract class RecordPayload : ProgressRecord
	{
		public abstract byte Code { get; }
	}
}
