/*
 * Refers to one slot of an array, given by Target and Index, so Element reads and writes that slot
 * directly instead of holding its own value. CopyFrom and Clone take another holder's array, index
 * and owner, then assign through Element. RefersToSame matches holders by index and array
 * identity.
 */
using System;
namespace Game.Persistence
{
	internal sealed class ArrayElementValue : ValueNode
	{
		public ArrayElementValue ( )
		{
		}

		private Array target ;

		private long index ;

		public Array Target
		{
			get
			{
				return this . target ;
			}
			set
			{
				this . target = value ;
			}
		}

		public long Index
		{
			get
			{
				return this . index ;
			}
			set
			{
				this . index = value ;
			}
		}

		public override object Element
		{
			get
			{
				// Array.GetValue with a long index needs a one-dimensional Target; an index
				// outside it throws, and a null Target throws NullReferenceException.
				return this . target . GetValue ( this . index ) ;
			}
			set
			{
				this . target . SetValue ( value , this . index ) ;
			}
		}

		public override int Tag
		{
			get
			{
				return 11 ;
			}
		}

		public override IValue CopyFrom ( IValue source )
		{
			int tag = source . Tag ;
			// Only another array-element holder (tag 11) may be copied; the target, index and
			// owner are taken from it before its value is written, so only that slot is written.
			if ( tag == 11 )
			{
				ArrayElementValue other = ( ArrayElementValue ) source ;
				this . Target = other . Target ;
				this . Index = other . Index ;
				base . Owner = other . Owner ;
				this . Element = source . Value ;
			}
			else
			{
				throw new ArgumentOutOfRangeException ( ) ;
			}
			return this ;
		}

		public override IValue Clone ( )
		{
			ArrayElementValue copy = new ArrayElementValue ( ) ;
			copy . Target = this . target ;
			copy . Index = this . index ;
			copy . Owner = base . Owner ;
			copy . Element = this . Element ;
			return copy ;
		}

		public override bool RefersToSame ( ValueNode node )
		{
			ArrayElementValue other = ( ArrayElementValue ) node ;
			// Target is compared by reference, so two arrays with equal contents never match; a
			// node of another type fails the cast with InvalidCastException.
			return this . Index == other . Index && this . Target == other . Target ;
		}
	}
}
