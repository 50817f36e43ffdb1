/*
 * Runs a building that periodically offers a new batch of mercenary templates. While enabled, each
 * OnUpdate adds 33 to TimeActive. Once the converted day count reaches
 * NDaysNewMercenariesInterval, the counter resets. PrestigeValue100, derived from the colonist
 * capacity of enclosed dwellings, then picks an index into a lazily built static table of template
 * groups, shifted by a random jitter. The chosen group, sorted by Power, replaces the contents of
 * the instance's available list, which IDMercenariesAvailable exposes as template IDs.
 * OnEnabledChanged primes TimeActive once on first enabling, and GetExtraCommands supplies the
 * ContractMercenary commands.
 */
namespace ZX.Entities
{
	using System;
	using System.Collections.Generic;
	using System.Drawing;
	using System.Linq;
	using DXVision;
	using ZX.Commands;
	
	internal sealed class TheInn : Building
	{
		/// <summary>
		/// Game time captured on first enabling; 0 means not yet captured, which is what limits
		/// OnEnabledChanged's priming to once.
		/// </summary>
		private int gameTimeBuilt;
		/// <summary>
		/// Fixed-step accumulator since the last batch: +33 per enabled OnUpdate, reset to 0 when a
		/// batch arrives, turned into days by NDaysSinceLastMercenaries.
		/// </summary>
		private int timeActive;
		/// <summary>
		/// Static and filled on first use by GetListMercenaries, so every inn shares one table; the
		/// position of an entry is what prestige selects.
		/// </summary>
		private static List<List<DXEntityTemplate>> TransitionsMercenaries;
		/// <summary>
		/// Current offer; OnUpdate clears and refills this same instance, while
		/// SetMercenaryTemplates and the IDMercenariesAvailable setter swap in another list.
		/// </summary>
		private List<DXEntityTemplate> _mercenariesAvailable = new List<DXEntityTemplate>();

		public TheInn()
		{
		}

		public int GameTimeBuilt
		{
			get
			{
				return this.gameTimeBuilt;
			}
			set
			{
				this.gameTimeBuilt = value;
			}
		}

		public int TimeActive
		{
			get
			{
				return this.timeActive;
			}
			set
			{
				this.timeActive = value;
			}
		}

		public float NDaysSinceLastMercenaries
		{
			get
			{
				// Fractional days: TimeActive passed through GetFastTimeMS, then divided by
				// FastMSPerDay; OnUpdate truncates this to int before comparing.
				return (float)((double)ZXLevelState.GetFastTimeMS(this.TimeActive) / ZXLevelState.FastMSPerDay);
			}
		}

		public int NHoursForNextMercenariesArrival
		{
			get
			{
				// Hours left, truncated toward zero: with an interval of 3 days and 1.5 days
				// elapsed, (3 - 1.5) * 24 = 36; at 2.9 days elapsed it gives 2.
				return (int)((this.GetDefaultParams().NDaysNewMercenariesInterval - this.NDaysSinceLastMercenaries) * 24f);
			}
		}

		public override List<Type> DefaultComponents
		{
			get
			{
				// Extends the base component list rather than replacing it.
				List<Type> defaultComponents = base.DefaultComponents;
				defaultComponents.Add(typeof(Components.CRotatingEngine));
				defaultComponents.Add(typeof(Components.CRallyPoint));
				return defaultComponents;
			}
		}

		public override ZXCommand DefaultCommandWithRightClick
		{
			get
			{
				// No right-click command in the designer; in game a right-click maps to the first
				// SetRallyPoint command found.
				if (DXGame.IsInDesigner)
				{
					return null;
				}

				return ZXCommand.FindFirstCommand<SetRallyPoint>();
			}
		}

		public List<DXEntityTemplate> GetMercenaryTemplates()
		{
			// Returns the live list, not a copy, so callers see the in-place refill done by
			// OnUpdate.
			return this._mercenariesAvailable;
		}

		public void SetMercenaryTemplates(List<DXEntityTemplate> list)
		{
			// Keeps the caller's list by reference; the next batch in OnUpdate will clear and
			// refill that same list.
			this._mercenariesAvailable = list;
		}

		public List<ulong> IDMercenariesAvailable
		{
			get
			{
				// Round-trips the offer through template IDs: the getter projects each template's
				// ID in order, and the setter resolves each ID through DXProject.Current and
				// installs a new list.
				return this.GetMercenaryTemplates().Select<DXEntityTemplate, ulong>(a => a.ID).ToList<ulong>();
			}
			set
			{
				this.SetMercenaryTemplates(value.Select<ulong, DXEntityTemplate>(a => DXProject.Current.EntityTemplateFromID(a)).ToList<DXEntityTemplate>());
			}
		}

		protected override void OnSceneAdded()
		{
			base.OnSceneAdded();
			// Runs the enable logic on scene entry, so an inn that is already enabled gets the
			// same one-time priming; one whose GameTimeBuilt is already nonzero keeps its
			// TimeActive.
			this.OnEnabledChanged(this.Enabled);
		}

		public override void OnEnabledChanged(bool enabled)
		{
			base.OnEnabledChanged(enabled);
			// Only the first enable with GameTimeBuilt still 0 acts; if GameTimeInt is itself 0 at
			// that moment, the guard does not latch and a later enable primes again.
			if (!enabled || this.GameTimeBuilt != 0)
			{
				return;
			}

			this.GameTimeBuilt = DXGame.Current.GameTimeInt;

			// Starts the countdown at the FastTime conversion of (interval - 1) days of
			// FastMSPerDay instead of zero; if GetFastTimeMS undoes FastTime, the first batch
			// comes about one day after enabling rather than a full interval.
			this.TimeActive = (int)ZXLevelState.FastTime((this.GetDefaultParams().NDaysNewMercenariesInterval - 1) * ZXLevelState.FastMSPerDay);
		}

		private static List<List<DXEntityTemplate>> GetListMercenaries()
		{
			// Built once and cached; reordering or inserting entries shifts which batch each
			// prestige level yields.
			if (TheInn.TransitionsMercenaries == null)
			{
				TheInn.TransitionsMercenaries = new List<List<DXEntityTemplate>>()
		{
		  new List<DXEntityTemplate>()
		  {
			// Entry 0 is a single 18005 template; 18010 and 18011 appear only in later entries,
			// and the last four entries hold six templates each.
			TemplateCatalog.TemplateGroup18.GetTemplate18005()
		  },
		  new List<DXEntityTemplate>()
		  {
			TemplateCatalog.TemplateGroup18.GetTemplate18009()
		  },
		  new List<DXEntityTemplate>()
		  {
			TemplateCatalog.TemplateGroup18.GetTemplate18005(),
			TemplateCatalog.TemplateGroup18.GetTemplate18005()
		  },
		  new List<DXEntityTemplate>()
		  {
			TemplateCatalog.TemplateGroup18.GetTemplate18009(),
			TemplateCatalog.TemplateGroup18.GetTemplate18005()
		  },
		  new List<DXEntityTemplate>()
		  {
			TemplateCatalog.TemplateGroup18.GetTemplate18005(),
			TemplateCatalog.TemplateGroup18.GetTemplate18005(),
			TemplateCatalog.TemplateGroup18.GetTemplate18005()
		  },
		  new List<DXEntityTemplate>()
		  {
			TemplateCatalog.TemplateGroup18.GetTemplate18008(),
			TemplateCatalog.TemplateGroup18.GetTemplate18005()
		  },
		  new List<DXEntityTemplate>()
		  {
			TemplateCatalog.TemplateGroup18.GetTemplate18005(),
			TemplateCatalog.TemplateGroup18.GetTemplate18009(),
			TemplateCatalog.TemplateGroup18.GetTemplate18009()
		  },
		  new List<DXEntityTemplate>()
		  {
			TemplateCatalog.TemplateGroup18.GetTemplate18005(),
			TemplateCatalog.TemplateGroup18.GetTemplate18008(),
			TemplateCatalog.TemplateGroup18.GetTemplate18009()
		  },
		  new List<DXEntityTemplate>()
		  {
			TemplateCatalog.TemplateGroup18.GetTemplate18005(),
			TemplateCatalog.TemplateGroup18.GetTemplate18008(),
			TemplateCatalog.TemplateGroup18.GetTemplate18005(),
			TemplateCatalog.TemplateGroup18.GetTemplate18005(),
			TemplateCatalog.TemplateGroup18.GetTemplate18005(),
			TemplateCatalog.TemplateGroup18.GetTemplate18005()
		  },
		  new List<DXEntityTemplate>()
		  {
			TemplateCatalog.TemplateGroup18.GetTemplate18008(),
			TemplateCatalog.TemplateGroup18.GetTemplate18005(),
			TemplateCatalog.TemplateGroup18.GetTemplate18005()
		  },
		  new List<DXEntityTemplate>()
		  {
			TemplateCatalog.TemplateGroup18.GetTemplate18009(),
			TemplateCatalog.TemplateGroup18.GetTemplate18009(),
			TemplateCatalog.TemplateGroup18.GetTemplate18009()
		  },
		  new List<DXEntityTemplate>()
		  {
			TemplateCatalog.TemplateGroup18.GetTemplate18008(),
			TemplateCatalog.TemplateGroup18.GetTemplate18009(),
			TemplateCatalog.TemplateGroup18.GetTemplate18005()
		  },
		  new List<DXEntityTemplate>()
		  {
			TemplateCatalog.TemplateGroup18.GetTemplate18008(),
			TemplateCatalog.TemplateGroup18.GetTemplate18009(),
			TemplateCatalog.TemplateGroup18.GetTemplate18009()
		  },
		  new List<DXEntityTemplate>()
		  {
			TemplateCatalog.TemplateGroup18.GetTemplate18009(),
			TemplateCatalog.TemplateGroup18.GetTemplate18009(),
			TemplateCatalog.TemplateGroup18.GetTemplate18009(),
			TemplateCatalog.TemplateGroup18.GetTemplate18009()
		  },
		  new List<DXEntityTemplate>()
		  {
			TemplateCatalog.TemplateGroup18.GetTemplate18008(),
			TemplateCatalog.TemplateGroup18.GetTemplate18009(),
			TemplateCatalog.TemplateGroup18.GetTemplate18005(),
			TemplateCatalog.TemplateGroup18.GetTemplate18009(),
			TemplateCatalog.TemplateGroup18.GetTemplate18005()
		  },
		  new List<DXEntityTemplate>()
		  {
			TemplateCatalog.TemplateGroup18.GetTemplate18003(),
			TemplateCatalog.TemplateGroup18.GetTemplate18005()
		  },
		  new List<DXEntityTemplate>()
		  {
			TemplateCatalog.TemplateGroup18.GetTemplate18003(),
			TemplateCatalog.TemplateGroup18.GetTemplate18009()
		  },
		  new List<DXEntityTemplate>()
		  {
			TemplateCatalog.TemplateGroup18.GetTemplate18008(),
			TemplateCatalog.TemplateGroup18.GetTemplate18009(),
			TemplateCatalog.TemplateGroup18.GetTemplate18008(),
			TemplateCatalog.TemplateGroup18.GetTemplate18008()
		  },
		  new List<DXEntityTemplate>()
		  {
			TemplateCatalog.TemplateGroup18.GetTemplate18003(),
			TemplateCatalog.TemplateGroup18.GetTemplate18009(),
			TemplateCatalog.TemplateGroup18.GetTemplate18009(),
			TemplateCatalog.TemplateGroup18.GetTemplate18005()
		  },
		  new List<DXEntityTemplate>()
		  {
			TemplateCatalog.TemplateGroup18.GetTemplate18009(),
			TemplateCatalog.TemplateGroup18.GetTemplate18009(),
			TemplateCatalog.TemplateGroup18.GetTemplate18005(),
			TemplateCatalog.TemplateGroup18.GetTemplate18005()
		  },
		  new List<DXEntityTemplate>()
		  {
			TemplateCatalog.TemplateGroup18.GetTemplate18009(),
			TemplateCatalog.TemplateGroup18.GetTemplate18003(),
			TemplateCatalog.TemplateGroup18.GetTemplate18008(),
			TemplateCatalog.TemplateGroup18.GetTemplate18005()
		  },
		  new List<DXEntityTemplate>()
		  {
			TemplateCatalog.TemplateGroup18.GetTemplate18009(),
			TemplateCatalog.TemplateGroup18.GetTemplate18010(),
			TemplateCatalog.TemplateGroup18.GetTemplate18005()
		  },
		  new List<DXEntityTemplate>()
		  {
			TemplateCatalog.TemplateGroup18.GetTemplate18009(),
			TemplateCatalog.TemplateGroup18.GetTemplate18009(),
			TemplateCatalog.TemplateGroup18.GetTemplate18009(),
			TemplateCatalog.TemplateGroup18.GetTemplate18009(),
			TemplateCatalog.TemplateGroup18.GetTemplate18005()
		  },
		  new List<DXEntityTemplate>()
		  {
			TemplateCatalog.TemplateGroup18.GetTemplate18009(),
			TemplateCatalog.TemplateGroup18.GetTemplate18010(),
			TemplateCatalog.TemplateGroup18.GetTemplate18009()
		  },
		  new List<DXEntityTemplate>()
		  {
			TemplateCatalog.TemplateGroup18.GetTemplate18009(),
			TemplateCatalog.TemplateGroup18.GetTemplate18010(),
			TemplateCatalog.TemplateGroup18.GetTemplate18009(),
			TemplateCatalog.TemplateGroup18.GetTemplate18005()
		  },
		  new List<DXEntityTemplate>()
		  {
			TemplateCatalog.TemplateGroup18.GetTemplate18009(),
			TemplateCatalog.TemplateGroup18.GetTemplate18008(),
			TemplateCatalog.TemplateGroup18.GetTemplate18008(),
			TemplateCatalog.TemplateGroup18.GetTemplate18009(),
			TemplateCatalog.TemplateGroup18.GetTemplate18009()
		  },
		  new List<DXEntityTemplate>()
		  {
			TemplateCatalog.TemplateGroup18.GetTemplate18009(),
			TemplateCatalog.TemplateGroup18.GetTemplate18010(),
			TemplateCatalog.TemplateGroup18.GetTemplate18008(),
			TemplateCatalog.TemplateGroup18.GetTemplate18005()
		  },
		  new List<DXEntityTemplate>()
		  {
			TemplateCatalog.TemplateGroup18.GetTemplate18009(),
			TemplateCatalog.TemplateGroup18.GetTemplate18010(),
			TemplateCatalog.TemplateGroup18.GetTemplate18008(),
			TemplateCatalog.TemplateGroup18.GetTemplate18009()
		  },
		  new List<DXEntityTemplate>()
		  {
			TemplateCatalog.TemplateGroup18.GetTemplate18009(),
			TemplateCatalog.TemplateGroup18.GetTemplate18003(),
			TemplateCatalog.TemplateGroup18.GetTemplate18003()
		  },
		  new List<DXEntityTemplate>()
		  {
			TemplateCatalog.TemplateGroup18.GetTemplate18009(),
			TemplateCatalog.TemplateGroup18.GetTemplate18011(),
			TemplateCatalog.TemplateGroup18.GetTemplate18005()
		  },
		  new List<DXEntityTemplate>()
		  {
			TemplateCatalog.TemplateGroup18.GetTemplate18009(),
			TemplateCatalog.TemplateGroup18.GetTemplate18011(),
			TemplateCatalog.TemplateGroup18.GetTemplate18009()
		  },
		  new List<DXEntityTemplate>()
		  {
			TemplateCatalog.TemplateGroup18.GetTemplate18009(),
			TemplateCatalog.TemplateGroup18.GetTemplate18010(),
			TemplateCatalog.TemplateGroup18.GetTemplate18003()
		  },
		  new List<DXEntityTemplate>()
		  {
			TemplateCatalog.TemplateGroup18.GetTemplate18009(),
			TemplateCatalog.TemplateGroup18.GetTemplate18009(),
			TemplateCatalog.TemplateGroup18.GetTemplate18011(),
			TemplateCatalog.TemplateGroup18.GetTemplate18009(),
			TemplateCatalog.TemplateGroup18.GetTemplate18005()
		  },
		  new List<DXEntityTemplate>()
		  {
			TemplateCatalog.TemplateGroup18.GetTemplate18009(),
			TemplateCatalog.TemplateGroup18.GetTemplate18009(),
			TemplateCatalog.TemplateGroup18.GetTemplate18010(),
			TemplateCatalog.TemplateGroup18.GetTemplate18010()
		  },
		  new List<DXEntityTemplate>()
		  {
			TemplateCatalog.TemplateGroup18.GetTemplate18008(),
			TemplateCatalog.TemplateGroup18.GetTemplate18009(),
			TemplateCatalog.TemplateGroup18.GetTemplate18011(),
			TemplateCatalog.TemplateGroup18.GetTemplate18009(),
			TemplateCatalog.TemplateGroup18.GetTemplate18009()
		  },
		  new List<DXEntityTemplate>()
		  {
			TemplateCatalog.TemplateGroup18.GetTemplate18009(),
			TemplateCatalog.TemplateGroup18.GetTemplate18009(),
			TemplateCatalog.TemplateGroup18.GetTemplate18011(),
			TemplateCatalog.TemplateGroup18.GetTemplate18008(),
			TemplateCatalog.TemplateGroup18.GetTemplate18009()
		  },
		  new List<DXEntityTemplate>()
		  {
			TemplateCatalog.TemplateGroup18.GetTemplate18009(),
			TemplateCatalog.TemplateGroup18.GetTemplate18009(),
			TemplateCatalog.TemplateGroup18.GetTemplate18009(),
			TemplateCatalog.TemplateGroup18.GetTemplate18011(),
			TemplateCatalog.TemplateGroup18.GetTemplate18008(),
			TemplateCatalog.TemplateGroup18.GetTemplate18008()
		  },
		  new List<DXEntityTemplate>()
		  {
			TemplateCatalog.TemplateGroup18.GetTemplate18009(),
			TemplateCatalog.TemplateGroup18.GetTemplate18009(),
			TemplateCatalog.TemplateGroup18.GetTemplate18008(),
			TemplateCatalog.TemplateGroup18.GetTemplate18009(),
			TemplateCatalog.TemplateGroup18.GetTemplate18011(),
			TemplateCatalog.TemplateGroup18.GetTemplate18003()
		  },
		  new List<DXEntityTemplate>()
		  {
			TemplateCatalog.TemplateGroup18.GetTemplate18009(),
			TemplateCatalog.TemplateGroup18.GetTemplate18008(),
			TemplateCatalog.TemplateGroup18.GetTemplate18009(),
			TemplateCatalog.TemplateGroup18.GetTemplate18009(),
			TemplateCatalog.TemplateGroup18.GetTemplate18011(),
			TemplateCatalog.TemplateGroup18.GetTemplate18010()
		  },
		  new List<DXEntityTemplate>()
		  {
			TemplateCatalog.TemplateGroup18.GetTemplate18008(),
			TemplateCatalog.TemplateGroup18.GetTemplate18008(),
			TemplateCatalog.TemplateGroup18.GetTemplate18008(),
			TemplateCatalog.TemplateGroup18.GetTemplate18009(),
			TemplateCatalog.TemplateGroup18.GetTemplate18011(),
			TemplateCatalog.TemplateGroup18.GetTemplate18011()
		  }
		};
			}
			return TheInn.TransitionsMercenaries;
		}

		public int PrestigeValue100
		{
			get
			{
				// Sums the Colonists parameter of every enabled Dwelling whose cell area lies
				// wholly inside this inn's enhancer area.
				Rectangle area = this.EnhancerCellArea;
				int maxPop = DXGame.Current.EntitiesOfType<Dwelling>().Where<Dwelling>(a => a.Enabled && area.Contains(a.CellArea)).SumFast<Dwelling>(a => a.GetDefaultParams().Colonists);
				// Scaled as 100 * colonists * FactorPrestige / 2200, rounded, then clamped: 1100
				// colonists with FactorPrestige 1 gives 50; 4400 gives 200, which the clamp cuts
				// to 100.
				int prestige = (int)Math.Round(100f * (float)maxPop * this.GetDefaultParams().FactorPrestige / 2200f);
				return DXMath.Limit(0, prestige, 100);
			}
		}

		protected override void OnUpdate()
		{
			base.OnUpdate();

			// A disabled inn neither advances its timer nor receives batches.
			if (!this.Enabled)
			{
				return;
			}

			// Advances by a fixed 33 per update, whatever the actual frame time.
			this.TimeActive += 33;

			// The day count is truncated first, so the batch arrives on the first update where
			// whole elapsed days reach the interval.
			if ((int)this.NDaysSinceLastMercenaries >= this.GetDefaultParams().NDaysNewMercenariesInterval)
			{
				// Reset before anything else so the next countdown starts from this update.
				this.TimeActive = 0;
				int prestige = this.PrestigeValue100;
				// Maps prestige linearly onto the table: with 40 entries and prestige 50, 40 * 50
				// / 100 = 20; prestige 100 gives 40, clamped to the last index 39.
				int lenIndex = TheInn.GetListMercenaries().Count * prestige / 100;
				lenIndex = DXMath.Limit(0, lenIndex, TheInn.GetListMercenaries().Count - 1);
				// Jitter range widens by one per ten index steps, and its upper end is capped by
				// the entries left: at index 20 the call is Next(-4, 4); at index 39 it is
				// Next(-5, 1).
				int jitter = ZXGameState.GetCurrent().Random.Next(-(2 + lenIndex / 10), Math.Min(TheInn.GetListMercenaries().Count - lenIndex, 2 + lenIndex / 10));
				// Clamped again, so low prestige with a negative jitter lands on entry 0.
				lenIndex = DXMath.Limit(0, lenIndex + jitter, TheInn.GetListMercenaries().Count - 1);
				// Refills the existing list instance, so anyone holding GetMercenaryTemplates sees
				// the new batch.
				this.GetMercenaryTemplates().Clear();
				// Orders the batch by each template entity's Power, ascending; equal powers keep
				// their table order.
				this.GetMercenaryTemplates().AddRange(TheInn.GetListMercenaries()[lenIndex].OrderBy<DXEntityTemplate, int>(a => (a.Entity as Unit).GetDefaultParams().Power));

				// Announces the arrival with a random interface sound and a notification on this
				// building.
				SoundManager.Instance.PlayRandomSoundFromList(ZXSoundCategory.Interface, SoundManager.GetSoundFiles(ZXSoundCategory.Interface, StringTable.Lookup(-474374047)));
				SelectionController.GetInstance().ShowEntityNotification(this, ZXEntity.Translate(StringTable.Lookup(-474374118)), Color.YellowGreen, this.GetPreviewImage());
			}
		}

		public override List<ZXCommand> GetExtraCommands()
		{
			// Builds a new list on every call, with one ContractMercenary command for each
			// argument from 1 through 12.
			return new List<ZXCommand>()
			{
				new ContractMercenary(1),
				new ContractMercenary(2),
				new ContractMercenary(3),
				new ContractMercenary(4),
				new ContractMercenary(5),
				new ContractMercenary(6),
				new ContractMercenary(7),
				new ContractMercenary(8),
				new ContractMercenary(9),
				new ContractMercenary(10),
				new ContractMercenary(11),
				new ContractMercenary(12)
			};
		}
	}
}
