/*
 * Train car entity that draws itself and the locomotive from a shared train atlas. The sprite
 * frame is picked from the heading, a shadow copy is drawn, and six wheel sprites are animated by
 * distance travelled. While the locomotive moves, units in its path take damage and are pushed
 * away, and pathfinding cells under the car are blocked while the train is stopped. Each car finds
 * its locomotive through GetLocomotive/SetLocomotive. A Locomotive uses itself when none is set.
 * The car's static physics body is created and disposed on the physics thread and kept in line
 * with the entity's position under a lock.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using DXVision;
using ZX.Components;

namespace ZX.Entities
{
    abstract class TrainCarriage : DXEntity
    {
        public static float RideHeight = 0.4f;
        /// <summary>
        /// Gap along the rail between two carriages, and between the locomotive and the first.
        /// </summary>
        public static float CarriageSpacing = 0.2f;
        /// <summary>
        /// Wheel frames from the atlas, grouped by the integer parsed from each frame name. The
        /// table is built by the first AttachObject call and then shared by every carriage; each
        /// list is indexed by animation step.
        /// </summary>
        static Dictionary<int, List<DXAtlasImageInfo>> _CarriageFrameImages = null;
        static float WheelHeight = -0.2f;
        static float WheelScale = 0.7f;

        /// <summary>
        /// Fetched from DXAtlas on every access; both the carriage frames and the wheel frames come
        /// from this atlas.
        /// </summary>
        DXAtlas _Atlas
        {
            get { return DXAtlas.GetAtlas("Man--Diorama\\Train"); }
        }

        /// <summary>
        /// Body frames for this carriage type, one per heading step around 360 degrees; the count
        /// sets the angular resolution in OnUpdateSceneObjectParallel.
        /// </summary>
        List<DXAtlasImageInfo> _CarriageFrames;
        DXObject _ShadowWagonWheel;
        DXObject _ShadowObject;
        DXAtlasImageInfo _CurrentFrame;
        /// <summary>
        /// Heading from the previous update. It is interpolated with Angle so the rendered frame
        /// turns smoothly between ticks.
        /// </summary>
        internal float previousAngle = 0;
        Locomotive _Locomotive;
        public float FrameCounter = 0;
        /// <summary>
        /// Scene-space distance accumulated from sprite movement and reset while the locomotive is
        /// stopped. It drives the wheel animation step.
        /// </summary>
        public float DistanceTraveled = 0;
        /// <summary>
        /// Interpolated world position used for drawing. It can differ from Position between logic
        /// ticks.
        /// </summary>
        internal PointF RenderPosition;
        /// <summary>
        /// Wheel sprites with their offset in the carriage's unrotated local space. The offset is
        /// rotated by Angle every frame before being placed.
        /// </summary>
        List<(DXObject Object, PointF Offset, PointF ParentPosition)> _WheelObjects = new List<(DXObject Object, PointF Offset, PointF ParentPosition)>();
        /// <summary>
        /// Cells this carriage switched to unavailable, so SetTrackBlocked(false) restores exactly
        /// these and no others.
        /// </summary>
        List<Point> _BlockedCells = new List<Point>();

        protected TrainCarriage()
        {
        }

        protected abstract string GetFrameSetName();

        public override List<Type> DefaultComponents
        {
            get
            {
                return new List<Type> { typeof(CSalvable) };
            }
        }

        /// <summary>
        /// Builds the carriage sprite on the full atlas image and starts at the first frame. It
        /// also creates the shadow object and one wheel sprite per attachment offset. Wheels and
        /// shadow are not added to the scene here; OnSceneAdded puts them under the sprite's
        /// parent. previousAngle is seeded with Angle so the first interpolation does not sweep
        /// from zero.
        /// </summary>
        protected override DXObject OnCreateSceneObject(DXObjectState state = null)
        {
            var obj = base.OnCreateSceneObject(state);

            _CarriageFrames = _Atlas.GetFrames(GetFrameSetName());

            obj.Image = _Atlas.FullImage;
            _CurrentFrame = _CarriageFrames[0];

            _ShadowWagonWheel = new DXObject("Shadow");
            obj.AddObject(_ShadowWagonWheel);

            previousAngle = Angle;

            _ShadowObject = new DXObject("WagonShadow");
            // The shadow reuses the body image with brightness, contrast and saturation at zero
            // and a shadow opacity, which renders a flat dark silhouette.
            _ShadowObject.Opacity = CShadow.GetDefaultOpacity();
            _ShadowObject.Brightness = 0;
            _ShadowObject.Contrast = 0;
            _ShadowObject.Saturation = 0;
            _ShadowObject.DrawBeforeParent = false;
            _ShadowObject.Z = int.MinValue;

            foreach (var wheel in GetAttachmentOffsets())
                AttachObject(wheel);

            return obj;
        }

        public Locomotive GetLocomotive()
        {
            return _Locomotive;
        }

        public void SetLocomotive(Locomotive locomotive)
        {
            _Locomotive = locomotive;
        }

        /// <summary>
        /// Creates the physics body on the physics thread. It blocks the track unless the
        /// locomotive has started; a car with no locomotive yet always blocks. Wheels and shadow
        /// are added to the sprite's parent rather than to the sprite, so they can be positioned
        /// and Z-sorted on their own.
        /// </summary>
        protected override void OnSceneAdded()
        {
            base.OnSceneAdded();

            DXPhysicWorld.Invoke(CreatePhysicBody);

            if (GetLocomotive() != null)
                SetTrackBlocked(!GetLocomotive().Started);
            else
                SetTrackBlocked(true);

            foreach (var k in _WheelObjects)
                SceneObject.Parent.AddObject(k.Object);

            SceneObject.Parent.AddObject(_ShadowObject);
        }

        /// <summary>
        /// Mirror of OnSceneAdded: disposes the body on the physics thread and releases every
        /// blocked cell. It also removes the wheel and shadow objects that were added to the
        /// parent.
        /// </summary>
        protected override void OnSceneRemoved()
        {
            base.OnSceneRemoved();

            DXPhysicWorld.Invoke(DisposeBody);
            SetTrackBlocked(false);

            foreach (var k in _WheelObjects)
                k.Object.RemoveFromScene();

            _ShadowObject.RemoveFromScene();
        }

        /// <summary>
        /// Copies the logic position and angle into the body before the physics step. The lock on
        /// typeof(Locomotive) keeps this copy from interleaving with other code that locks the same
        /// type.
        /// </summary>
        protected override void OnStartUpdatePhysics()
        {
            lock (typeof(Locomotive))
            {
                base.OnStartUpdatePhysics();

                Body.PhysicPosition = Position;
                Body.PhysicAngle = Angle;
            }
        }

        protected override void OnUpdate()
        {
            base.OnUpdate();

            // When IsIAFrameModule(6) holds and the carriage's cell is visible, it tints with
            // GreenYellow the fog-of-war cells covered by the car's footprint plus a margin.
            if (IsIAFrameModule(6) && FogOfWarSystem.Current.IsVisible(Cell))
            {
                var cellArea = CellArea.Enlarge(1);

                var realArea = new RectangleF(Position.X - Width / 2 - 0.5f, Position.Y - 1, Width + 1, 2);

                for (int x = cellArea.X; x < cellArea.Right; x++)
                    for (int y = cellArea.Y; y < cellArea.Bottom; y++)
                    {
                        // Each cell centre is rotated by -Angle around the carriage, which puts it
                        // in the car's unrotated frame. It can then be tested against the
                        // axis-aligned rectangle realArea, which is Width+1 long and 2 deep.
                        if (realArea.Contains(DXVision.DXHelper_Point.RotateAt(Position,
                                                                               new PointF(x + 0.5f, y + 0.5f),
                                                                               -Angle)))
                            FogOfWarSystem.Current.PaintCellColor(new Point(x, y), Color.GreenYellow);
                    }
            }

            if (GetLocomotive() == null && this is Locomotive)
                SetLocomotive(this as Locomotive);

            if (GetLocomotive() == null)
                return;

            // Collision damage only applies while the locomotive moves faster than 0.01. Example:
            // at half of MaxSpeedFactor the push force is 200*0.5 = 100.
            if (GetLocomotive().Speed > 0.01f)
            {
                var damageInfo = new
                {
                    Self = this,
                    ImpactTrainForce = 200f * GetLocomotive().Speed / Locomotive.MaxSpeedFactor,
                };

                // Hit zone: the car's area flattened to a one-unit strip centred on Position.Y,
                // then enlarged by 1.5 along the track and 0.5 across it. It is tested in the
                // car's unrotated frame.
                var area = Area;
                area.Y = Position.Y - 0.5f;
                area.Height = 1;
                area = area.Enlarge(1.5f, 0.5f);

                var entities = DXWorldGrid.EntitiesAtCellArea(CellArea, 2097152u);

                foreach (var m in entities)
                {
                    var unit = m as Unit;
                    
                    // Only live units count, and each unit's position is rotated by -Angle around
                    // the carriage before the containment test, matching the zone's frame.
                    if (unit != null && 
                        unit.GetLife().IsAlive && 
                        area.Contains(m.Position.RotateFastAt(-Angle, Position)))
                    {
                        unit.GetLife().TryApplyDamage(100, true, ZXDamageType.None);

                        // The impulse is queued to the physics thread. It pushes the unit along
                        // the direction from the carriage centre to the unit, scaled by
                        // ImpactTrainForce, and is skipped if the unit has no body.
                        DXPhysicWorld.Invoke(() =>
                        {
                            unit.Body?.ApplyForceAtWorldPoint(m.Position.Minus(damageInfo.Self.Position).Normalize().Multiply(damageInfo.ImpactTrainForce), m.Position);
                        });
                    }

                }
            }
        }

        /// <summary>
        /// Per-frame visual update. It picks the body frame and residual sprite rotation from the
        /// interpolated heading, scales for atlas quality, and eases the sprite, shadow and wheels
        /// toward the interpolated position. It also adds a small horizontal sway while the train
        /// moves.
        /// </summary>
        protected override void OnUpdateSceneObjectParallel()
        {
            base.OnUpdateSceneObjectParallel();

            if (!DXGame.Current.Paused)
                FrameCounter++;

            // Normalises negative angles by adding 360 once, so both values are non-negative
            // before interpolation and frame lookup.
            if (Angle < 0)
                Angle += 360;

            if (previousAngle < 0)
                previousAngle += 360;

            float smoothAngle = DXHelper_Interpolator.InterpolateAngle(previousAngle, Angle, DXGame.CurrentFrameIAFactorF);

            if (DXGame.IsInDesigner)
                smoothAngle = Angle;

            // Example with 32 frames and smoothAngle 100: index = round(100*32/360) = 9, perfAngle
            // = 9*360/32 = 101.25. With offset 13 (100 is in the 45–135 band), Mod(32-9+13, 32) =
            // 4 selects frame 4. Rounding near 360 can give index equal to Count, which the Mod
            // wraps back into range.
            int index = (int)Math.Round(smoothAngle * _CarriageFrames.Count / 360);

            float perfAngle = (index * 360 / (float)_CarriageFrames.Count);
            int offset = 13;

            // The offset gets +1 in the bands below 45 and from 135 to 225, and stays 13
            // elsewhere, including 315 and above.
            if (smoothAngle < 45) offset++;
            else if (smoothAngle < 135) offset += 0;
            else if (smoothAngle < 225) offset++;
            else if (smoothAngle < 315) offset += 0;

            index = DXMath.Mod(_CarriageFrames.Count - index + offset - index / 200, _CarriageFrames.Count);
            _CurrentFrame = _CarriageFrames[index];

            // The sprite is rotated by the difference between the true heading and the frame's
            // exact heading, e.g. 100 - 101.25 = -1.25 degrees, to cover the gap between frames.
            // Exact multiples of 90 get no rotation.
            if (smoothAngle % 90 != 0)
            {
                if (smoothAngle > perfAngle)
                    SceneObject.Angle = (smoothAngle - perfAngle) * 1f;
                else
                    SceneObject.Angle = (smoothAngle - perfAngle) * 1f;
            }
            else
                SceneObject.Angle = 0;

            var carriageConfiguration = (CarriageConfiguration)Template.TemplateConfiguration;

            // Sprite size is the frame's original pixel size times the template's ImageScale, then
            // enlarged further for the Good and Ultra atlas qualities.
            SceneObject.Size = ((SizeF)_CurrentFrame.OriginalArea.Size).Scale(carriageConfiguration.ImageScale);

            if (DXAtlas.Quality == DXAtlasQualityType.Good)
                SceneObject.Size = SceneObject.Size.Scale(1.5f);

            if (DXAtlas.Quality == DXAtlasQualityType.Ultra)
                SceneObject.Size = SceneObject.Size.Scale(3.030303f);

            _CurrentFrame.SetImageFor(SceneObject);

            // Designer-only controls: T turns the car up by one degree per press and R turns it
            // down.
            if (DXGame.IsInDesigner && DXInputState.Current.IsKeyPressed(DXKeys.T, false))
                Angle++;

            if (DXGame.IsInDesigner && DXInputState.Current.IsKeyPressed(DXKeys.R, false))
                Angle--;

            RenderPosition = DXHelper_Interpolator.Interpolate(LastPosition, Position, DXGame.CurrentFrameIAFactorF);

            // With a locomotive, interpolation runs on elapsed ticks since the locomotive's
            // CurrentTicks, scaled by GameSpeed, rather than on the frame factor. It is clamped to
            // 0..1.5 so it can extrapolate a little. Example: GameSpeed 1 and 20 elapsed ticks
            // give 20/33.33 = 0.6.
            if (GetLocomotive() != null)
            {
                // Smoother
                var extra = (float)(DXGame.Current.GameSpeed * (DXHelper_Environment.Ticks - GetLocomotive().CurrentTicks) / 33.333333333333336);
                RenderPosition = DXHelper_Interpolator.Interpolate(LastPosition, Position, DXMath.Limit(0, extra, 1.5f));
            }

            // In the designer, we need to sync completely
            if (DXGame.IsInDesigner)
                RenderPosition = Position;

            // Target scene point: the render position plus the template ImageOffset, converted to
            // scene space and raised by the template Height.
            var scenePosition = DXWorldGrid.ScenePointFromWorldPoint(RenderPosition.Add(carriageConfiguration.ImageOffset)).Add(0, -carriageConfiguration.Height);

            if (GetLocomotive()?.InStop ?? false)
                DistanceTraveled = 0;
            else
                DistanceTraveled += SceneObject.Center.DistanceTo(scenePosition);

            // Within one scene unit the sprite moves halfway to the target each frame for
            // smoothing. Farther away it snaps, so large jumps such as teleports are not smeared.
            var inMinRange = SceneObject.Center.InRange(scenePosition, 1);

            if (inMinRange)
                SceneObject.Center = DXHelper_Interpolator.Interpolate(SceneObject.Center, scenePosition, 0.5f);
            else
                SceneObject.Center = scenePosition;

            _ShadowObject.Image = SceneObject.Image;
            _ShadowObject.ImageArea = SceneObject.ImageArea;
            _ShadowObject.ImageAreaFactor = SceneObject.ImageAreaFactor;
            // The shadow copies the body image and size, offset 0.6 to the left and scaled by 1.1.
            _ShadowObject.Location = SceneObject.Location.Add(-0.6f, 0);
            _ShadowObject.ScalingXY = 1.1f;
            _ShadowObject.Blur = 0.0005f;
            _ShadowObject.Size = SceneObject.Size;

            // The wheel frame list is chosen by the same frame index as the body, and the step
            // cycles through 20 frames at four steps per unit of distance. Example:
            // DistanceTraveled 7.3 gives (int)29.2 % 20 = 9.
            var currentWheelFrame = _CarriageFrameImages[index][(int)(DistanceTraveled * 4f) % 20];

            foreach (var m in _WheelObjects)
            {
                m.Object.Size = default(SizeF).Set(WheelScale);
                m.Object.DrawBeforeParent = false;

                currentWheelFrame.SetImageFor(m.Object);

                // Each wheel offset is rotated by the car's Angle, added to the render position,
                // converted to scene space and shifted by WheelHeight. It then uses the same
                // ease-or-snap rule as the body.
                scenePosition = DXWorldGrid.ScenePointFromWorldPoint(RenderPosition.Add(m.Offset.RotateFast(Angle))).Add(0, WheelHeight);

                if (inMinRange)
                    m.Object.Center = DXHelper_Interpolator.Interpolate(m.Object.Center, scenePosition, 0.5f);
                else
                    m.Object.Center = scenePosition;

                m.Object.Contrast = 0.85f;
                m.Object.Brightness = 1.05f;
            }

            // Camera shaking
            var locomotiveSpeed = Locomotive.FindFirstOnLine() == null ? 0f : Locomotive.FindFirstOnLine().Speed;

            if (locomotiveSpeed > 0 && !DXGame.Current.Paused)
            {
                float intensity = (DXMath.Limit(0, 1f - (locomotiveSpeed / (Locomotive.MaxSpeedFactor * 30f / 1000f)), 1f));
                SceneObject.X += (intensity * 0.01f) * DXMath.Sin(SceneObject.Scene.Render_Iteration * 100);
            }
        }

        /// <summary>
        /// Sorts the wheels 28 below the ground Z at their own world position, and the shadow 35
        /// below the body, so both draw under the carriage.
        /// </summary>
        protected override void OnUpdateSceneObject()
        {
            base.OnUpdateSceneObject();

            // Wheels
            foreach (var wheel in _WheelObjects)
                 wheel.Object.Z = DXWorldGrid.GetZ(DXWorldGrid.WorldPointFromScenePoint(wheel.Object.Center), 0f) - 28;

            _ShadowObject.Z = SceneObject.Z - 35;
        }

        /// <summary>
        /// Six wheel offsets in local units: three along the car at -0.8, 0 and 0.8, each on both
        /// sides at ±0.4. Derived cars can override this to change the wheel layout.
        /// </summary>
        protected virtual List<PointF> GetAttachmentOffsets()
        {
            float x = 0.8f;
            float y = 0.4f;
            float offset = 0f;

            return new List<PointF>() {
                new PointF(-x + offset, y),
                new PointF(-x + offset, -y),
                               
                new PointF( x + offset, y),
                new PointF( x + offset, -y),

                new PointF(  0 + offset, y),
                new PointF(  0 + offset, -y),
            };
        }

        /// <summary>
        /// Registers a wheel sprite at the given local offset. Its image is assigned each frame in
        /// OnUpdateSceneObjectParallel. The first call on any carriage also builds the shared
        /// wheel-frame table.
        /// </summary>
        public void AttachObject(PointF offset)
        {
            if (_CarriageFrameImages == null)
            {
                _CarriageFrameImages = new Dictionary<int, List<DXAtlasImageInfo>>();

                foreach (var wheel in _Atlas.GetFrames("WheelRain1_").OrderBy(a => a.Name))
                {
                    // Characters 6–8 of each wheel frame name are parsed as the group key, which
                    // must match the body frame index used at lookup. The frames were ordered by
                    // name, so each group's list is in animation order.
                    int index = int.Parse(wheel.Name.Substring(6, 3));

                    if (!_CarriageFrameImages.ContainsKey(index))
                        _CarriageFrameImages.Add(index, new List<DXAtlasImageInfo>(100));

                    _CarriageFrameImages[index].Add(wheel);
                }
            }

            var wheelObj = new DXObject("Wheel");
            wheelObj.Image = _Atlas.FullImage;
            _WheelObjects.Add((wheelObj, offset, Position));
        }

        /// <summary>
        /// Blocking always starts by releasing the cells held earlier, so calling it again after
        /// the car moves re-blocks only the current footprint. Releasing sets each recorded cell
        /// back to available for mask 1 and empties the list.
        /// </summary>
        public void SetTrackBlocked(bool block)
        {
            if (block)
                SetTrackBlocked(false);

            if (!block)
            {
                foreach (var cell in _BlockedCells)
                    DXWorldGrid.SetCell(cell.X, cell.Y, 1u, true);

                _BlockedCells.Clear();
            }
            else
            {
                // Footprint: the area widened by 0.8 along the track and 2.6 deep, centred on
                // Position.Y. Candidates are scanned over the cell area of Area enlarged by 1.
                var carriageArea = Area.Enlarge(0.8f, 0);
                carriageArea.Y = Position.Y - 1.3f;
                carriageArea.Height = 2.6f;

                var cellArea = DXWorldGrid.MaxCellAreaFromArea(Area.Enlarge(1f));

                for (int x = cellArea.Left; x < cellArea.Right; x++)
                    for (int y = cellArea.Top; y < cellArea.Bottom; y++)
                    {
                        // Only cells that are free for mask 1 and not yet held are taken, so cells
                        // blocked by something else are never recorded or later freed by this car.
                        if (!_BlockedCells.Contains(new Point(x, y)) &&
                             DXWorldGrid.IsCellAvailable(x, y, 1u))
                        {
                            // As in OnUpdate, each cell centre is rotated by -Angle around the car
                            // before it is tested against the unrotated footprint.
                            var realRotatedArea = new PointF(x + 0.5f, y + 0.5f)
                                .RotateFastAt(-Angle, Position);

                            if (carriageArea.Contains(realRotatedArea))
                            {
                                DXWorldGrid.SetCell(x, y, 1u, false);
                                _BlockedCells.Add(new Point(x, y));
                            }
                        }
                    }
            }
        }

        /// <summary>
        /// Runs on the physics thread through DXPhysicWorld.Invoke. It disposes any existing body
        /// before making a static rectangle of mass 1000 around the car, enlarged by 1 along and
        /// 0.5 across.
        /// </summary>
        void CreatePhysicBody()
        {
            Body?.Dispose();
            Body = null;

            Body = DXPhysicBody.CreateRectangle(1000f, 
                                                new RectangleF(Position.X - Width / 2, Position.Y - 0.5f, Width, 1).Enlarge(1f, 0.5f),
                                                DXBodyType.Static, this);
        }

        void DisposeBody()
        {
            Body?.Dispose();
            Body = null;
        }

        public enum TypeOfCarriage
        {
            Locomotive,
            Goods,
            Colonists,
            Soldiers
        }

        /// <summary>
        /// Per-template drawing settings read every frame in OnUpdateSceneObjectParallel: sprite
        /// scale, vertical lift and world-space image offset.
        /// </summary>
        public sealed class CarriageConfiguration : DXTemplateConfiguration
        {
            private PointF _ImageOffset;
            private float _Height;
            private float _ImageScale = 1f;

            public CarriageConfiguration()
            {
            }

            public float ImageScale
            {
                get { return _ImageScale; }
                set
                {
                    _ImageScale = value;
                }
            }

            public float Height
            {
                get { return _Height; }
                set
                {
                    _Height = value;
                }
            }

            /// <summary>
            /// The X and Y setters write directly into the _ImageOffset struct field, so editing
            /// one component keeps the other. The combined ImageOffset property is hidden from the
            /// property grid, and only the two components are shown.
            /// </summary>
            public float ImageOffsetX
            {
                get { return _ImageOffset.X; }
                set
                {
                    _ImageOffset.X = value;
                }
            }

            public float ImageOffsetY
            {
                get { return _ImageOffset.Y; }
                set
                {
                    _ImageOffset.Y = value;
                }
            }

            [Browsable(false)]
            public PointF ImageOffset
            {
                get { return _ImageOffset; }
                set
                {
                    _ImageOffset = value;
                }
            }
        }
    }
}
