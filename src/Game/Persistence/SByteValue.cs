/*
 * Holds an sbyte as a tagged value. Inputs of the listed types are cast, keeping the low eight
 * bits in an unchecked context, and float and double truncate toward zero. Anything else goes
 * through Convert.ToSByte, which range-checks.
 */
using System;
using ZX;
namespace Game.Persistence
{
	internal sealed class SByteValue : IValue
	{
		private sbyte signedByte;

		public SByteValue ( )
		{
		}

		public sbyte SignedByte
		{
			get
			{
				return this . signedByte;
			}
			set
			{
				this . signedByte = value;
			}
		}

		public override object Value
		{
			get
			{
				return this . SignedByte ;
			}
			set
			{
				// A byte keeps its bit pattern, so 200 stores -56, and int 300 stores 44.
				if ( value is byte )
				{
					this . SignedByte = ( sbyte ) ( ( byte ) value ) ;
					return;
				}
				if ( value is short )
				{
					this . SignedByte = ( sbyte ) ( ( short ) value ) ;
					return;
				}
				if ( value is int )
				{
					this . SignedByte = ( sbyte ) ( ( int ) value ) ;
					return;
				}
				if ( value is long )
				{
					this . SignedByte = ( sbyte ) ( ( long ) value ) ;
					return;
				}
				if ( value is ushort )
				{
					this . SignedByte = ( sbyte ) ( ( ushort ) value ) ;
					return;
				}
				if ( value is uint )
				{
					this . SignedByte = ( sbyte ) ( ( uint ) value ) ;
					return;
				}
				if ( value is ulong )
				{
					this . SignedByte = ( sbyte ) ( ( ulong ) value ) ;
					return;
				}
				if ( value is float )
				{
					this . SignedByte = ( sbyte ) ( ( float ) value ) ;
					return;
				}
				if ( value is double )
				{
					this . SignedByte = ( sbyte ) ( ( double ) value ) ;
					return;
				}
				// Reached by sbyte, char, string, decimal and bool inputs, among others;
				// out-of-range values throw OverflowException here instead of wrapping.
				this . SignedByte = Convert . ToSByte ( value ) ;
			}
		}

		public override int Tag
		{
			get
			{
				return 3;
			}
		}
	}
}
