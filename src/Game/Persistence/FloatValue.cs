/*
 * Holds a float; the setter uses Convert.ToSingle, so a double loses precision and null gives 0.
 */
using System;
using ZX;
namespace Game.Persistence
{
	internal sealed class FloatValue : IValue
	{
		private float amount;

		public FloatValue ( )
		{
		}

		public float Amount
		{
			get
			{
				return this . amount ;
			}
			set
			{
				this . amount = value ;
			}
		}

		public override object Value
		{
			get
			{
				return this . Amount ;
			}
			set
			{
				this . Amount = Convert . ToSingle ( value ) ;
			}
		}

		public override int Tag
		{
			get
			{
				return 0 ;
			}
		}
	}
}
