/*
 * Holds null or a boxed value type as a value node tagged 8; the constructor and the setter both
 * throw ArgumentException for any reference-type object.
 */
using System;

namespace Game.Persistence
{
	sealed class BoxedValueNode : IValue
	{
		object boxedValue;

		public BoxedValueNode(object obj)
		{
			if (obj != null && !(obj is ValueType))
			{
				throw new ArgumentException();
			}
			this.boxedValue = obj;
		}

		public object BoxedValue
		{
			get
			{
				return boxedValue;
			}
			set
			{
				if (value != null && !(value is ValueType))
				{
					throw new ArgumentException();
				}
				this.boxedValue = value;
			}
		}

		public override object Value
		{
			get
			{
				return BoxedValue;
			}
			set
			{
				// Routed through BoxedValue so that writes through the base type get the same
				// check.
				this.BoxedValue = value;
			}
		}

		public override int Tag
		{
			get
			{
				return 8;
			}
		}
	}
}
