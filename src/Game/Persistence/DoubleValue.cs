using System;
using ZX;
namespace Game.Persistence
{
	/// <summary>
	/// Holds a double; the tag for this kind is 1.
	/// </summary>
	internal sealed class DoubleValue : IValue
	{
		private double real;

		public DoubleValue ( )
		{
		}

		public double Real
		{
			get
			{
				return this . real;
			}
			set
			{
				this . real = value;
			}
		}

		public override object Value
		{
			get
			{
				return this . Real;
			}
			set
			{
				this . Real = Convert . ToDouble ( value );
			}
		}

		public override int Tag
		{
			get
			{
				return 1;
			}
		}
	}
}
