/*
 * Spawns short-lived visual effects: entities built from templates (splatters, explosions, beams)
 * and pooled scene objects (damage stains, color flashes, puffs, debris particles). Most effects
 * are set up right away, but adding them to the scene is deferred through DXGame callbacks; small
 * nested state classes hold the object and whatever the callback needs. Two static fields are
 * shared by all calls: ExplosionCounter, which GetExplosionTemplate advances to alternate one
 * explosion type, and DebrisImages, a list filled on the first debris spawn and reused afterwards.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using DXVision;
using ZX;
using ZX.Components;
using ZX.Entities;

internal static class EntityEffects
{
    /// <summary>
    /// Incremented by GetExplosionTemplate for every type except None, including types with a fixed
    /// template; its parity picks the template for WoodAndStoneBig.
    /// </summary>
    public static int ExplosionCounter = 0;
    /// <summary>
    /// Stays null until the first SpawnDebrisParticles call builds it, then is reused by every
    /// later call.
    /// </summary>
    private static List<DXVision.DXProjectImage> DebrisImages = null;
    /// <summary>
    /// Square splatter size; ShowDamageEffects scales it by 1.5 for venom, giving 0.6 x 0.6.
    /// </summary>
    private static readonly SizeF DefaultSplatterSize = new SizeF(0.4f, 0.4f);

    /// <summary>
    /// Takes an entity from the pool and sets its template, position, height above ground (H) and
    /// size. It neither creates a scene object nor adds anything to the scene; callers do both.
    /// FollowGameSpeed is applied only when the template gives the entity a DXComponentAtlasClip.
    /// </summary>
    public static DXVision.DXEntity CreateEntity(
      DXVision.DXEntityTemplate Template,
      PointF Position,
      SizeF Size,
      float DistanceInY_InMeters = 0.0f,
      bool FollowGameSpeed = true)
    {
        DXVision.DXEntity dxEntity = DXVision.DXEntityPool.New(Template);
        dxEntity.Template = Template;
        dxEntity.Position = Position;
        dxEntity.H = DistanceInY_InMeters;
        dxEntity.Size = Size;
        DXVision.DXComponentAtlasClip component = dxEntity.GetComponent<DXVision.DXComponentAtlasClip>();
        if (component != null)
            component.FollowGameSpeed = FollowGameSpeed;
        return dxEntity;
    }

    /// <summary>
    /// Adds the entity to the scene at once rather than deferring it. A null template returns null,
    /// so explosion callers that pass None spawn nothing.
    /// </summary>
    public static DXVision.DXEntity SpawnEntityWithRandomAngle(
      DXVision.DXEntityTemplate Template,
      PointF Position,
      SizeF Size,
      float DistanceInY_InMeters = 0.0f,
      bool FollowGameSpeed = true,
      int Angle_ForRandom = 30)
    {
        if (Template == null)
            return null;
        DXVision.DXEntity dxEntity = EntityEffects.CreateEntity(Template, Position, Size, DistanceInY_InMeters, FollowGameSpeed);
        // The scene object has to exist before its Angle can be set on the next line.
        dxEntity.CreateSceneObject(null);
        // Tilt is drawn between -Angle_ForRandom and Angle_ForRandom, so the default of 30 gives a
        // tilt of about 30 degrees either way.
        dxEntity.SceneObject.Angle = DXVision.DXRandom.Global.Next(-Angle_ForRandom, Angle_ForRandom);
        dxEntity.InvokeAddToScene(null);
        return dxEntity;
    }

    /// <summary>
    /// e must be a ZXEntity, because its default Height sets the spawn height. The returned entity
    /// has a scene object but joins the scene only when the next frame starts.
    /// </summary>
    public static DXVision.DXEntity SpawnNearEntity(
      DXVision.DXEntityTemplate Template,
      DXVision.DXEntity e,
      SizeF Size,
      bool FollowGameSpeed = true)
    {
        EntityEffects.EntityPlacementState placement = new EntityEffects.EntityPlacementState();
        if (Template == null)
            return null;
        // Forces a square using the smaller side: a 0.4 x 0.6 size becomes 0.4 x 0.4.
        float Width = Math.Min(Size.Width, Size.Height);
        Size.Width = Width;
        Size.Height = Width;
        // Random point within 30% of e's width around its position; for an entity 2 wide the
        // radius is 0.6.
        placement.Position = DXVision.DXExtensions_Point.GetRandom(e.Position, e.Width * 0.3f, false, true);
        // Height above ground runs from 0 to 30% of e's default height; for a height of 2 that is
        // 0 to 0.6 m.
        float DistanceInY_InMeters = DXVision.DXRandom.Global.NextFloat() * (e as ZXEntity).GetDefaultParams().Height * 0.3f;
        placement.Entity = EntityEffects.CreateEntity(Template, placement.Position, Size, 0.0f, FollowGameSpeed);
        placement.Entity.H = DistanceInY_InMeters;
        placement.Entity.CreateSceneObject(null);
        // Effects on zombies are drawn slightly darker than on other entities.
        if (e is Zombie)
            placement.Entity.SceneObject.Brightness = 0.8f;
        else
            placement.Entity.SceneObject.Brightness = 1f;
        // PlaceEntity applies the stored position again and adds the entity when the frame starts.
        DXVision.DXGame.Current.InvokeOnStartFrame(new Action(placement.PlaceEntity));
        return placement.Entity;
    }

    /// <summary>
    /// Nothing spawns when e is off screen. The template comes from a one-element array, so the
    /// same template is chosen on every call.
    /// </summary>
    public static void SpawnRandomSplatter(DXVision.DXEntity e, ZXDamageType DamageType)
    {
        if (!e.SceneObject.IsPixelAreaVisible)
            return;
        DXVision.DXEntityTemplate dxEntityTemplate = DXVision.DXRandom.Global.ChooseValue<DXVision.DXEntityTemplate>(new DXVision.DXEntityTemplate[1]
        {
      TemplateCatalog.TemplateGroup06.GetTemplate06004()
        });
        EntityEffects.SpawnNearEntity(dxEntityTemplate, e, EntityEffects.DefaultSplatterSize);
    }

    /// <summary>
    /// Returns early for off-screen targets and for water damage. Otherwise it spawns a splatter
    /// near the target and a pooled stain object that grows under it. The stain is registered later
    /// through EffectState.RegisterEffect.
    /// </summary>
    public static void ShowDamageEffects(DXVision.DXEntity e, ZXDamageType DamageType)
    {
        // Holds the target so the deferred callback can reach it after this method returns.
        EntityEffects.DamageTargetState target = new EntityEffects.DamageTargetState();
        target.Target = e;
        if (!target.Target.SceneObject.IsPixelAreaVisible)
            return;
        if (DamageType == ZXDamageType.Water)
            return;
        for (int index = 0; index < 1; ++index)
        {
            EntityEffects.EffectState state = new EntityEffects.EffectState();
            state.Context = target;
            // True only when the target has a CInflamable component that is burning; it is checked
            // again further down to mute the stain.
            bool isBurning = state.Context.Target.GetComponent<CInflamable>() is CInflamable component && component.IsBurning;
            // Splatter priority: burning first, then venom damage, then zombies, then every other
            // target.
            if (isBurning)
                EntityEffects.SpawnNearEntity(TemplateCatalog.TemplateGroup06.GetTemplate06020(), state.Context.Target, EntityEffects.DefaultSplatterSize);
            else if (DamageType == ZXDamageType.ZombieVenom)
                EntityEffects.SpawnNearEntity(TemplateCatalog.TemplateGroup06.GetTemplate06021(), state.Context.Target, EntityEffects.DefaultSplatterSize.Scale(1.5f));
            else if (state.Context.Target is Zombie)
                EntityEffects.SpawnNearEntity(TemplateCatalog.TemplateGroup06.GetTemplate06018(), state.Context.Target, EntityEffects.DefaultSplatterSize);
            else
                EntityEffects.SpawnNearEntity(TemplateCatalog.TemplateGroup06.GetTemplate06017(), state.Context.Target, EntityEffects.DefaultSplatterSize);
            // Pooled object that goes back to the pool when it leaves the scene.
            state.Effect = DXVision.DXPool.New<DXVision.DXObject>();
            ImageCatalog.Effects.ThirdGroupGallery19().SetImageFor(state.Effect);
            state.Effect.Size = new SizeF(1f, 1f);
            float scaleFactor = 1f;
            if (DamageType == ZXDamageType.ZombieVenom)
            {
                ImageCatalog.Effects.ThirdGroupGallery19().SetImageFor(state.Effect);
                state.Effect.Opacity = 0.5f;
                scaleFactor = 1f;
            }
            else
            {
                ImageCatalog.Effects.ThirdGroupGallery4().SetImageFor(state.Effect);
                state.Effect.Opacity = 0.8f;
                scaleFactor = 1f;
            }
            // Humans get a plain 0.75 brightness; every other target is dimmer and tinted dark
            // red.
            if (state.Context.Target is Human)
            {
                state.Effect.Brightness = 0.75f;
            }
            else
            {
                state.Effect.Brightness = 0.7f;
                state.Effect.ColorHue = Color.DarkRed;
            }
            // A burning target overrides the brightness set above and lowers saturation, giving a
            // darker, greyer stain.
            if (isBurning)
            {
                state.Effect.Saturation = 0.3f;
                state.Effect.Brightness = 0.5f;
            }
            state.Effect.SaveInThePoolWhenRemovedFromScene = true;
            // Centered on the target with a random rotation, so repeated hits on one spot don't
            // look identical.
            state.Effect.Center = state.Context.Target.Position;
            state.Effect.Angle = DXVision.DXRandom.Global.Next(360);
            DXVision.DXClip dxClip = state.Effect.Animation.NewClip(false, true);
            state.Effect.Animation.FollowGameSpeed = true;
            // The first transition scales over 1 s from 0.1 up to the target width times a random
            // 2.2 to 2.8; for a width of 1 the final scale is 2.2 to 2.8. The next transition
            // works on opacity over 10 s.
            dxClip.NewTransition(1000).RangeScalingXY = new DXVision.DXRange<float?>(new float?(0.1f), new float?(state.Context.Target.Width * DXVision.DXRandom.Global.NextFloat(2.2f, 2.8f) * scaleFactor));
            dxClip.NewTransition(10000).RangeOpacity = new DXVision.DXRange<float?>(new float?(0.0f), new float?());
            // Z is taken from the dust level at the target's position.
            state.Effect.Z = DXVision.DXWorldGrid.GetZ(DXVision.DXTypeOfLevelZ.Z_Dust, state.Context.Target.Position);
            // RegisterEffect adds the stain to the isometric grid and links it to the target
            // through CLinkedObject.
            DXVision.DXGame.Current.InvokeOnSafeLogicAndDrawing(new Action(state.RegisterEffect));
        }
    }

    /// <summary>
    /// None returns null without touching the counter. Every other type first increments
    /// ExplosionCounter. For WoodAndStoneBig an odd count picks the StoneBig template and an even
    /// count the WoodBig one: a counter of 4 becomes 5, which is odd, so 06014 is returned.
    /// </summary>
    public static DXVision.DXEntityTemplate GetExplosionTemplate(ZXExplosionType ExplosionType)
    {
        if (ExplosionType == ZXExplosionType.None)
            return null;
        ++EntityEffects.ExplosionCounter;
        switch (ExplosionType)
        {
            case ZXExplosionType.BloodMedium:
                return TemplateCatalog.TemplateGroup06.GetTemplate06017();
            case ZXExplosionType.Venom:
                return TemplateCatalog.TemplateGroup06.GetTemplate06021();
            case ZXExplosionType.Debris:
                return TemplateCatalog.TemplateGroup06.GetTemplate06009();
            case ZXExplosionType.MachineGun:
                return TemplateCatalog.TemplateGroup06.GetTemplate06011();
            case ZXExplosionType.StoneMedium:
                return TemplateCatalog.TemplateGroup06.GetTemplate06013();
            case ZXExplosionType.WoodMedium:
                return TemplateCatalog.TemplateGroup06.GetTemplate06015();
            case ZXExplosionType.FireMedium:
                return TemplateCatalog.TemplateGroup06.GetTemplate06019();
            case ZXExplosionType.WoodBig:
                return TemplateCatalog.TemplateGroup06.GetTemplate06016();
            case ZXExplosionType.ExplosionInfectedCapsule:
                return TemplateCatalog.TemplateGroup06.GetTemplate06010();
            case ZXExplosionType.StoneBig:
                return TemplateCatalog.TemplateGroup06.GetTemplate06014();
            case ZXExplosionType.ExplosionSmallFire:
                return TemplateCatalog.TemplateGroup06.GetTemplate06007();
            case ZXExplosionType.WoodAndStoneBig:
                return EntityEffects.ExplosionCounter % 2 != 0 ? TemplateCatalog.TemplateGroup06.GetTemplate06014() : TemplateCatalog.TemplateGroup06.GetTemplate06016();
            default:
                // Enum values without a case throw here, after the counter has already been
                // incremented.
                throw new Exception(StringTable.Lookup(-474439499));
        }
    }

    /// <summary>
    /// With None the template is null and SpawnEntityWithRandomAngle returns without spawning.
    /// </summary>
    public static void SpawnExplosion(ZXExplosionType ExplosionType, PointF ScenePosition, SizeF Size, float DistanceInY_InMeters)
    {
        EntityEffects.SpawnEntityWithRandomAngle(EntityEffects.GetExplosionTemplate(ExplosionType), ScenePosition, Size, DistanceInY_InMeters);
    }

    /// <summary>
    /// With None, SpawnNearEntity gets a null template and returns null.
    /// </summary>
    public static void SpawnExplosionOnEntity(ZXExplosionType ExplosionType, DXVision.DXEntity e, SizeF Size)
    {
        EntityEffects.SpawnNearEntity(EntityEffects.GetExplosionTemplate(ExplosionType), e, Size);
    }

    /// <summary>
    /// Only shakes the camera, by pU, when cell pV exists and is currently visible; no visual
    /// object is created.
    /// </summary>
    public static void HighlightCell(Point pV, float pU)
    {
        if (!DXVision.DXWorldGrid.ExistCell(pV) || !DXVision.DXWorldGrid.VisibleCells[pV.X, pV.Y])
            return;
        SelectionController.GetInstance().ShakeCamera(pU);
    }

    /// <summary>
    /// Types whose numeric value is 100 or more, on entities wider than one cell, get one explosion
    /// per cell. Every other case gets a single 1 x 1 explosion near the entity.
    /// </summary>
    public static void SpawnExplosionOnEntity(ZXExplosionType ExplosionType, DXVision.DXEntity e, bool FollowGameSpeed)
    {
        Rectangle cellArea = e.CellArea;
        if ((int)ExplosionType >= 100 && cellArea.Width > 1)
        {
            SizeF size = new SizeF(2f, 2f);
            // Both loops start at 2, so a 3 x 3 area spawns four explosions at offsets (1,1),
            // (1,2), (2,1) and (2,2) from the area's corner. An area one cell high spawns none
            // here.
            for (int dX = 2; dX <= e.CellArea.Width; ++dX)
            {
                for (int dY = 2; dY <= e.CellArea.Height; ++dY)
                    EntityEffects.SpawnEntityWithRandomAngle(EntityEffects.GetExplosionTemplate(ExplosionType), cellArea.Location.Add(dX - 1, dY - 1), size.GetRandom(0.3f), 0.0f, FollowGameSpeed);
            }
        }
        else
            EntityEffects.SpawnNearEntity(EntityEffects.GetExplosionTemplate(ExplosionType), e, new SizeF(1f, 1f), FollowGameSpeed);
    }

    /// <summary>
    /// A solid-color 0.2 x 0.2 pooled object on the IsometricTop layer, animated by a single
    /// transition lasting the given milliseconds.
    /// </summary>
    public static void ShowColorFlash(Color color, PointF scenePosition, int milliseconds)
    {
        DXVision.DXObject dxObject = DXVision.DXPool.New<DXVision.DXObject>();
        dxObject.Image = DXVision.DXImage.FromColor(color);
        dxObject.SaveInThePoolWhenRemovedFromScene = true;
        dxObject.Size = new SizeF(0.2f, 0.2f);
        dxObject.Center = scenePosition;
        dxObject.Animation.NewClip(false, true).NewTransition(milliseconds, -1f, false);
        dxObject.Animation.FollowGameSpeed = true;
        DXVision.DXIsometricGridObject.Current.IsometricTop.AddObject(dxObject);
    }

    /// <summary>
    /// Same pattern as ShowColorFlash but with a tinted image, sized to the puff's diameter.
    /// </summary>
    public static void ShowColoredPuff(
      Color color,
      PointF scenePosition,
      float radius,
      int milliseconds)
    {
        DXVision.DXObject dxObject = DXVision.DXPool.New<DXVision.DXObject>();
        dxObject.Image = ImageCatalog.ImageGroupOne2.GetImage20();
        dxObject.ColorHue = color;
        dxObject.SaveInThePoolWhenRemovedFromScene = true;
        // Diameter is twice the radius: a radius of 0.5 gives a 1 x 1 object.
        dxObject.Size = new SizeF(radius * 2f, radius * 2f);
        dxObject.Center = scenePosition;
        // Opacity comes from the color's alpha: A = 128 gives about 0.5.
        dxObject.Opacity = (float)color.A / (float)byte.MaxValue;
        dxObject.Animation.NewClip(false, true).NewTransition(milliseconds, -1f, false);
        dxObject.Animation.FollowGameSpeed = true;
        DXVision.DXIsometricGridObject.Current.IsometricTop.AddObject(dxObject);
    }

    /// <summary>
    /// Builds a line entity between two world points raised to the given height. The entity's width
    /// is the line length, its position is the midpoint and it is turned to face the end point. It
    /// joins the scene at the next frame start, when its Z is set.
    /// </summary>
    public static DXVision.DXEntity CreateBeam(
      DXVision.DXEntityTemplate Template,
      PointF Start,
      PointF End,
      float DistanceFromGroundInY_InMeters,
      float Height,
      float MultiplyByThisNumberTheEndOfTheLine)
    {
        EntityEffects.LineEntityState line = new EntityEffects.LineEntityState();
        line.Depth = DistanceFromGroundInY_InMeters;
        line.Entity = DXVision.DXEntityPool.New(Template);
        // Both ends are converted at the same height so the line stays level.
        Start = DXVision.DXWorldGrid.ScenePointFromWorldPoint(Start, line.Depth);
        End = DXVision.DXWorldGrid.ScenePointFromWorldPoint(End, line.Depth);
        // The multiplier scales the length while the start stays fixed: for a distance of 4 and a
        // multiplier of 0.5, the end moves to 2 units from the start in the same direction.
        float length = End.DistanceTo(Start) * MultiplyByThisNumberTheEndOfTheLine;
        End = Start.Add(End.Minus(Start).Normalize().Multiply(length));
        Start.Add(End.Minus(Start).Multiply(0.5f));
        line.Entity.Height = Height;
        line.Entity.Width = length;
        line.Entity.Position = Start.Add(End.Minus(Start).Multiply(0.5f));
        line.Entity.Angle = DXVision.DXHelper_Point.AngleToLookAt(Start, End);
        line.Entity.CreateSceneObject(null);
        DXVision.DXGame.Current.InvokeOnStartFrame(new Action(line.AddLineToScene));
        return line.Entity;
    }

    /// <summary>
    /// Each particle is hidden until its staggered delay has passed, then drifts upward, spins,
    /// fades and grows over its lifetime.
    /// </summary>
    public static void SpawnDebrisParticles(
      PointF cellPosition,
      float radius,
      int howManyObjects,
      float velocityInY,
      int totalMilliseconds)
    {
        // Particles are scattered around the scene point of the given cell.
        PointF pointF = DXVision.DXWorldGrid.ScenePointFromWorldPoint(cellPosition);
        // The cached list holds images from a named project category whose names start with a
        // given prefix.
        if (EntityEffects.DebrisImages == null)
            EntityEffects.DebrisImages = Enumerable.ToList<DXVision.DXProjectImage>(Enumerable.Where<DXVision.DXProjectImage>(DXVision.DXProject.Current.CategoryFromName(StringTable.Lookup(-474372736)).Images, j => j.Name.StartsWith(StringTable.Lookup(-474372620))));
        for (int index = 0; index < howManyObjects; ++index)
        {
            EntityEffects.ImageParticleState particle = new EntityEffects.ImageParticleState();
            particle.Image = DXVision.DXPool.New<DXVision.DXObject>();
            DXVision.DXLinq.RandomElement<DXVision.DXProjectImage>(EntityEffects.DebrisImages).SetImageFor(particle.Image);
            particle.Image.Size = new SizeF(0.5f, 0.5f).Scale(DXVision.DXRandom.Global.NextFloat(0.8f, 1.2f));
            particle.Image.Z = DXVision.DXWorldGrid.GetZ(cellPosition, 0.0f) + 10;
            particle.Image.Center = DXVision.DXExtensions_Point.GetRandom(pointF, radius, false, true);
            // Lifetime adds up to a quarter on top of the total: with 800 ms it lands between 800
            // and about 1000 ms.
            int lifeMs = totalMilliseconds + DXVision.DXRandom.Global.Next(totalMilliseconds / 4);
            DXVision.DXTransition moveTransition = particle.Image.Animation.NewClip(StringTable.Lookup(-474372686), true, false).NewTransition(lifeMs, -1f, false);
            // Moves upward by velocityInY, with random spread of half that amount.
            moveTransition.DeltaCenter = new PointF?(DXVision.DXExtensions_Point.GetRandom(new PointF(0.0f, -velocityInY), velocityInY / 2f));
            moveTransition.DeltaAngle = new float?(DXVision.DXRandom.Global.Next(0, 90));
            particle.Image.Visible = false;
            particle.Image.Animation.FollowGameSpeed = true;
            // Starts are staggered by 20 ms per particle: with 10 particles the last one starts
            // 180 ms after the first.
            particle.Image.Animation.Delay = index * 20;
            particle.Image.Animation.MakeObjectVisible = true;
            DXVision.DXTransition dxTransition = particle.Image.Animation.NewClip(StringTable.Lookup(-474396941), false, false).NewTransition(lifeMs, -4f, false);
            // Opacity falls from 0.5 to 0 while contrast drops from 1 to 0.7 over the same
            // lifetime.
            dxTransition.RangeOpacity = new DXVision.DXRange<float?>(new float?(0.5f), new float?(0.0f));
            dxTransition.RangeContrast = new DXVision.DXRange<float?>(new float?(1f), new float?(0.7f));
            // Scale grows from 1.5 to 16 over the particle's lifetime.
            particle.Image.Animation.NewClip(StringTable.Lookup(-474372675), false, false).NewTransition(lifeMs).RangeScalingXY = new DXVision.DXRange<float?>(new float?(1.5f), new float?(16f));
            particle.Image.SaveInThePoolWhenRemovedFromScene = true;
            particle.Image.Z = DXVision.DXWorldGrid.GetZ(cellPosition, 0.0f);
            DXVision.DXGame.Current.InvokeOnStartFrame(new Action(particle.AddImageToScene));
        }
    }

    /// <summary>
    /// Holds the beam entity and its height until the deferred callback runs.
    /// </summary>
    private sealed class LineEntityState
    {
        public DXVision.DXEntity Entity;
        public float Depth;

        internal void AddLineToScene()
        {
            // Z is set only after the entity is added, using its midpoint and height, and then a
            // Z_Offset of 2000 is added.
            Entity.AddToScene(null);
            Entity.SceneObject.Z = DXVision.DXWorldGrid.GetZ(Entity.Position, Depth);
            Entity.Z_Offset = 2000;
        }
    }

    /// <summary>
    /// Holds one debris particle until the frame-start callback adds it to the current scene.
    /// </summary>
    private sealed class ImageParticleState
    {
        public DXVision.DXObject Image;

        internal void AddImageToScene()
        {
            DXVision.DXScene.Current.AddObject(Image, null);
        }
    }

    /// <summary>
    /// Keeps the spawn position apart from the entity so PlaceEntity can apply it again right
    /// before adding.
    /// </summary>
    private sealed class EntityPlacementState
    {
        public DXVision.DXEntity Entity;
        public PointF Position;

        internal void PlaceEntity()
        {
            Entity.Position = Position;
            Entity.AddToScene(null);
        }
    }

    /// <summary>
    /// Target entity shared by each EffectState created in one ShowDamageEffects call.
    /// </summary>
    private sealed class DamageTargetState
    {
        public DXVision.DXEntity Target;
    }

    /// <summary>
    /// RegisterEffect adds the stain to the isometric grid object and appends it to the target's
    /// CLinkedObject list.
    /// </summary>
    private sealed class EffectState
    {
        public DXVision.DXObject Effect;
        public EntityEffects.DamageTargetState Context;

        internal void RegisterEffect()
        {
            DXVision.DXIsometricGridObject.Current.AddObject(Effect);
            Context.Target.AddComponent<CLinkedObject>().GetLinkedObjects().Add(Effect);
        }
    }
}
