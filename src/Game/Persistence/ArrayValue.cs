/*
 * Wraps a System.Array as a tagged value; the setter casts, so a non-array throws
 * InvalidCastException while null is stored.
 */
using System;
using ZX;
namespace Game.Persistence
{
	internal sealed class ArrayValue : IValue
	{
		private Array data;

		public ArrayValue ( )
		{
		}

		public Array Data
		{
			get
			{
				return this . data;
			}
			set
			{
				this . data = value;
			}
		}

		public override object Value
		{
			get
			{
				return this . Data;
			}
			set
			{
				this . Data = ( Array )value;
			}
		}

		public override int Tag
		{
			get
			{
				return 6;
			}
		}
	}
}
