/*
 * Housing building whose use depends on whether the level brings colonists by train. When it does,
 * OnInitInstance clears ColonistsAvailable, and that flag then forces the building disabled, gives
 * it its own disabled description and stops it supplying resources. The same level flag moves the
 * spawn point to a random spot on a random carriage of the first locomotive on the line, when one
 * exists.
 */
using DXVision;

using System.Drawing;
using System.Linq;

using ZX.GameSystems;

namespace ZX.Entities
{
	internal class Dwelling : Building
	{
		#region Inicial
		public Dwelling()
		{
		}
		#endregion

		#region Public Properties

		private bool colonistsAvailable = true;

		public bool ColonistsAvailable
		{
			get => colonistsAvailable;
			set => colonistsAvailable = value;
		}

		#endregion

		#region Public Original Methods

		protected override LightModeType GetLightMode() => LightModeType.SoftBlink;

		#endregion

		#region Public Methods

		protected override void OnInitInstance()
		{
			base.OnInitInstance();

			// Without a level extension the field keeps its initial true.
			if (ZXLevelExtension.GetCurrent() != null)
				ColonistsAvailable = !ZXLevelExtension.GetCurrent().ColonistsFromTrain;
		}

		public override void RefreshEnabledState()
		{
			// Returns before the base check, so the base rules cannot re-enable a dwelling without
			// colonists.
			if (!ColonistsAvailable)
			{
				Enabled = false;
				return;
			}

			base.RefreshEnabledState();
		}

		public override string DisabledDescription
		{
			get
			{
				if (!ColonistsAvailable)
					return StringTable.Lookup(-474372143);

				return base.DisabledDescription;
			}
		}

		public override bool CanSupplyResources
		{
			get
			{
				// Both the base rule and colonist availability must pass; either one failing
				// returns false.
				if (!base.CanSupplyResources)
					return false;

				if (!ColonistsAvailable)
					return false;

				return true;
			}
		}
		#endregion

		#region Original Private Methods

		protected override PointF GetSpawnPosition()
		{
			// When no locomotive is on the line, the base spawn position is used even if colonists
			// come by train.
			if (ZXLevelExtension.GetCurrent().ColonistsFromTrain && Locomotive.FindFirstOnLine() != null)
				return Locomotive.FindFirstOnLine().Carriages.Entities.RandomElement().Area.GetRandomPoint();

			return base.GetSpawnPosition();
		}

		#endregion

		public override void OnEnabledChanged(bool busy)
		{
			base.OnEnabledChanged(busy);
		}
	}
}
