/*
 * Holds a long. A ulong is cast, so 18446744073709551615 stores -1, and float and double truncate
 * toward zero. Other inputs go through Convert.ToInt64, which range-checks, parses strings and
 * rounds decimals to even.
 */
using System;
using ZX;
namespace Game.Persistence
{
	internal sealed class LongValue : IValue
	{
		private long longNumber;

		public LongValue ( )
		{
		}

		public long LongNumber
		{
			get
			{
				return this . longNumber;
			}
			set
			{
				this . longNumber = value;
			}
		}

		public override object Value
		{
			get
			{
				return this . LongNumber;
			}
			set
			{
				if ( value is ulong )
				{
					this . LongNumber = ( long ) ( ( ulong ) value ) ;
					return;
				}
				if ( value is float )
				{
					this . LongNumber = ( long ) ( ( float ) value ) ;
					return;
				}
				if ( value is double )
				{
					this . LongNumber = ( long ) ( ( double ) value ) ;
					return;
				}
				this . LongNumber = Convert . ToInt64 ( value ) ;
			}
		}

		public override int Tag
		{
			get
			{
				return 23;
			}
		}
	}
}
