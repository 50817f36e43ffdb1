/*
 * Fades an entity to half opacity while other entities are near or behind it, and back to full
 * when they leave. Each update hook may recompute HiddingUnits. It then steps the scene object's
 * opacity by 0.02 toward 0.5 or 1. How nearness is tested depends on building mode, on whether the
 * entity is a ZXEntity, on its height and on its scene object type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DXVision;
using ZX.Entities;

namespace ZX.Components
{
    internal sealed class CTransparentIfNearUnits : ZXComponent
    {
        private Boolean hiddingUnits;

        private Boolean checkHiddingUnits;

        public CTransparentIfNearUnits()
        {
        }

        public override String Description => "Tiny component for semitransparent if some unit is near some world position area.";

        public Boolean HiddingUnits { get => hiddingUnits; set => hiddingUnits = value; }

        public Boolean CheckHiddingUnits { get => checkHiddingUnits; set => checkHiddingUnits = value; }

        private List<DXObject> normalBlendChildren;

        protected override void OnReset()
        {
            base.OnReset();

            HiddingUnits = false;

            CheckHiddingUnits = false;
        }

        public override DXTypeOfComponentAvailability Availability => DXTypeOfComponentAvailability.TemplateOnly;

        protected override void OnEntityAttached()
        {
            // Runs every update. The fade below runs on each update even when no recheck happens,
            // so opacity keeps moving toward the last result.
            Entity.EventOnUpdate += () =>
            {
                // In demo override or with input disabled, neither the check nor the fade runs, so
                // opacity freezes.
                if (GameMain.isDemoOverride || !DXGame.Current.InputEnabled)
                {
                    return;
                }

                // Rechecks only on updates where IsIAFrameModule(10) is true and the object is on
                // screen; otherwise HiddingUnits keeps its previous value.
                if (IsIAFrameModule(10) && Entity.SceneObject.IsPixelAreaVisible)
                {
                    if (SelectionController.GetInstance().IsInBuildingMode && Entity.SceneObject.IsMouseOverOwnArea)
                    {
                        HiddingUnits = true;
                    }
                    else if (Entity is ZXEntity)
                    {
                        // d is half the entity's height: Height 3 gives 1.5, which takes the first
                        // branch; Height 6 gives 3, which takes a scene-object test.
                        var d = Params.Height / 2f;

                        if (d < 2f)
                        {
                            // First looks for entities inside the footprint shrunk by 0.3.
                            // Entities taller than 1 then also test a circle shifted by -d on both
                            // axes, with radius the larger of half the width and d.
                            HiddingUnits = DXWorldGrid.AnyEntityInArea(Entity.Area.Enlarge(-0.3f), 1024u);

                            if (!HiddingUnits && Params.Height > 1f)
                            {
                                HiddingUnits = DXWorldGrid.AnyEntityInCircle(new System.Drawing.PointF(Entity.Position.X - d, Entity.Position.Y - d), Math.Max(Entity.Width / 2f, d), 1024u);
                            }
                        }
                        else if (Entity.SceneObject is DXObject_ProjectClip)
                        {
                            // Children drawn with normal blending are cached on first use. The
                            // cache is cleared on scene removal so it is rebuilt for the next
                            // scene object.
                            if (normalBlendChildren == null)
                                normalBlendChildren = Entity.SceneObject.Children.Where(child => child.BlendMode == DXObject.TBlendMode.Nothing).ToList();

                            // Hidden if any nearby entity's on-screen centre falls on a drawn
                            // pixel of one of those children.
                            HiddingUnits = DXWorldGrid.GetEntitiesInCircle(new System.Drawing.PointF(Entity.Position.X - d, Entity.Position.Y - d), Math.Max(Entity.Width / 2f, d), 1024u).Any(unit => normalBlendChildren.Any(child => child.ContainsPixelInObjectImage(unit.SceneObject.PixelAreaCenter)));
                        }
                        else
                        {
                            var enterArea = Entity.SceneObject.Area;

                            // Hidden if any nearby entity's scene-object rectangle overlaps this
                            // one.
                            HiddingUnits = DXWorldGrid.GetEntitiesInCircle(new System.Drawing.PointF(Entity.Position.X - d, Entity.Position.Y - d), Math.Max(Entity.Width / 2f, d), 1024u).Any(unit => unit.SceneObject.Area.IntersectsWith(enterArea));
                        }
                    }
                    else
                    {
                        HiddingUnits = DXWorldGrid.AnyEntityInArea(Entity.Area.Enlarge(-0.3f), 1024u);

                        if (!HiddingUnits)
                        {
                            // Non-ZX entities fall back to a circle shifted back by width/1.2 on
                            // both axes, with radius half the width: width 2.4 gives an offset of
                            // 2 and a radius of 1.2.
                            HiddingUnits = DXWorldGrid.AnyEntityInCircle(new System.Drawing.PointF(Entity.Position.X - (Entity.Width / 1.2f), Entity.Position.Y - (Entity.Width / 1.2f)), (Entity.Width / 2f), 1024u);
                        }
                    }
                }

                if (HiddingUnits)
                {
                    // Reaching 0.5 from 1 takes 25 updates, and fading back takes the same.
                    Entity.SceneObject.Opacity = Math.Max(0.5f, Entity.SceneObject.Opacity - 0.02f);
                }
                else
                {
                    Entity.SceneObject.Opacity = Math.Min(1, Entity.SceneObject.Opacity + 0.02f);
                }
            };
        }

        protected override void OnSceneRemoved()
        {
            base.OnSceneRemoved();

            normalBlendChildren = null;
        }
    }
}
