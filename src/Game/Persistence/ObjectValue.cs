/*
 * Holds any object unchanged as a tagged value, null included, with no conversion on set.
 */
using ZX;
namespace Game.Persistence
{
	internal sealed class ObjectValue : IValue
	{
		public ObjectValue ( )
		{
		}

		private object payload ;

		public object Payload
		{
			get
			{
				return this . payload ;
			}
			set
			{
				this . payload = value ;
			}
		}

		public override object Value
		{
			get
			{
				return this . Payload ;
			}
			set
			{
				this . Payload = value ;
			}
		}

		public override int Tag
		{
			get
			{
				return 14 ;
			}
		}
	}
}
