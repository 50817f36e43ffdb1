namespace Game.Persistence
{
	/// <summary>
	/// Parameters handed to a stream transform when it is set up.
	/// </summary>
	internal interface ITransformParameters
	{
	}
}
