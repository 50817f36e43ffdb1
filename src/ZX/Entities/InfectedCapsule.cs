/*
 * A neutral, breakable capsule holding one infected unit whose kind is chosen by InfectedType.
 * Three things call Release: proximity while the cell is revealed, any damage message, and a state
 * reset. Release marks the capsule broken and plays the break effects. If the capsule is still
 * alive, it spawns the unit beside it. Life, targeting and the grow effect are then finished in
 * FinishRelease, queued with InvokeOnStartFrame. Broken drives which scene parts show, and
 * RefreshParts reapplies it on scene add, on each parallel update and around Release.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using DXVision;
using ZX;
using ZX.Entities;
using ZX.Commands;
using ZX.Behaviours;
using ZX.GameSystems;
using ZX.Components;


namespace ZX.Entities
{
    internal sealed class InfectedCapsule : ZXEntity
    {

        private Boolean broken;

        private InfectedCapsule.TypeOfInfected infectedType;

        public InfectedCapsule(): base()
        {
        }


        public override List<Type> DefaultComponents { get => new List<Type> { typeof(CSalvable) }; }

        public override UInt32 BodyCategoryMask => 536870913u;

        public override UInt32 BodyCollisionMask => 1u;

        /// <summary>
        /// The cursor only reacts when a Human is selected: Target for an intact capsule, Invalid
        /// once it is broken.
        /// </summary>
        public override ZXTypeOfCursor CursorType { get { if (!(CSelectable.GetFirstSelectedEntity() is Human)) { return ZXTypeOfCursor.Normal; } if (!Broken) { return ZXTypeOfCursor.Target; } return ZXTypeOfCursor.Invalid; } }

        public override ZXCommand DefaultCommandWithRightClick => ZXCommand.FindFirstCommand<Attack>();

        public override Nullable<Color> MinimapColor => default(Nullable<Color>);

        public Boolean Broken { get => broken; set => broken = value; }

        public InfectedCapsule.TypeOfInfected InfectedType { get => infectedType; set => infectedType = value; }

        protected override void OnSceneAdded()
        {
            base.OnSceneAdded();
            RefreshParts();
            // Forced to neutral on every scene add, after the base setup has run.
            Team = ZXTeamType.None;
            Relation = ZXRelationshipType.Neutral;
        }

        protected override void OnUpdateSceneObjectParallel()
        {
            base.OnUpdateSceneObjectParallel();
            // The capsule sprite follows InfectedType on every parallel update, so changing the
            // type after placement still updates the image.
            if (InfectedType == TypeOfInfected.Venom)
            {
                ImageCatalog.ImageLookup.GalleryImage23().SetImageFor(SceneObject["Capsule"]);
            }
            if (InfectedType == TypeOfInfected.Harpy)
            {
                ImageCatalog.ImageLookup.GalleryImage24().SetImageFor(SceneObject["Capsule"]);
            }
            if (InfectedType == TypeOfInfected.InfectedMedium)
            {
                ImageCatalog.ImageLookup.GalleryImage22().SetImageFor(SceneObject["Capsule"]);
            }
            RefreshParts();
        }

        protected override void OnUpdate()
        {
            base.OnUpdate();
            // The capsule only breaks on its own on frames where IsIAFrameModule(260) holds. Its
            // cell must also be revealed, and an entity matching the mask must be within radius 4.
            if (!Broken && IsIAFrameModule(260) && FogOfWarSystem.Current.IsRevealed(Cell) && DXWorldGrid.AnyEntityInCircle(Position, 4f, 1048576u))
            {
                Release();
            }
        }

        private void RefreshParts()
        {
            // Only Clip_Broken shows when broken; the other five parts show only while the capsule
            // is intact.
            SceneObject["Clip_GameObject"].Visible = !Broken;
            SceneObject["Clip_Broken"].Visible = Broken;
            SceneObject["Shadow"].Visible = !Broken;
            SceneObject["Capsule"].Visible = !Broken;
            SceneObject["System"].Visible = !Broken;
            SceneObject["Effect"].Visible = !Broken;
        }

        private DXEntityTemplate GetInfectedTemplate()
        {
            // Venom and any unlisted type use this default template; Harpy and InfectedMedium
            // replace it below.
            DXEntityTemplate template = TemplateCatalog.TemplateGroup16.GetTemplate16008();
            if (InfectedType == TypeOfInfected.Harpy)
            {
                template = TemplateCatalog.TemplateGroup16.GetTemplate16003();
            }
            if (InfectedType == TypeOfInfected.InfectedMedium)
            {
                template = TemplateCatalog.TemplateGroup16.GetTemplate16005();
            }
            return template;
        }

        public void Release()
        {
            DXEntity effect = null;
            Unit releasedUnit = null;

            // FinishRelease is only queued on the full release path, the only path that assigns
            // effect and releasedUnit. It sets the released unit's life from the capsule's life as
            // read at that later frame. If the capsule is now dead, the unit gets the difficulty
            // factor times 0.5. If the capsule is damaged, the unit gets the full factor. If the
            // capsule is untouched, the unit keeps its own life. With a factor of 0.8, that gives
            // 0.4 or 0.8. Any Human targeting the capsule is then retargeted to the unit, and the
            // unit's activity cell becomes its forced cell.
            void FinishRelease() { effect.AddToScene(); effect.AddComponent<CSalvable>();  effect.SceneObject.Animation.NewClip().NewTransition(2400, -2f).RangeScalingXY = new DXRange<Nullable<Single>>(0.2f, 1f); float lifeFactor = ZXCampaignDifficulty.GetCurrentDifficulty().FactorLifeOfInfectedInCapsules; if (GetLife()?.IsAlive == false) { releasedUnit.GetLife().SetLifeFraction(lifeFactor * 0.5f); } else if (GetLife()?.GetLifeFraction() < 1f) { releasedUnit.GetLife().SetLifeFraction(lifeFactor); } FogOfWarSystem.Current.RevealArea(releasedUnit.Cell, 1, false); Human attacker = DXGame.Current.EntitiesOfType<Human>().FirstOrDefault(TargetsCapsule); if (attacker != null) { attacker.GetCommandable().Target = new ZXCommandTarget(releasedUnit); attacker.GetBehaviour().Behaviour.Data.TargetEntity = releasedUnit; } releasedUnit.GetBehaviour().Behaviour.Data.CellActivity = releasedUnit.ForcedActivityCell; }

            // A null behaviour, Behaviour or Data makes the comparison with this false.
            Boolean TargetsCapsule(Human human) => human.GetBehaviour()?.Behaviour?.Data?.TargetEntity.Entity == this;
            // Refreshed before the broken check, so an already broken capsule still shows the
            // right parts.
            RefreshParts();
            if (Broken)
            {
                return;
            }
            Broken = true;
            RefreshParts();
            EntityEffects.SpawnExplosionOnEntity(ZXExplosionType.ExplosionInfectedCapsule, this, true);
            SoundManager.Instance.PlayEntitySound(ZXSoundCategory.Effects, this, "Capsule_Break");
            // A destroyed capsule breaks without releasing anything.
            if (!GetLife().IsAlive)
            {
                return;
            }

            // The spawn starts slightly off the capsule's centre and is moved again below, once
            // the free neighbouring cells are checked.
            releasedUnit = GetInfectedTemplate().CreateInstance(Cell, null) as Unit;
            SoundManager.Instance.PlayEntitySoundList(ZXSoundCategory.Effects, releasedUnit, releasedUnit.GetDefaultParams().SoundsOnSelected, false);
            releasedUnit.Position = Position.Add(0.4f, 0.4f);
            releasedUnit.InvokeAddToScene();
            // The unit heads toward the nearest entity matching the mask found with search value
            // 12; this is null when none is found.
            releasedUnit.ForcedActivityCell = DXWorldGrid.GetNearestEntityAtCell(Cell, 12, 1048576u, null)?.Cell;
            effect = TemplateCatalog.TemplateGroup06.GetTemplate06035().CreateInstance();
            effect.Size = new SizeF(4f, 4f);
            effect.Position = Position;
            Single offset = 0.8f;
            // Neighbours are tried in the order (1,1), (0,1), (1,0), (-1,-1), (0,-1), (-1,0). The
            // first available one moves the unit 0.8 toward it; for example, a free (1,1)
            // neighbour puts it at Position plus (0.8, 0.8). If none is free, the unit stays on
            // the capsule's position.
            if (DXWorldGrid.IsCellAvailable(Cell.Add(1, 1)))
            {
                releasedUnit.Position = Position.Add(offset, offset);
            }
            else if (DXWorldGrid.IsCellAvailable(Cell.Add(0, 1)))
            {
                releasedUnit.Position = Position.Add(0f, offset);
            }
            else if (DXWorldGrid.IsCellAvailable(Cell.Add(1, 0)))
            {
                releasedUnit.Position = Position.Add(offset, 0f);
            }
            else if (DXWorldGrid.IsCellAvailable(Cell.Add(-1, -1)))
            {
                releasedUnit.Position = Position.Add(-offset, -offset);
            }
            else if (DXWorldGrid.IsCellAvailable(Cell.Add(0, -1)))
            {
                releasedUnit.Position = Position.Add(0f, -offset);
            }
            else if (DXWorldGrid.IsCellAvailable(Cell.Add(-1, 0)))
            {
                releasedUnit.Position = Position.Add(-offset, 0f);
            }
            else
            {
                releasedUnit.Position = Position;
            }
            // The remaining setup runs at a frame start, not inline, so it sees the capsule's life
            // at that time.
            DXGame.Current.InvokeOnStartFrame(FinishRelease);
        }

        public override void OnStateReset()
        {
            base.OnStateReset();
            // Capping life at 0.99 means a capsule that is still alive reads as damaged in
            // FinishRelease, so the released unit gets the difficulty life factor.
            GetLife().SetLifeFraction(Math.Min(GetLife().GetLifeFraction(), 0.99f));
            Release();
        }

        protected override void OnMessage(DXMessage message)
        {
            base.OnMessage(message);
            // Any damage, however small, breaks the capsule; later calls return early because
            // Broken is already set.
            if (message is MsgEntityDamaged)
            {
                Release();
            }
        }

        /// <summary>
        /// Selects both the capsule image and the released unit's template.
        /// </summary>
        public enum TypeOfInfected : int
        {
            Venom,
            Harpy,
            InfectedMedium,
        }
    }
}
