/*
 * Holds a native-sized unsigned int; the setter unboxes, so only a boxed nuint is accepted, and a
 * boxed uint or null throws.
 */
using System;
using ZX;
namespace Game.Persistence
{
	internal sealed class NativeUIntValue : IValue
	{
		private nuint nativeUnsignedInteger;

		public NativeUIntValue ( )
		{
		}

		public nuint NativeUnsignedInteger
		{
			get
			{
				return this . nativeUnsignedInteger;
			}
			set
			{
				this . nativeUnsignedInteger = value;
			}
		}

		public override object Value
		{
			get
			{
				return this . NativeUnsignedInteger;
			}
			set
			{
				this . NativeUnsignedInteger = ( nuint ) value;
			}
		}

		public override int Tag
		{
			get
			{
				return 9;
			}
		}
	}
}
