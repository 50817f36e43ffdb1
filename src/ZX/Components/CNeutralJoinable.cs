/*
 * Turns a neutral-joinable entity into a player entity once a Unit is near it. On each entity
 * update gated by IsIAFrameModule(20), it looks for units in the entity's cell area enlarged by
 * one. On a hit it plays the join sound unless disabled, shows a notification, switches the team
 * to Player and refreshes minimap colour, life meter colour and body mask. It then removes itself
 * and queues the join script for the next frame start. The script and sound flag are copied to and
 * from PublicConfiguration for editing.
 */
using DXVision;
using System.Linq;
using System.Drawing;
using ZX.Entities;
using ZX.Editor;
using System.ComponentModel;
using System;

namespace ZX.Components
{
	internal sealed class CNeutralJoinable : ZXComponent
	{
		/// <summary>
		/// Starts as an empty script, so a component that was never configured runs nothing on
		/// join.
		/// </summary>
		ZXScript scriptOnEnterBase = new ZXScript();
		bool playSoundWhenEnter = true;

		public CNeutralJoinable()
		{
		}

		public TTemplateConfiguration GetNeutralTemplate()
		{
			return base.TemplateConfiguration as TTemplateConfiguration;
		}

		public override bool RemoveFromEntityWhenReset => true;

		public override string Description => "A neutral entity can join when a red player is around. Optionally you can define a script that is run after the join.";

		public override DXTypeOfComponentAvailability Availability => DXTypeOfComponentAvailability.EntitySingleton;

		public sealed class TTemplateConfiguration : DXTemplateConfiguration
		{
		}

		public sealed class PublicConfiguration : DXPublicConfiguration
		{
			ZXScript scriptOnJoin;

			bool playSoundWhenJoin = true;

			public PublicConfiguration()
			{
			}

			public override string ComponentName => "CNeutralJoinable";


			[DisplayName("Script On Join")]
			[Description("When the neutral entity joins the colony this script will be triggered.")]
			public ZXScript ScriptOnJoin
			{
				get { return this.scriptOnJoin; }
				set { this.scriptOnJoin = value; }
			}

			[Description("When the entitiy joins, it will play the standard sound. Deactivate it to play your custom sounds.")]
			[DisplayName("Play Sound When Join")]
			public bool PlaySoundWhenJoin
			{
				get { return this.playSoundWhenJoin; }
				set { this.playSoundWhenJoin = value; }
			}
		}

		public override DXPublicConfiguration NewPublicConfiguration
		{
			get
			{
				// Entities that are not ZXEntity get null, meaning no editable configuration.
				if (!(this.Entity is ZXEntity))
					return null;

				return new PublicConfiguration
				{
					ScriptOnJoin = this.ScriptOnJoin,
					PlaySoundWhenJoin =this.PlaySoundWhenJoin,
				};
			}
		}

		public override void OnPublicConfigurationChanged(DXPublicConfiguration obj)
		{
			// Expects a PublicConfiguration; because both reads use as, any other type gives null
			// and the property access throws.
			this.ScriptOnJoin = (obj as PublicConfiguration).ScriptOnJoin;
			this.PlaySoundWhenJoin = (obj as PublicConfiguration).PlaySoundWhenJoin;
		}

		[DisplayName("Script On Join")]
		[Description("When the neutral entity joins the colony this script will be triggered.")]
		public ZXScript ScriptOnJoin
		{
			get { return this.scriptOnEnterBase; }
			set { this.scriptOnEnterBase = value; }
		}

		[Description("When the entitiy joins, it will play the standard sound. Deactivate it to play your custom sounds.")]
		[DisplayName("Play Sound When Join")]
		public bool PlaySoundWhenJoin
		{
			get { return this.playSoundWhenEnter; }
			set { this.playSoundWhenEnter = value; }
		}

		protected override void OnEntityAttached()
		{
			base.Entity.EventOnUpdate += JoinColony;
		}

		public void JoinColony()
		{
			// Once the team has become Player, this early return stops any second join, even while
			// the handler stays attached.
			if ((Entity as ZXEntity).Team != ZXTeamType.NeutralJoinable)
				return;

			if (!base.IsIAFrameModule(20))
				return;

			if (DXWorldGrid.EntitiesAtCellArea(this.Entity.CellArea.Enlarge(1), 32).OfType<Unit>().Any())
			{
				if (this.PlaySoundWhenJoin)
					SoundManager.Instance.PlaySoundFile(ZXSoundCategory.Interface, Strings2.LogMessages.JoinSoundFile(), false);

				SelectionController.GetInstance().ShowPointNotification(Entity.Cell, String.Format(Translate("JOIN:RADIOMSG:1"), (Entity as ZXEntity).GetDisplayName()), Color.YellowGreen, (Entity as ZXEntity).GetPortraitImage());

				(Entity as ZXEntity).Team = ZXTeamType.Player;
				(Entity as ZXEntity).GetSelectable().ApplyMinimapColor();

				(Entity as ZXEntity)?.GetLife()?.UpdateMeterColor();

				(Entity as ZXEntity).UpdateBodyCategoryMask();

				// The component is detached before the script is queued; ExecJoin still reads
				// ScriptOnJoin from this instance when it runs.
				base.Entity.RemoveComponent(this);

				if (!this.ScriptOnJoin.IsEmpty)
				{
					// Execution is deferred to the start of a frame instead of running inside the
					// update handler.
					DXGame.Current.InvokeOnStartFrame(ExecJoin);
				}
			}
		}

		private void ExecJoin()
		{
			this.ScriptOnJoin.Execute(null);
		}
	}
}
