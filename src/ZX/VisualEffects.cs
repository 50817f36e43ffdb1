/*
 * Spawns short-lived visual effects in the isometric scene: template-based effect entities, blood
 * stains, coloured dots and circles, and stretched ray sprites. Create builds a pooled entity;
 * Show and ShowOnUnit build on it to place an effect freely or on a unit, and the explosion
 * helpers first turn a ZXExplosionType into a template through TemplateFromExplosion, which
 * advances the shared NExplosion counter. Adding to the scene is often deferred with
 * DXGame.Current.InvokeOnStartFrame, so a returned entity can exist before it is visible, and
 * positions set inside the delegate replace earlier ones.
 */
namespace ZX
{
    using DXVision;
    using System;
    using System.Drawing;
    using ZX.Entities;

    internal static class VisualEffects
    {
        #region Metodos

        /// <summary>
        /// Takes an entity from DXEntityPool for the template and sets its position, height H and
        /// size, but creates no scene object and adds nothing to the scene; Show and ShowOnUnit do
        /// those steps afterwards.
        /// </summary>
        public static DXEntity Create(DXEntityTemplate template, PointF position, SizeF size, float h = 0F, bool followGameSpeed = true)
        {
            var e = DXEntityPool.New(template);
            e.Template = template;
            e.Position = position;
            e.H = h;
            e.Size = size;
            // The atlas clip flag is written only when followGameSpeed is false; with the default
            // of true, the component keeps whatever value it already had.
            if (!followGameSpeed) { e.GetComponent<DXComponentAtlasClip>().FollowGameSpeed = false; }
            return e;
        }

        public static DXEntity Show(DXEntityTemplate template, PointF position, SizeF size, float h = 0F, bool followGameSpeed = true, int randomdeltaAngle = 30)
        {
            // A null template, which TemplateFromExplosion returns for ZXExplosionType.None, makes
            // this return null without creating anything.
            if (template == null) { return null; }
            var eEffect = Create(template, position, size, h, followGameSpeed);
            eEffect.CreateSceneObject();
            var r = DXRandom.Global;
            // The scene object has to exist before its Angle can be set, hence CreateSceneObject
            // first; with the default randomdeltaAngle of 30, the sprite is tilted by a random
            // integer angle between -30 and 30.
            eEffect.SceneObject.Angle = r.Next(-randomdeltaAngle, randomdeltaAngle);
            eEffect.InvokeAddToScene();
            return eEffect;
        }

        /// <summary>
        /// Unlike Show, this does not add the effect at once: the entity is created and returned
        /// now, and scene insertion waits for the start of the next frame.
        /// </summary>
        public static DXEntity ShowOnUnit(DXEntityTemplate template, DXEntity entity, SizeF size, bool followGameSpeed = true)
        {
            if (template == null) { return null; }
            // Forces a square size from the smaller side, so 0.4 by 0.6 becomes 0.4 by 0.4; that
            // side also bounds the random spread of the starting point.
            float min = Math.Min(size.Width, size.Height);
            size.Width = min;
            size.Height = min;
            // The starting point is a random spot within min * 0.3 of the unit, shifted by a
            // random fraction of the unit's Params.Height scaled by -0.3; entity has to be a
            // ZXEntity for Params to be read.
            var eEffect = Create(template, entity.Position.GetRandom(min * 0.3F).Add(DXRandom.Global.NextFloat() * (entity as ZXEntity).Params.Height * -0.3F), size, 0F, followGameSpeed);
            eEffect.CreateSceneObject();
            // Effects on a Zombie are drawn at 0.8 brightness, and effects on any other entity at
            // full brightness.
            if (entity is Zombie) { eEffect.SceneObject.Brightness = 0.8F; }
            else { eEffect.SceneObject.Brightness = 1F; }
            // When the delegate runs, the effect is moved to the unit's position at that moment
            // and only then added to the scene, so that position replaces the randomized starting
            // point.
            DXGame.Current.InvokeOnStartFrame(delegate
            {
                eEffect.Position = entity.Position;
                eEffect.AddToScene();
                return;
            });
            return eEffect;
        }

        /// <summary>
        /// SizeBleed is the base size of 0.4 by 0.4 for blood and death effects; DieUnit scales it
        /// by 1.5 for venom.
        /// </summary>
        private static readonly SizeF SizeBleed = new SizeF(0.4F, 0.4F);
        /// <summary> Mostrar sangre para un personaje especifico. </summary>
        public static void BleedUnit(DXEntity entity, ZXDamageType damageType = ZXDamageType.None)
        {
            // Entities whose pixel area is not visible get no effect, so no pooled effect entity
            // is taken for them; the entity needs a SceneObject for this check.
            if (!entity.SceneObject.IsPixelAreaVisible) { return; }
            ShowOnUnit(DXRandom.Global.ChooseValue(EntityTemplates.Effects.BloodSplash_A), entity, SizeBleed);
        }
        /// <summary> Mostrar Explosion de sangre para un personaje especifico. </summary>
        public static void DieUnit(DXEntity entity, ZXDamageType damageType = ZXDamageType.None)
        {
            if (!entity.SceneObject.IsPixelAreaVisible) { return; }
            // Water damage produces neither a burst nor a stain.
            if (damageType == ZXDamageType.Water) { return; }
            // The loop body runs exactly once.
            for (int j = 0; j < 1; j++)
            {
                var inflamable = entity.GetComponent<ZX.Components.CInflamable>();
                bool inFlames = inflamable != null && inflamable.IsBurning;
                // The burst is chosen by priority: a burning unit (a CInflamable component with
                // IsBurning) comes first, then venom damage, then a zombie, and otherwise ordinary
                // blood.
                if (inFlames) { ShowOnUnit(EntityTemplates.Effects.ExplosionFireSmokeSmall_A, entity, SizeBleed); }
                else if (damageType == ZXDamageType.ZombieVenom) { ShowOnUnit(EntityTemplates.Effects.ExplosionVenom, entity, SizeBleed.Scale(1.5F)); }
                else if (entity is Zombie) { ShowOnUnit(EntityTemplates.Effects.ExplosionBloodZombie_A, entity, SizeBleed); } else { ShowOnUnit(EntityTemplates.Effects.ExplosionBlood_A, entity, SizeBleed); }
                // The stain is a pooled OSalvableObject that goes back to the pool when it is
                // removed from the scene.
                var eStain = DXPool.New<OSalvableObject>();
                Images.Effects._Blood_Stain_A.SetImageFor(eStain);
                eStain.IDProjectImage = Images.Effects._Blood_Stain_A.ID;
                eStain.Size = new SizeF(1F, 1F);
                float scale = 1F;
                // Later assignments win: venom rotates the hue by 120 and doubles the final scale,
                // humans get 0.75 brightness, other units 0.7 with a dark red tint, and a burning
                // unit then overrides brightness to 0.5 and sets saturation to 0.3.
                if (damageType == ZXDamageType.ZombieVenom) { eStain.HueRotation = 120F; scale = 2F; }
                if (entity is Human) { eStain.Brightness = 0.75F; }
                else { eStain.Brightness = 0.7F; eStain.ColorHue = Color.DarkRed; }
                if (inFlames) { eStain.Saturation = 0.3F; eStain.Brightness = 0.5F; }
                eStain.SaveInThePoolWhenRemovedFromScene = true;
                eStain.Center = entity.Position;
                eStain.Angle = DXRandom.Global.Next(360);
                // Two transitions run in sequence: the stain first grows from a scale of 0.1 to
                // entity.Width times a random 2.2 to 2.8 times scale, then fades to zero opacity
                // over 10000. A width of 0.5, a factor of 2.5 and venom scale 2 give a target of
                // 2.5.
                var aClip = eStain.Animation.NewClip(false, true);
                eStain.Animation.FollowGameSpeed = true;
                aClip.NewTransition(1000).RangeScalingXY = new DXRange<float?>(0.1F, (float?)(entity.Width * DXRandom.Global.NextFloat(2.2F, 2.8F) * scale));
                aClip.NewTransition(10000).RangeOpacity = new DXRange<float?>(0F);
                // The stain takes its depth from the second ground layer at the unit's position
                // and is drawn in the bottom layer, rather than at the unit's own depth.
                eStain.Z = DXWorldGrid.GetZ(DXTypeOfLevelZ.GroundSecondLayer, entity.Position, 0F, 0, 0);
                eStain.DrawingLayer = DXEntityTemplate.TypeOfDrawingLayer.Bottom;
                // At frame start, the stain joins DXIsometricGridObject.Current and is added to
                // the dying entity's CLinkedObject list, which ties the stain to that entity.
                DXGame.Current.InvokeOnStartFrame(delegate
                {
                    eStain.AddToScene(DXIsometricGridObject.Current);
                    entity.AddComponent<ZX.Components.CLinkedObject>().LinkedObjects.Add(eStain);
                    return;
                });
            }
        }

        /// <summary>
        /// Counts every non-None lookup in TemplateFromExplosion across all calls; its parity
        /// decides the WoodAndStoneBig variant, and because it is public other code can read or
        /// reset it.
        /// </summary>
        public static int NExplosion = 0;

        public static DXEntityTemplate TemplateFromExplosion(ZXExplosionType type)
        {
            // None returns null before the counter is touched, and Show and ShowOnUnit treat that
            // null as nothing to display.
            if (type == ZXExplosionType.None) { return null; }
            NExplosion++;
            if (type == ZXExplosionType.BloodMedium) { return EntityTemplates.Effects.ExplosionBlood_A; }
            else if (type == ZXExplosionType.Venom) { return EntityTemplates.Effects.ExplosionVenom; }
            else if (type == ZXExplosionType.Debris) { return EntityTemplates.Effects.Explosion_Crystal_A; }
            else if (type == ZXExplosionType.MachineGun) { return EntityTemplates.Effects.Explosion_MachineGunA; }
            else if (type == ZXExplosionType.StoneMedium) { return EntityTemplates.Effects.Explosion_Stone_A; }
            else if (type == ZXExplosionType.WoodMedium) { return EntityTemplates.Effects.Explosion_Wood_A; }
            else if (type == ZXExplosionType.FireMedium) { return EntityTemplates.Effects.ExplosionC; }
            else if (type == ZXExplosionType.WoodBig) { return EntityTemplates.Effects.Explosion_Wood_B; }
            else if (type == ZXExplosionType.StoneBig) { return EntityTemplates.Effects.Explosion_Stone_B; }
            else if (type == ZXExplosionType.WoodAndStoneBig)
            {
                // Because the counter is incremented first, a start from 0 makes the first
                // WoodAndStoneBig lookup see 1 and get the stone variant, the next see 2 and get
                // wood. Lookups of other types in between also shift the parity, and any unlisted
                // type throws.
                if (NExplosion % 2 == 0) { return EntityTemplates.Effects.Explosion_Wood_B; }
                else { return EntityTemplates.Effects.Explosion_Stone_B; }
            }
            else { throw new Exception("TemplateFromExplosion: 未发现爆炸。"); }
        }

        public static void ShowExplosion(ZXExplosionType type, PointF position, SizeF size, float h = 0F)
        {
            Show(TemplateFromExplosion(type), position, size, h);
        }

        public static void ShowExplosionOnEntity(ZXExplosionType type, DXEntity entity, SizeF size)
        {
            ShowOnUnit(TemplateFromExplosion(type), entity, size);
        }

        public static void VibrateCamera(Point cell, float power = 1F)
        {
            // The && short-circuits, so VisibleCells is indexed only for a cell that ExistCell
            // accepts, and the camera shakes only for visible cells.
            if (DXWorldGrid.ExistCell(cell) && DXWorldGrid.VisibleCells[cell.X, cell.Y])
            { ZXSystem_GameLevel.Current.VibrateCamera(power); }
        }

        public static void ShowExplosionOnEntity(ZXExplosionType type, DXEntity entity, bool followGameSpeed = true)
        {
            var cellArea = entity.CellArea;
            // Entities one cell wide, and types ordered before StoneMedium, get one 1 by 1 effect
            // on the unit; the comparison relies on the declaration order of ZXExplosionType.
            if (type >= ZXExplosionType.StoneMedium && cellArea.Width > 1)
            { // Efecto en área.
                var size = new SizeF(2F, 2F);
                // The loops start at 2, so effects land at Location offset by 1 to Width-1 and 1
                // to Height-1. A 3 by 3 area gives four explosions at (1,1), (1,2), (2,1) and
                // (2,2), each with its own template lookup and a size near 2 by 2 randomized by
                // 0.3.
                for (int x = 2; x <= entity.CellArea.Width; x++)
                {
                    for (int y = 2; y <= entity.CellArea.Height; y++)
                    {
                        Show(TemplateFromExplosion(type), cellArea.Location.Add(x - 1, y - 1), size.GetRandom(0.3F), 0F, followGameSpeed);
                    }
                }
            }
            else
            { ShowOnUnit(TemplateFromExplosion(type), entity, new SizeF(1F, 1F), followGameSpeed); }


        }

        public static void ShowPoint(Color color, PointF position, int time)
        {
            // Draws a solid-colour dot 0.2 units square at a world point on the top isometric
            // layer, with a clip holding one transition of the given time that follows game speed,
            // and returns it to the pool when it leaves the scene.
            var eColor = DXPool.New<DXObject>();
            eColor.Image = DXImage.FromColor(color);
            eColor.SaveInThePoolWhenRemovedFromScene = true;
            eColor.Size = new SizeF(0.2F, 0.2F);
            eColor.Center = position;
            eColor.Animation.NewClip(false, true).NewTransition(time);
            eColor.Animation.FollowGameSpeed = true;
            DXIsometricGridObject.Current.IsometricTop.AddObject(eColor);
        }

        public static void ShowCircle(Color color, PointF position, float radius, int time)
        {
            var eCircle = DXPool.New<DXObject>();
            eCircle.Image = Images.Interface.Circle_White;
            eCircle.ColorHue = color;
            eCircle.SaveInThePoolWhenRemovedFromScene = true;
            eCircle.Size = new SizeF(radius * 2, radius * 2);
            eCircle.Center = position;
            // Alpha maps linearly to opacity, so an A of 128 gives about 0.5; Size is the
            // diameter, twice the radius.
            eCircle.Opacity = color.A / 255F;
            eCircle.Animation.NewClip(false, true).NewTransition(time);
            eCircle.Animation.FollowGameSpeed = true;
            DXIsometricGridObject.Current.IsometricTop.AddObject(eCircle);
        }

        /// <summary>
        /// 长宽是设定的绝对值。
        /// </summary>
        public static DXEntity ShowRay(DXEntityTemplate template, PointF origin, PointF destiny, float h, float width = 1F, float lengthFactor = 1.3F)
        {
            var ray = DXEntityPool.New(template);
            // Both endpoints are converted to scene coordinates at height h before any length is
            // measured.
            origin = DXWorldGrid.ScenePointFromWorldPoint(origin, h);
            destiny = DXWorldGrid.ScenePointFromWorldPoint(destiny, h);
            // The ray is stretched past the destination: a distance of 10 with lengthFactor 1.3
            // gives a length of 13, and the destination is pushed out along the same direction to
            // match.
            float length = destiny.DistanceTo(origin) * lengthFactor;
            destiny = origin.Add(destiny.Minus(origin).Normalize().Multiply(length));
            ray.Height = width;
            ray.Width = length;
            // The sprite is centred halfway between the origin and the extended destination, 6.5
            // units out in that example, and turned to face the destination, so its width spans
            // the whole length.
            ray.Position = origin.Add(destiny.Minus(origin).Multiply(0.5F));
            ray.Angle = DXHelper_Point.AngleToLookAt(origin, destiny);
            ray.CreateSceneObject();
            // Depth is computed only after the ray is added to the scene, from its position at
            // zero height, and Z_Offset is then applied on top of it.
            DXGame.Current.InvokeOnStartFrame(delegate
            {
                ray.AddToScene();
                ray.SceneObject.Z = DXWorldGrid.GetZ(ray.Position, h: 0F);
                ray.Z_Offset = -280;
                return;
            });
            return ray;
        }
        #endregion
    }
}
