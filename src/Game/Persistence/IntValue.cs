/*
 * Holds an int as a tagged value. Inputs of the listed wider or unsigned types are cast, keeping
 * the low 32 bits in an unchecked context, and float and double truncate. The remaining types go
 * through Convert.ToInt32, which range-checks and rounds decimals to even. Examples: uint
 * 4294967295 stores -1, double 2.7 stores 2, decimal 2.7 stores 3.
 */
using System;
using ZX;
namespace Game.Persistence
{
	internal sealed class IntValue : IValue
	{
		private int integer;

		public IntValue ( )
		{
		}

		public int Integer
		{
			get
			{
				return this . integer;
			}
			set
			{
				this . integer = value;
			}
		}

		public override object Value
		{
			get
			{
				return this . Integer;
			}
			set
			{
				if ( value is long )
				{
					this . Integer = ( int ) ( ( long ) value ) ;
					return;
				}
				if ( value is ushort )
				{
					this . Integer = ( int ) ( ( ushort ) value ) ;
					return;
				}
				if ( value is uint )
				{
					this . Integer = ( int ) ( ( uint ) value ) ;
					return;
				}
				if ( value is ulong )
				{
					this . Integer = ( int ) ( ( ulong ) value ) ;
					return;
				}
				if ( value is float )
				{
					this . Integer = ( int ) ( ( float ) value ) ;
					return;
				}
				if ( value is double )
				{
					this . Integer = ( int ) ( ( double ) value ) ;
					return;
				}
				this . Integer = Convert . ToInt32 ( value ) ;
			}
		}

		public override int Tag
		{
			get
			{
				return 17;
			}
		}
	}
}
