/*
 * Holds a ulong. The listed signed types are cast, so short, int or long -1 each store
 * 18446744073709551615, and float and double truncate. Other inputs use Convert.ToUInt64, which
 * range-checks, so sbyte -1 throws OverflowException.
 */
using System;
using ZX;
namespace Game.Persistence
{
	internal sealed class ULongValue : IValue
	{
		private ulong unsignedLong;

		public ULongValue ( )
		{
		}

		public ulong UnsignedLong
		{
			get
			{
				return this . unsignedLong;
			}
			set
			{
				this . unsignedLong = value;
			}
		}

		public override object Value
		{
			get
			{
				return this . UnsignedLong;
			}
			set
			{
				if ( value is short )
				{
					this . UnsignedLong = ( ulong ) ( ( short ) value ) ;
					return;
				}
				if ( value is int )
				{
					this . UnsignedLong = ( ulong ) ( ( int ) value ) ;
					return;
				}
				if ( value is long )
				{
					this . UnsignedLong = ( ulong ) ( ( long ) value ) ;
					return;
				}
				if ( value is float )
				{
					this . UnsignedLong = ( ulong ) ( ( float ) value ) ;
					return;
				}
				if ( value is double )
				{
					this . UnsignedLong = ( ulong ) ( ( double ) value ) ;
					return;
				}
				this . UnsignedLong = Convert . ToUInt64 ( value ) ;
			}
		}

		public override int Tag
		{
			get
			{
				return 13;
			}
		}
	}
}
