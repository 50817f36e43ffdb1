/*
 * Holds a ushort as a tagged value. The listed types are cast, keeping the low 16 bits in an
 * unchecked context, so short -1 stores 65535 and int 70000 stores 4464. Byte and sbyte go through
 * Convert.ToUInt16, which range-checks, so sbyte -1 throws OverflowException.
 */
using System;
using ZX;
namespace Game.Persistence
{
	internal sealed class UShortValue : IValue
	{
		private ushort unsignedShort;

		public UShortValue ( )
		{
		}

		public ushort UnsignedShort
		{
			get
			{
				return this . unsignedShort;
			}
			set
			{
				this . unsignedShort = value;
			}
		}

		public override object Value
		{
			get
			{
				return this . UnsignedShort;
			}
			set
			{
				if ( value is short )
				{
					this . UnsignedShort = ( ushort ) ( ( short ) value ) ;
					return;
				}
				if ( value is int )
				{
					this . UnsignedShort = ( ushort ) ( ( int ) value ) ;
					return;
				}
				if ( value is long )
				{
					this . UnsignedShort = ( ushort ) ( ( long ) value ) ;
					return;
				}
				if ( value is uint )
				{
					this . UnsignedShort = ( ushort ) ( ( uint ) value ) ;
					return;
				}
				if ( value is ulong )
				{
					this . UnsignedShort = ( ushort ) ( ( ulong ) value ) ;
					return;
				}
				if ( value is float )
				{
					this . UnsignedShort = ( ushort ) ( ( float ) value ) ;
					return;
				}
				if ( value is double )
				{
					this . UnsignedShort = ( ushort ) ( ( double ) value ) ;
					return;
				}
				this . UnsignedShort = Convert . ToUInt16 ( value ) ;
			}
		}

		public override int Tag
		{
			get
			{
				return 7;
			}
		}
	}
}
