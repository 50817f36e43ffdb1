/*
 * Holds a uint as a tagged value. The listed signed and wider types are cast, keeping the low 32
 * bits in an unchecked context, so short -1 stores 4294967295 and long 4294967296 stores 0. Other
 * inputs use Convert.ToUInt32, which range-checks: sbyte -1 throws OverflowException.
 */
using System;
using ZX;
namespace Game.Persistence
{
	internal sealed class UIntValue : IValue
	{
		private uint unsignedInteger;

		public UIntValue ( )
		{
		}

		public uint UnsignedInteger
		{
			get
			{
				return this . unsignedInteger;
			}
			set
			{
				this . unsignedInteger = value;
			}
		}

		public override object Value
		{
			get
			{
				return this . UnsignedInteger;
			}
			set
			{
				if ( value is short )
				{
					this . UnsignedInteger = ( uint ) ( ( short ) value ) ;
					return;
				}
				if ( value is int )
				{
					this . UnsignedInteger = ( uint ) ( ( int ) value ) ;
					return;
				}
				if ( value is long )
				{
					this . UnsignedInteger = ( uint ) ( ( long ) value ) ;
					return;
				}
				if ( value is ulong )
				{
					this . UnsignedInteger = ( uint ) ( ( ulong ) value ) ;
					return;
				}
				if ( value is float )
				{
					this . UnsignedInteger = ( uint ) ( ( float ) value ) ;
					return;
				}
				if ( value is double )
				{
					this . UnsignedInteger = ( uint ) ( ( double ) value ) ;
					return;
				}
				this . UnsignedInteger = Convert . ToUInt32 ( value ) ;
			}
		}

		public override int Tag
		{
			get
			{
				return 5;
			}
		}
	}
}
