/*
 * Wraps one slot of an array as a value node. Element reads and writes Target at Indices, and Tag
 * 2 marks this kind, which CopyFrom checks before casting.
 */
using System;

namespace Game.Persistence
{
	sealed class ArrayElementNode : ValueNode
	{
		public ArrayElementNode()
		{
		}

		public Array Target { get; set; }

		public int[] Indices { get; set; }

		public override object Element
		{
			get
			{
				// Indices needs one entry per dimension of Target, or Array.GetValue throws.
				return Target.GetValue(Indices);
			}
			set
			{
				Target.SetValue(value, Indices);
			}
		}

		public override IValue Clone()
		{
			var copy = new ArrayElementNode();
			copy.Target = this.Target;
			copy.Indices = this.Indices;
			copy.Owner = this.Owner;
			copy.Element = this.Element;

			return copy;
		}

		public override int Tag
		{
			get
			{
				return 2;
			}
		}

		public override IValue CopyFrom(IValue source)
		{
			int opcode = source.Tag;
			// Target and Indices are replaced before the source value is written, so only the new
			// slot is written.
			if (opcode == 2)
			{
				var other = (ArrayElementNode)source;
				Target = other.Target;
				this.Indices = other.Indices;
				this.Owner = other.Owner;
				this.Element = source.Value;
			}
			else {
				throw new ArgumentOutOfRangeException();
			}
			return this;
		}

		public override bool RefersToSame(ValueNode source)
		{
			var other = (ArrayElementNode)source;
			// Matches only when both nodes point at the same array instance and
			// ArrayUtil.IndicesEqual accepts the two index arrays.
			return this.Target == other.Target && ArrayUtil.IndicesEqual(this.Indices, other.Indices);
		}
	}
}
