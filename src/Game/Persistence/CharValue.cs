/*
 * Holds a char; the setter uses Convert.ToChar, which accepts integers in char range and
 * one-character strings and gives '\0' for null.
 */
using System;
using ZX;
namespace Game.Persistence
{
	internal sealed class CharValue : IValue
	{
		private char symbol;

		public CharValue ( )
		{
		}

		public char Symbol
		{
			get
			{
				return this . symbol;
			}
			set
			{
				this . symbol = value;
			}
		}

		public override object Value
		{
			get
			{
				return this . Symbol;
			}
			set
			{
				this . Symbol = Convert . ToChar ( value );
			}
		}

		public override int Tag
		{
			get
			{
				return 24;
			}
		}
	}
}
