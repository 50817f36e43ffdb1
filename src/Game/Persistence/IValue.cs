using System;

namespace Game.Persistence
{
	/// <summary>
	/// Base of the value holders: a value and the kind number that tells holders apart.
	/// </summary>
	internal abstract class IValue
	{
		public abstract object Value { get; set; }

		public abstract int Tag { get; }

		/// <summary>
		/// Takes the value of a holder of the same kind; another kind throws.
		/// </summary>
		public virtual IValue CopyFrom(IValue source)
		{
			if (source.Tag != this.Tag)
			{
				throw new ArgumentOutOfRangeException();
			}
			this.Value = source.Value;
			return this;
		}

		public virtual IValue Clone()
		{
			return (IValue)this.MemberwiseClone();
		}
	}
}
