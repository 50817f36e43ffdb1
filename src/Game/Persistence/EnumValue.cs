/*
 * Holds one enum member whose type is fixed by the first value and kept for every later parse.
 */
using System;
using ZX;
namespace Game.Persistence
{
	internal sealed partial class EnumValue : IValue
	{
		private Enum enumeration ;

		public EnumValue ( Enum enumeration )
		{
			// A null argument is replaced by DefaultEnum.Value, so Enumeration is never null.
			this . enumeration = enumeration ?? ( Enum ) EnumValue . DefaultEnum . Value ;
		}

		public Enum Enumeration
		{
			get
			{
				return this . enumeration ;
			}
			set
			{
				if ( value == null )
				{
					throw new ArgumentException ( ) ;
				}
				this . enumeration = value ;
			}
		}

		public override object Value
		{
			get
			{
				return this . Enumeration ;
			}
			set
			{
				// Parses the input's text into the current enum type, so names and numeric strings
				// both work. Example: holding ZXDamageType.None, the inputs "Fire" and 3 both
				// store Fire.
				this . Enumeration = ( Enum ) Enum . Parse ( this . Enumeration . GetType ( ) , value . ToString ( ) ) ;
			}
		}

		public override int Tag
		{
			get
			{
				return 16 ;
			}
		}
	}
}
