/*
 * Heals every living, damaged human army unit at once by spending one medikit from the current
 * mission's stock. CanStart gates the command on the caller being a Hero and the mission holding
 * at least one medikit, and CanExecute scans the units for any that are alive and damaged.
 * OnExecute repeats that scan, heals each match and deducts a kit only if something was healed.
 * The button's count comes from the mission's medikit total.
 */
using DXVision;
using ZX.Entities;

namespace ZX.Commands
{
    /// <summary>
    /// Uses a medikit to heal all damaged human units
    /// </summary>
    sealed class UseItem_MediKit : ZXCommand
    {
        public UseItem_MediKit()
        {

        }

        public override int PanelPosition
        {
            get { return 4; }
        }

        public override bool UseCustomCountValue
        {
            get
            {
                return true;
            }
        }

        public override bool CanStart(ZXEntity entity)
        {
            // If there is no current mission state, the null-propagated count compares as false,
            // so the command cannot start.
            return entity is Hero && ZXMissionState.GetCurrentMissionState()?.NMediKits > 0;
        }
        public override int GetCustomCountValue(ZXEntity entity)
        {
            return ZXMissionState.GetCurrentMissionState().NMediKits;
        }


        protected override void OnExecute(ZXEntity entity, ZXCommandTarget missionEventArgs)
        {
            base.OnExecute(entity, missionEventArgs);

            // Records whether any unit was healed, so a use that heals nothing keeps the medikit.
            bool found = false;
            foreach (HumanArmyUnit unit in DXGame.Current.EntitiesOfType<HumanArmyUnit>())
            {
                // Comparing with true makes a unit with no life component count as not alive, so
                // it is skipped.
                if (unit.GetLife()?.IsAlive == true)
                {
                    if (unit.GetLife()?.IsDamaged == true)
                    {
                        unit.GetLife().AddHealing(10000);
                        found = true;
                    }
                }
            }
            if (found)
            {
                SelectionController.GetInstance().ShowNotification(Translate("ACTION_USE_MEDIKIT_ALL"), System.Drawing.Color.Lime, ImageCatalog.ImageCatalogPartA.SecondaryGalleryImage12(), null);
                // The kit is deducted once per use, however many units were healed.
                ZXMissionState.GetCurrentMissionState().NMediKits--;
                // The voice line depends on the hero subtype, and other Hero types get no voice.
                if (entity is MaleHero)
                    SoundManager.Instance.PlaySoundFile(ZXSoundCategory.UnitVoices, "VOICE_POSITIVE_COMPLETED_ACTION", false);
                else
                if (entity is FemaleHero)
                    SoundManager.Instance.PlaySoundFile(ZXSoundCategory.UnitVoices, "VOICE_POSITIVE_COMPLETED_ACTION_HB", false);
            }
            else
            {
                SoundManager.Instance.PlayInterfaceClick();
                SelectionController.GetInstance().ShowMessage(Translate("ACTION_USE_MEDIKIT_ALL_FAILED"), System.Drawing.Color.Orange, 2000);
            }

        }

        public override DXProjectImage GetMinimapImage(ZXEntity entity)
        {
            return ImageCatalog.ImageCatalogPartA.GetGalleryImage8223014042443437563();
        }

        public override ZXKeyboardCommand KeyboardCommand
        {
            get
            {
                return ZXKeyboardCommand.CommandUseItem_MediKit;
            }
        }
        public override string GetTitle(ZXEntity entity)
        {
            return Translate("Medikit");
        }
        public override string GetDescription(ZXEntity entity)
        {
            return Translate("Restore the health of all humans (MEDIKIT)");
        }
        /// <summary>
        /// Uses the same alive-and-damaged test as OnExecute and returns at the first match, so it
        /// is false when there are no human units.
        /// </summary>
        public override bool CanExecute(ZXEntity entity)
        {
            foreach (HumanArmyUnit unit in DXGame.Current.EntitiesOfType<HumanArmyUnit>())
            {
                if (unit.GetLife()?.IsAlive == true)
                {
                    if (unit.GetLife()?.IsDamaged == true)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
    }
}
