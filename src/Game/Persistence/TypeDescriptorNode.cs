/*
 * Record payload with code 3 that describes a type through an owner record, a label, argument and
 * member records and an element record, with two flag bits in Flags.
 */
using System;

namespace Game.Persistence
{
	sealed class TypeDescriptorNode : RecordPayload
	{
		public TypeDescriptorNode()
		{
		}

		public byte Flags { get; set; }

		public bool HasFlagOne
		{
			get
			{
				return (Flags & 1) != 0;
			}
		}

		public bool HasFlagTwo
		{
			get
			{
				return (Flags & 2) != 0;
			}
		}

		public ProgressRecord Owner { get; set; }
		public string Label { get; set; }
		public ProgressRecord[] Arguments { get; set; }
		public ProgressRecord[] Members { get; set; }
		public ProgressRecord Element { get; set; }

		public override byte Code
		{
			get
			{
				return 3;
			}
		}
	}
}
