/*
 * Holds a reflected method as a tagged value; the setter casts, so a non-MethodBase throws
 * InvalidCastException.
 */
using System;
using System.Reflection;
using ZX;
namespace Game.Persistence
{
	internal sealed class MethodBaseValue : IValue
	{
		private MethodBase method;

		public MethodBaseValue ( )
		{
		}

		public MethodBase Method
		{
			get
			{
				return this . method ;
			}
			set
			{
				this . method = value ;
			}
		}

		/// <summary>
		/// Returns the method's native entry point through its runtime handle; a null Method throws
		/// NullReferenceException.
		/// </summary>
		public IntPtr GetFunctionPointer ( )
		{
			return this . Method . MethodHandle . GetFunctionPointer ( ) ;
		}

		public override object Value
		{
			get
			{
				return this . Method ;
			}
			set
			{
				this . Method = ( MethodBase ) value ;
			}
		}

		public override int Tag
		{
			get
			{
				return 10 ;
			}
		}
	}
}
