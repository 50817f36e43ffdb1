/*
 * Holds a native-sized int; the setter unboxes, so only a boxed nint is accepted and a boxed int
 * throws InvalidCastException.
 */
using System;
using ZX;
namespace Game.Persistence
{
	internal sealed class NativeIntValue : IValue
	{
		private nint nativeInteger;

		public NativeIntValue ( )
		{
		}

		public nint NativeInteger
		{
			get
			{
				return this . nativeInteger;
			}
			set
			{
				this . nativeInteger = value;
			}
		}

		public override object Value
		{
			get
			{
				return this . NativeInteger;
			}
			set
			{
				this . NativeInteger = ( nint ) value;
			}
		}

		public override int Tag
		{
			get
			{
				return 21;
			}
		}
	}
}
