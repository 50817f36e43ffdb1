/*
 * Holds a short as a tagged value. The listed numeric types are cast, keeping the low 16 bits in
 * an unchecked context, and float and double truncate. Example: int 40000 stores -25536. Byte and
 * sbyte go through Convert.ToInt16, which is exact for them and range-checks other types.
 */
using System;
using ZX;
namespace Game.Persistence
{
	internal sealed class ShortValue : IValue
	{
		private short shortValue;

		public ShortValue ( )
		{
		}

		public short Short
		{
			get
			{
				return this . shortValue;
			}
			set
			{
				this . shortValue = value;
			}
		}

		public override object Value
		{
			get
			{
				return this . Short;
			}
			set
			{
				if ( value is int )
				{
					this . Short = ( short ) ( ( int ) value ) ;
					return;
				}
				if ( value is long )
				{
					this . Short = ( short ) ( ( long ) value ) ;
					return;
				}
				if ( value is ushort )
				{
					this . Short = ( short ) ( ( ushort ) value ) ;
					return;
				}
				if ( value is uint )
				{
					this . Short = ( short ) ( ( uint ) value ) ;
					return;
				}
				if ( value is ulong )
				{
					this . Short = ( short ) ( ( ulong ) value ) ;
					return;
				}
				if ( value is float )
				{
					this . Short = ( short ) ( ( float ) value ) ;
					return;
				}
				if ( value is double )
				{
					this . Short = ( short ) ( ( double ) value ) ;
					return;
				}
				this . Short = Convert . ToInt16 ( value ) ;
			}
		}

		public override int Tag
		{
			get
			{
				return 22;
			}
		}
	}
}
