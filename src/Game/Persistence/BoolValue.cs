/*
 * Holds a bool as a tagged value; the setter uses Convert.ToBoolean, so non-zero numbers give
 * true, strings must read true or false, and null gives false.
 */
using System;
using ZX;
namespace Game.Persistence
{
	internal sealed class BoolValue : IValue
	{
		private bool flag;

		public BoolValue ( )
		{
		}

		public bool Flag
		{
			get
			{
				return this . flag;
			}
			set
			{
				this . flag = value;
			}
		}

		public override object Value
		{
			get
			{
				return this . Flag;
			}
			set
			{
				this . Flag = Convert . ToBoolean ( value );
			}
		}

		public override int Tag
		{
			get
			{
				return 18;
			}
		}
	}
}
