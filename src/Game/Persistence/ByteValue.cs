/*
 * Holds one byte as a tagged value. The setter casts inputs of the listed numeric types, which in
 * an unchecked context keeps the low eight bits, and float and double truncate toward zero. Every
 * other type goes through Convert.ToByte, which range-checks and gives 0 for null. Example: int
 * 300 stores 44, but sbyte -1 reaches Convert.ToByte and throws OverflowException.
 */
using System;
using ZX;
namespace Game.Persistence
{
	internal sealed class ByteValue : IValue
	{
		private byte octet;

		public ByteValue ( )
		{
		}

		public byte Octet
		{
			get
			{
				return this . octet;
			}
			set
			{
				this . octet = value;
			}
		}

		public override object Value
		{
			get
			{
				return this . Octet;
			}
			set
			{
				if ( value is short )
				{
					this . Octet = ( byte ) ( ( short ) value ) ;
					return;
				}
				if ( value is int )
				{
					this . Octet = ( byte ) ( ( int ) value ) ;
					return;
				}
				if ( value is long )
				{
					this . Octet = ( byte ) ( ( long ) value ) ;
					return;
				}
				if ( value is ushort )
				{
					this . Octet = ( byte ) ( ( ushort ) value ) ;
					return;
				}
				if ( value is uint )
				{
					this . Octet = ( byte ) ( ( uint ) value ) ;
					return;
				}
				if ( value is ulong )
				{
					this . Octet = ( byte ) ( ( ulong ) value ) ;
					return;
				}
				if ( value is float )
				{
					this . Octet = ( byte ) ( ( float ) value ) ;
					return;
				}
				if ( value is double )
				{
					this . Octet = ( byte ) ( ( double ) value ) ;
					return;
				}
				this . Octet = Convert . ToByte ( value ) ;
			}
		}

		public override int Tag
		{
			get
			{
				return 20 ;
			}
		}
	}
}
