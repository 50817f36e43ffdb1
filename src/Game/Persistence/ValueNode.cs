namespace Game.Persistence
{
	/// <summary>
	/// A holder that points at a live slot: its Value reads and writes the slot's Element.
	/// </summary>
	internal abstract class ValueNode : IValue
	{
		public abstract object Element { get; set; }

		public override object Value
		{
			get { return this.Element; }
			set { this.Element = value; }
		}

		public object Owner { get; set; }

		public virtual bool RefersToSame(ValueNode node)
		{
			return ReferenceEquals(this, node);
		}
	}
}
