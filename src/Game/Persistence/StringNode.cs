/*
 * Value node tagged 12 that holds a string; setting Value casts, so a non-string object throws
 * InvalidCastException.
 */
namespace Game.Persistence
{
	sealed class StringNode : IValue
	{
		public StringNode(){
		}

		public string Text { get; set; }

		public override object Value
		{
			get
			{
				return Text;
			}
			set
			{
				this.Text = (string)value;
			}
		}

		public override int Tag
		{
			get
			{
				return 12;
			}
		}
	}
}
