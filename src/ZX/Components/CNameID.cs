/*
 * Holds a script name ID plus an optional custom name and description for an entity. When the
 * entity enters a scene while a level state is current, a non-blank ID is trimmed and upper-cased
 * (" gate1 " becomes "GATE1") and added to that level's NameIDsDefined. Reset clears all three
 * strings.
 */
using System;
using DXVision;

namespace ZX.Components
{
	internal sealed class CNameID : ZXComponent
	{
		string nameID;
		string customName;
		string customDescription;

		public CNameID()
		{
		}

		public override string Description => "Define a name or ID for an entity to use in the script.";

		public override DXTypeOfComponentAvailability Availability => DXTypeOfComponentAvailability.EntitySingleton;

		public override bool RemoveFromEntityWhenReset => true;

		public string NameID
		{
			get { return this.nameID; }
			set { this.nameID = value; }
		}

		public string CustomName
		{
			get { return this.customName; }
			set { this.customName = value; }
		}

		public string CustomDescription
		{
			get { return this.customDescription; }
			set { this.customDescription = value; }
		}

		public override bool AllowFastSerializing => false;

		protected override void OnSceneAdded()
		{
			base.OnSceneAdded();

			// With no current level state, nothing is registered, so a scene added outside a level
			// records no ID.
			if (ZXLevelState.GetCurrent() != null)
			{
				if (!String.IsNullOrWhiteSpace(this.NameID))
					ZXLevelState.GetCurrent().NameIDsDefined.Add(this.NameID.Trim().ToUpper());
			}
		}

		protected override void OnReset()
		{
			base.OnReset();
			this.NameID = null;
			this.CustomName = null;
			this.CustomDescription = null;
		}
	}
}
