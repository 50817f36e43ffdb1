/*
 * An artifact pickable that a nearby unit collects on contact. Outside the designer, its display
 * name and description are filled from the string table when it enters the scene. Picking it runs
 * the base resource handling, then plays a positive event sound and queues a green notification.
 */
using DXVision;

namespace ZX.Entities
{
    internal sealed class MissionArtifact : PickableBonus
    {
        public MissionArtifact()
        {
        }

        public MissionArtifact(int quantity) : base(quantity)
        {
        }

        public override bool PickableOnContact => true;

        public override DXProjectImage InternalGetProjectImage()
        {
            return ImageCatalog.CatalogGroupThree.ImageGallery8();
        }

        public override string SoundOnPick => Strings2.ErrorMessages.PickablePick();

        public override string Description
        {
            get => GetDefaultParams().Description;
        }

        protected override void OnSceneAdded()
        {
            base.OnSceneAdded();
            if (!DXGame.IsInDesigner)
            {
                // Written into the default params so the Description getter above returns the
                // translated text; in the designer these stay as configured.
                GetDefaultParams().Name = Translate(StringTable.Lookup(-474372849));
                GetDefaultParams().Description = Translate(StringTable.Lookup(-474372827));
            }
        }

        public override void OnPicked()
        {
            base.OnPicked();
            SoundManager.Instance.PlayCustomEventSound(ZXCustomEventSoundType.Positive);
            // Queued to run at the start of a frame rather than inside PickUp, which calls
            // OnPicked while holding its lock.
            DXGame.Current.InvokeOnStartFrame(() =>
           {
               SelectionController.GetInstance().ShowNotification(Translate(StringTable.Lookup(-474372841)), System.Drawing.Color.Lime, ImageCatalog.ImageCatalogPartA.SecondaryGalleryImage11(), null);
           });
        }
    }
}
