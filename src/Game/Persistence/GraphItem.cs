namespace Game.Persistence
{
	/// <summary>
	/// A holder that stores its value itself.
	/// </summary>
	internal abstract class GraphItem : IValue
	{
		object content;

		public override object Value
		{
			get { return this.content; }
			set { this.content = value; }
		}
	}
}
