/*
 * Pays out grenades, medical kits and bonus points when a unit interacts with the entity that
 * carries this component. OnCreateSceneObject makes the entity interactive only when it holds
 * supplies. OnMessage handles MsgEntityInteracted in order: it queues the unit's pick voice, moves
 * supplies into the current mission state, and then credits points once per item to the category
 * named by the template configuration. Items in pickable categories fade out and leave the level.
 * The static finders query all live items by HasBonus and BonusPicked.
 */
namespace ZX.Components
{
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Linq;
	using DXVision;
	using ZX.Entities;
	using System.Drawing;
	using ZX.GUI;

	/// <summary>
	/// Bonus item that gives points or supplies when it is picked up
	/// </summary>
	internal sealed class CBonusItem : ZXComponent
	{
		public CBonusItem() { }


		/// <summary>
		/// Each finder scans every CBonusItem component of the current game and builds a new list,
		/// so callers may change it freely.
		/// </summary>
		public static List<CBonusItem> FindItemsWithBonus() => DXGame.Current.ComponentsOfType<CBonusItem>().Where(a => a.HasBonus).ToList();
		public static List<CBonusItem> FindUnpickedBonusItems() => DXGame.Current.ComponentsOfType<CBonusItem>().Where(a => a.HasBonus && !a.BonusPicked).ToList();
		public static List<CBonusItem> FindPickedBonusItems() => DXGame.Current.ComponentsOfType<CBonusItem>().Where(a => a.HasBonus && a.BonusPicked).ToList();

		public override string Description => "";
		public override DXTypeOfComponentAvailability Availability => DXTypeOfComponentAvailability.Scene;
		public TTemplateConfiguration GetTemplateConfiguration() => TemplateConfiguration as TTemplateConfiguration;


		private ZXBonusPointType _BonusPointType;
		public ZXBonusPointType BonusPointType { get => _BonusPointType; set => _BonusPointType = value; }


		/// <summary>
		/// True only when both the point type and the template's category differ from None.
		/// </summary>
		public bool HasBonus => BonusPointType != ZXBonusPointType.None && GetTemplateConfiguration().CategoryType != ZXBonusItemCategoryType.None;

		private bool _BonusPicked = false;
		public bool BonusPicked { get => _BonusPicked; set => _BonusPicked = value; }

		private int _NPoints;
		public int NPoints { get => _NPoints; set => _NPoints = value; }
		private int _NGrenades;
		public int NGrenades { get => _NGrenades; set => _NGrenades = value; }
		private int _NMediKits;
		public int NMediKits { get => _NMediKits; set => _NMediKits = value; }


		/// <summary>
		/// Points are not counted here; only supplies decide whether the pick-up block runs and
		/// whether OnCreateSceneObject adds CInteractiveObject.
		/// </summary>
		public bool HasItems { get => NGrenades > 0 || NMediKits > 0; }


		protected override void OnEntityAttached()
		{
			Entity.EventOnUpdate += OnEntityUpdated;
		}

		public void OnEntityUpdated()
		{


		}


		protected override void OnMessage(DXMessage message)
		{
			base.OnMessage(message);

			if (message is MsgEntityInteracted)
			{
				// The voice starts 500 ms after the interaction and is chosen from the interacting
				// unit's SoundsOnPick list.
				DXHelper_Task.ExecuteWithDelay(500, () =>
				{
					SoundManager.Instance.PlayUniqueSoundFromList(ZXSoundCategory.UnitVoices, ZXUniqueSoundType.EntityVoice, (message as MsgEntityInteracted).Unit.GetDefaultParams().SoundsOnPick);
				});

				// Supplies are added to the mission totals and then zeroed, so a later interaction
				// adds nothing more; without a mission state they stay on the item.
				if (HasItems && ZXMissionState.GetCurrentMissionState() != null)
				{
					if (NGrenades > 0)
					{
						ZXMissionState.GetCurrentMissionState().NGrenades += NGrenades;
						SelectionController.GetInstance().ShowNotification(string.Format(Translate("Status_FoundGrenades"), NGrenades), Color.YellowGreen, ImageCatalog.ImageCatalogPartA.GetGalleryImage942751837545377515(), null);
					}
					if (NMediKits > 0)
					{
						ZXMissionState.GetCurrentMissionState().NMediKits += NMediKits;
						SelectionController.GetInstance().ShowNotification(string.Format(Translate("Status_FoundMedicalKits"), NMediKits), Color.YellowGreen, ImageCatalog.CatalogGroupThree.ImageGallery24(), null);
					}
					NGrenades = 0;
					NMediKits = 0;
					SoundManager.Instance.PlayEntitySound(ZXSoundCategory.Effects, Entity as ZXEntity, Strings2.ErrorMessages.hje());
				}

				// Items with no category or zero points stop being interactive right after the
				// supplies are handed out, and they never set BonusPicked.
				if (GetTemplateConfiguration().CategoryType == ZXBonusItemCategoryType.None || NPoints == 0)
				{
					Entity.RemoveComponent<CInteractiveObject>();
					return;
				}
				// Keeps the same points from being credited twice if another interaction message
				// arrives.
				if (BonusPicked) return;
				BonusPicked = true;
				var bonusCategory = ZXBonusItemCategory.GetCategories()[GetTemplateConfiguration().CategoryType];
				// Example: an Empire item with NPoints 3 adds 3 to its category's Empire points
				// taken.
				bonusCategory.AddPointsTaken(BonusPointType, NPoints);

				if (bonusCategory.IsPickable)
				{
					{	// grab effect
						var animation = DXPool.New<DXAnimation>();
						var clip = animation.NewClip();
						var transition = clip.NewTransition(500);
						transition.RangeOpacity = new DXRange<float?>(1f, 0f);
						transition.DeltaCenter = new PointF(0, -1);
						Entity.AddComponent(new DXComponentAnimation(animation, DXComponentAnimation.ActionOnFinishType.Remove));
						Entity.RemoveComponent<CShadow>();
						ZXLevelState.GetCurrent().RemoveEntity(Entity);
					}
				}
				ZXComponentMessage.ShowMessage(Entity, bonusCategory.GetPointsDescription(BonusPointType), 0.5f);
				Entity.RemoveComponent<CInteractiveObject>();
				SoundManager.Instance.PlayEntitySound(ZXSoundCategory.Effects, Entity as ZXEntity, Strings2.ErrorMessages.hje());
				// Shows the "all bonus items" notice once the mission's Empire points taken reach
				// the mission target; since it tests >=, later Empire picks past the target also
				// show it.
				if (NPoints > 0 && BonusPointType == ZXBonusPointType.Empire && ZXMissionState.GetCurrentMissionState().EmpirePointsTaken >= ZXMission.Current().BonusItemsPointsEmpire)
				{
					DXGame.Current.InvokeOnStartFrame(() =>
					{
						SelectionController.GetInstance().ShowNotification(Translate("MessageNewEmpirePoints_BonusItemsAll"), Color.Lime, ImageCatalog.ImageCatalogPartA.SecondaryGalleryImage11(), null);
						SoundManager.Instance.PlayCustomEventSound(ZXCustomEventSoundType.Positive);
					});
				}
				// Same test for Research points against the mission's research target, deferred to
				// the next frame start.
				if (NPoints > 0 && BonusPointType == ZXBonusPointType.Research && ZXMissionState.GetCurrentMissionState().ResearchPointsTaken >= ZXMission.Current().BonusItemsPointsResearch)
				{
					DXGame.Current.InvokeOnStartFrame(() =>
					{
						SelectionController.GetInstance().ShowNotification(Translate("MessageNewResearchPoints_BonusItemsAll"), Color.Lime, ImageCatalog.ImageCatalogPartA.SecondaryGalleryImage11(), null);
						SoundManager.Instance.PlayCustomEventSound(ZXCustomEventSoundType.Positive);
					});
				}
			}
		}
		protected override void OnCreateSceneObject(DXObjectState state)
		{
			base.OnCreateSceneObject(state);

			if (NGrenades > 0 || NMediKits > 0)
			{
				Entity.AddComponent<CInteractiveObject>();
			}
		}


		protected override void OnSceneAdded()
		{
			base.OnSceneAdded();
		}

		public sealed class TTemplateConfiguration : DXTemplateConfiguration
		{
			private ZXBonusItemCategoryType _CategoryType;

			public TTemplateConfiguration()
			{
			}

			public ZXBonusItemCategoryType CategoryType { get => _CategoryType; set => _CategoryType = value; }

			/// <summary>
			/// Hidden from property grids; looks up the category for CategoryType in the shared
			/// category table on each read.
			/// </summary>
			[Browsable(false)]
			public ZXBonusItemCategory Category => ZXBonusItemCategory.GetCategories()[CategoryType];
		}
	}
}
