/*
 * Creates one hidden, additively blended disk per entity to show its attack range, and keeps that
 * disk in step with the entity. The disk is built and sized the first time the entity enters the
 * scene, then added to the isometric grid's middle layer on every scene add and taken out on every
 * scene removal. After that, each parallel scene-object update moves the disk to the entity's
 * position and shows it only while the entity is selected.
 */
using DXVision;
using System.ComponentModel;
using System.Drawing;
using ZX.Entities;

namespace ZX.Components
{
    /// <summary>
    ///     Displays a isometric disk that represents the attack range on the responsible entity for this component. This component is used in some Structures, Units and Heroes.   
    /// </summary>
    internal sealed class CVisualAttackRange : ZXComponent
    {
        #region Constructor & Destructor

        public CVisualAttackRange() { }

        #endregion

        #region Properties

        public override string Description => "Displays a isometric disk that represents the attack range on the responsible entity for this component. This component is used in some Structures, Units and Heroes.";

        public override DXTypeOfComponentAvailability Availability => DXTypeOfComponentAvailability.Interpreted;

        #endregion

        #region Fields

        DXObject attackRangeDisk;

        #endregion

        #region Methods

        public static DXObject CreateAttackRangeObject()
        {
            // The Z value just below int.MaxValue draws the disk above most scene objects. It
            // starts invisible, and UpdateParallel reveals it only for a selected entity.
            var retObj = new DXObject(ImageCatalog.Effects.ThirdGroupGallery1())
            {
                Size = new SizeF(2, 2),
                Z = int.MaxValue - 100,
                Visible = false,

                BlendMode = DXObject.TBlendMode.Add,
                Contrast = .5f,
            };

            var clip = retObj.Animation.NewClip(true, false);
            // A single transition with DeltaAngle 90 over 20000 gives the disk a slow turn while
            // the clip plays.
            clip.NewTransition(20000).DeltaAngle = 90;

            retObj.HueRotation += 120;

            return retObj;
        }

        public static void PositionAttackRange(DXObject circularObject, ZXEntity owner)
        {
            // If either argument is null, the disk is left unchanged.
            if (circularObject is null || owner is null)
            {
                return;
            }

            // The 2x2 base size is scaled by the owner's current attack range, so the disk grows
            // with the range around the centre set next.
            circularObject.Size = new SizeF(2, 2).Scale(owner.CurrentAttackRange);
            circularObject.Center = owner.Position;
        }

        public TTemplateConfiguration GetAttackRangeConfiguration() => TemplateConfiguration as TTemplateConfiguration;

        protected override void OnSceneAdded()
        {
            base.OnSceneAdded();

            // The disk is created and sized only on the first scene add. Later adds reuse it, and
            // UpdateParallel moves it without resizing it.
            if (attackRangeDisk is null)
            {
                attackRangeDisk = CreateAttackRangeObject();
                PositionAttackRange(attackRangeDisk, Entity as ZXEntity);
            }

            // Adding on every scene add pairs with the removal in OnSceneRemoved, so the disk is
            // in the scene exactly while the entity is.
            DXIsometricGridObject.Current.IsometricMiddle.AddObject(attackRangeDisk);
        }

        protected override void OnSceneRemoved()
        {
            base.OnSceneRemoved();

            attackRangeDisk.RemoveFromScene();
        }

        protected override void OnEntityAttached()
        {
            Entity.EventOnUpdateSceneObjectParallel += UpdateParallel;
        }

        void UpdateParallel()
        {
            attackRangeDisk.Center = Entity.Position;
            // Visibility follows the entity's current selection state on each parallel update.
            attackRangeDisk.Visible = (Entity as ZXEntity).GetSelectable().Selected;
        }

        #endregion

        /// <summary>
        ///     Provides template settings for this component.
        /// </summary>
        public sealed class TTemplateConfiguration : DXTemplateConfiguration
        {
            #region Constructor & Destructor

            public TTemplateConfiguration() { }
            
            #endregion
        }
    }
}
