/*
 * Pairs a reflected field with an object as a graph item tagged 15, with an optional parent item.
 */
using System;
using System.Reflection;

namespace Game.Persistence
{
	sealed class FieldNode : GraphItem
	{
		public FieldNode(FieldInfo field, object obj)
		{
			this.Field = field;
			this.Value = obj;
		}

		public FieldNode(FieldInfo field, object obj, GraphItem parent)
			:
			this(field, obj)
		{
			this.Parent = parent;
		}

		FieldNode()
		{
		}

		/// <summary>
		/// Hides the base Value, so CopyFrom and Clone set this slot and the base one separately.
		/// </summary>
		public new object Value { get; private set; }
		public FieldInfo Field { get; private set; }
		public GraphItem Parent { get; private set; }

		public override int Tag
		{
			get
			{
				return 15;
			}
		}

		public override IValue CopyFrom(IValue source)
		{
			// Runs before the tag check, so a mismatched source still overwrites the base Value
			// before the throw.
			base.Value = source.Value;
			int opcode = source.Tag;
			if (opcode == 15)
			{
				var other = (FieldNode)source;
				this.Value = other.Value;
				this.Field = other.Field;
			}
			else {
				throw new ArgumentOutOfRangeException();
			}
			return this;
		}

		public override IValue Clone()
		{
			var copy = new FieldNode();
			copy.Value = this.Value;
			copy.Field = this.Field;
			copy.Parent = this.Parent;
			((IValue)copy).Value = base.Value;

			return copy;
		}
	}
}
