/*
 * Keeps an ordered list of path points for each entity and draws the paths of selected entities as
 * animated arrow lines. Index 0 of the path stands for the entity itself and index 1 for the next
 * waypoint. Callers add points, step through them with GetNextIndex and AdvanceIndex, and read
 * them with GetPointAt or GetPointFromEntity, each under a lock on the list. Once per frame the
 * static system handler gathers the distinct segments of every selected entity, reuses or creates
 * one pooled line object per segment, and removes objects whose segment is gone. The static
 * collections are shared by all instances and guarded by a lock on the type.
 */
namespace ZX.Components
{
    using DXVision;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;
    using ZX;
    using ZX.Entities;
    using ZX.GUI;

    internal sealed class CRallyPoint : ZXComponent, IDXSystem
    {
        /// <summary>
        /// Applied to every segment built from this path, so one path is drawn in a single mode and
        /// colour.
        /// </summary>
        private TMode mode;
        private List<PointF> path = new List<PointF>();
        /// <summary>
        /// Reused buffer returned by Segments; its contents are replaced on every read.
        /// </summary>
        private List<(PointF, PointF, TMode)> segments = new List<(PointF, PointF, TMode)>(2);

        public CRallyPoint()
        {
            this.Mode = TMode.RallyPoint;
        }

        public override string Description
        {
            get
            {
                return "RP";
            }
        }
        /// <summary>
        /// The next waypoint is element 1, because element 0 stands for the entity's own position;
        /// with fewer than two points there is none and null is returned.
        /// </summary>
        public PointF? GetNextWaypoint()
        {
            lock (this.Path)
            {
                if (this.Path.Count < 2)
                {
                    return default(PointF?);
                }
                return new PointF?(this.Path[1]);
            }
        }

        /// <summary>
        /// Null drops element 1 if it exists; a value is ignored on an empty path, appended when
        /// only the start point exists, and otherwise overwrites element 1.
        /// </summary>
        public void SetNextWaypoint(PointF? point)
        {
            lock (this.Path)
            {
                if (!point.HasValue)
                {
                    if (this.Path.Count > 1)
                    {
                        this.Path.RemoveAt(1);
                    }
                    return;
                }
                if (this.Path.Count == 0)
                {
                    return;
                }
                if (this.Path.Count == 1)
                {
                    this.Path.Add(point.Value);
                    return;
                }
                this.Path[1] = point.Value;
            }
        }

        public TMode Mode
        {
            get
            {
                return this.mode;
            }
            set
            {
                this.mode = value;
            }
        }

        public List<PointF> Path
        {
            get
            {
                return this.path;
            }
            set
            {
                this.path = value;
            }
        }
        /// <summary>
        /// Builds one segment per consecutive pair, all in the current Mode, so three points give
        /// two segments and one or zero points give none. Callers get the shared buffer, which the
        /// next read clears.
        /// </summary>
        public List<(PointF Point1, PointF Point2, TMode Mode)> Segments
        {
            get
            {
                lock (this.Path)
                {
                    this.segments.Clear();
                    for (int i = 0; i < this.Path.Count - 1; i++)
                    {
                        this.segments.Add((this.Path[i], this.Path[i + 1], this.Mode));
                    }
                    return this.segments;
                }
            }
        }

        public void ClearPath()
        {
            lock (this.Path)
            {
                this.Path.Clear();
            }
        }

        /// <summary>
        /// At eight or more points the new point is refused with a click sound and a red PATH_FULL
        /// message shown with a duration argument of 2000.
        /// </summary>
        public void AddPoint(PointF point, int index)
        {
            lock (this.Path)
            {
                if (this.Path.Count >= 8)
                {
                    SoundManager.Instance.PlayInterfaceClick();
                    SelectionController.GetInstance().ShowMessage(ZXComponent.Translate("PATH_FULL"), Color.Red, 2000);
                }
                else
                {
                    // A negative index means append; any other index is passed to Insert, which
                    // needs it to be between 0 and Count.
                    if (index < 0)
                    {
                        this.Path.Add(point);
                    }
                    else
                    {
                        this.Path.Insert(index, point);
                    }
                    // Merges the new point with a neighbour it landed within 0.7 of.
                    this.RemoveClosePoints();
                }
            }
        }

        /// <summary>
        /// Returns index + 1 until the last point is reached, then a negative value that GetPointAt
        /// reads as its absolute value. With four points the sequence from 0 is 1, 2, 3, -2, -1, 0,
        /// 1, so the walk bounces back down the path and then forward again.
        /// </summary>
        public int GetNextIndex(int index)
        {
            lock (this.Path)
            {
                if (index >= (this.Path.Count - 1))
                {
                    return (-index + 1);
                }
                return (index + 1);
            }
        }

        /// <summary>
        /// For a positive index the first point is dropped and the same index is returned, so it
        /// now refers to the following point: index 1 on [A, B, C] leaves [B, C] and 1 points at C.
        /// Zero or negative indices just increase by one.
        /// </summary>
        public int AdvanceIndex(int index)
        {
            lock (this.Path)
            {
                if (index > 0)
                {
                    this.Path.RemoveAt(0);
                    return index;
                }
                return (index + 1);
            }
        }
        /// <summary>
        /// Negative indices are read as their absolute value and indices past the end are clamped
        /// to the last point, so -2 on a four-point path gives point 2 and 9 gives point 3.
        /// </summary>
        public PointF? GetPointAt(int index)
        {
            lock (this.Path)
            {
                // Any exception yields null unless a debugger is attached, in which case it
                // propagates.
                try
                {
                    if (this.Path.Count == 0)
                    {
                        return default(PointF?);
                    }
                    if (index < 0)
                    {
                        index = -index;
                    }
                    if (index >= this.Path.Count)
                    {
                        index = this.Path.Count - 1;
                    }
                    return new PointF?(this.Path[index]);
                }
                catch when (!DXVision.DXGame.IsDebuggerAttached)
                {
                    return default(PointF?);
                }
            }
        }
        /// <summary>
        /// Refreshes element 0 with the entity's current position when there is a next point, so
        /// the first segment always starts at the entity. Negative indices give null and indices
        /// past the end give the last point.
        /// </summary>
        public PointF? GetPointFromEntity(int index)
        {
            lock (this.Path)
            {
                try
                {
                    if (this.Path.Count == 0)
                    {
                        return default(PointF?);
                    }
                    if (this.Path.Count > 1)
                    {
                        this.Path[0] = base.Entity.Position;
                    }
                    if (index < 0)
                    {
                        return default(PointF?);
                    }
                    if (index >= this.Path.Count)
                    {
                        return new PointF?(this.Path[this.Path.Count - 1]);
                    }
                    return new PointF?(this.Path[index]);
                }
                catch when (!DXVision.DXGame.IsDebuggerAttached)
                {
                    return default(PointF?);
                }
            }
        }

        public TTemplateConfiguration GetTemplateConfiguration()
        {
            return (base.TemplateConfiguration as TTemplateConfiguration);
        }

        protected override void OnEntityAttached()
        {
        }

        /// <summary>
        /// SetNextWaypoint runs before the clear, then the mode returns to RallyPoint and the
        /// cached segments are emptied.
        /// </summary>
        protected override void OnReset()
        {
            this.SetNextWaypoint(default(PointF?));
            this.Mode = TMode.RallyPoint;
            this.Path.Clear();
            this.segments.Clear();
        }

        /// <summary>
        /// Walks backwards so RemoveAt does not shift points still to be checked. Point i is
        /// dropped when it lies within 0.7 of point i + 1. The start point and the last point are
        /// never removed: on [A, B, C] with B close to C the result is [A, C].
        /// </summary>
        public void RemoveClosePoints()
        {
            lock (this.Path)
            {
                for (int i = this.Path.Count - 2; i >= 1; i--)
                {
                    if (this.Path[i].InRange(this.Path[i + 1], 0.7f))
                    {
                        this.Path.RemoveAt(i);
                    }
                }
            }
        }

        /// <summary>
        /// Segments currently wanted on screen, rebuilt every frame from the selected entities.
        /// </summary>
        private static HashSet<(PointF Point1, PointF Point2, TMode Mode)> visibleSegments = new HashSet<(PointF Point1, PointF Point2, TMode Mode)>();
        /// <summary>
        /// Drawn line objects; each Tag holds the (start, end, mode) tuple it draws.
        /// </summary>
        private static List<DXObject> segmentObjects = new List<DXObject>();
        /// <summary>
        /// Scratch list of all rally point components, refilled each frame.
        /// </summary>
        private static List<CRallyPoint> rallyPoints = new List<CRallyPoint>();
        /// <summary>
        /// Removes every drawn line from the scene and forgets both the objects and the visible
        /// set.
        /// </summary>
        private static void ClearSegmentObjects()
        {
            lock (typeof(CRallyPoint))
            {
                foreach (DXObject segmentObject in segmentObjects)
                {
                    segmentObject.RemoveFromScene();
                }
                visibleSegments.Clear();
                segmentObjects.Clear();
            }
        }

        /// <summary>
        /// Builds a pooled line stretched from one point to the other, carrying a pulsing arrow
        /// child, and coloured by mode.
        /// </summary>
        private static DXObject CreateSegmentObject(TMode segmentMode, PointF from, PointF to)
        {
            DXObject lineObject = DXPool.New<DXObject>();
            if (lineObject == null)
            {
                DXLog.Write("DXEngineException.PoolRequestNotImplementedAndReturnedNull");
            }
            lineObject.SaveInThePoolWhenRemovedFromScene = true;
            ImageCatalog.ImageGroupTwo2.GetGalleryImage2820637099286317476().SetImageFor(lineObject);
            lineObject.ImageStyle = DXObjectState.TImageStyle.Tile;
            lineObject.Height = 0.16f;
            // Tile width keeps the image's aspect ratio at the 0.16 line height, so tiles are not
            // stretched along the line.
            lineObject.TileSize = new SizeF((lineObject.Height * ImageCatalog.ImageGroupTwo2.GetImage2820637099286317476().Width) / ImageCatalog.ImageGroupTwo2.GetImage2820637099286317476().Height, lineObject.Height);
            try
            {
                // Shifting the tile offset by one tile width over 500 makes the pattern appear to
                // move along the line.
                lineObject.Animation.NewClip(true, false).NewTransition(500).RangeTileOffset = new DXRange<PointF?>(new PointF?(new PointF(0f, 0f)), new PointF?(new PointF(-lineObject.TileSize.Width, 0f)));
            }
            catch
            {
                DXLog.Write("err");
                throw;
            }
            lineObject.Z = 1000;
            lineObject.TileAligned = false;
            // Width, angle toward the end point and centre on the midpoint together make the line
            // span exactly from start to end.
            lineObject.Width = from.DistanceTo(to);
            lineObject.Angle = DXHelper_Point.AngleToLookAt(from, to, 0f);
            lineObject.Center = from.GetMiddlePointWith(to);
            DXObject arrowObject = DXPool.New<DXObject>();
            if (arrowObject == null)
            {
                DXLog.Write("DXEngineException.PoolRequestNotImplementedAndReturnedNull");
            }
            arrowObject.SaveInThePoolWhenRemovedFromScene = true;
            ImageCatalog.ImageGroupOne2.GetGalleryImage665525641100940245().SetImageFor(arrowObject);
            arrowObject.BlendMode = DXObject.TBlendMode.Add;
            try
            {
                // The arrow pulses between 0.9 and 1.1 scale in a seamless loop.
                arrowObject.Animation.NewClip(true, false).NewTransition(500).RangeScalingXY = new DXRange<float?>(new float?(0.9f), new float?(1.1f));
                arrowObject.Animation.Clips[0].AddTransitionsToSeamlessLoop();
            }
            catch
            {
                DXLog.Write("err");
                throw;
            }
            arrowObject.MaxDimension = 0.4f;
            // The arrow sits at the line's inner middle-right point and is a child, so it moves
            // with the line.
            arrowObject.Center = lineObject.InnerMiddleRight;
            lineObject.AddObject(arrowObject);
            // RallyPoint lines are white at 0.7 opacity; Patrol, Travel and Attack use aqua,
            // yellow-green and orange-red at 0.8. The mask set here is replaced by a width-based
            // one when the line is spawned.
            if (segmentMode == TMode.RallyPoint)
            {
                lineObject.ColorHue = Color.White;
                lineObject.Opacity = 0.7f;
                arrowObject.Opacity = 0.7f;
                lineObject.BlendMode = DXObject.TBlendMode.Add;
                lineObject.MaskImage = ImageCatalog.ExtendedImages.ExtendedImage13();
            }
            else if (segmentMode == TMode.Patrol)
            {
                lineObject.ColorHue = Color.Aqua;
                lineObject.MaskImage = ImageCatalog.ExtendedImages.ExtendedImage13();
                lineObject.Opacity = 0.8f;
                arrowObject.Opacity = 0.8f;
                lineObject.BlendMode = DXObject.TBlendMode.Add;
            }
            else if (segmentMode == TMode.Travel)
            {
                lineObject.ColorHue = Color.YellowGreen;
                lineObject.MaskImage = ImageCatalog.ExtendedImages.ExtendedImage13();
                lineObject.Opacity = 0.8f;
                arrowObject.Opacity = 0.8f;
                lineObject.BlendMode = DXObject.TBlendMode.Add;
            }
            else if (segmentMode == TMode.Attack)
            {
                lineObject.ColorHue = Color.OrangeRed;
                lineObject.MaskImage = ImageCatalog.ExtendedImages.ExtendedImage13();
                lineObject.Opacity = 0.8f;
                arrowObject.Opacity = 0.8f;
                lineObject.BlendMode = DXObject.TBlendMode.Add;
            }
            return lineObject;
        }

        /// <summary>
        /// Re-fits an existing line to new endpoints and re-centres its first child, the arrow, at
        /// the new middle-right point.
        /// </summary>
        private static void UpdateSegmentObject(DXObject lineObject, PointF from, PointF to)
        {
            lineObject.Width = from.DistanceTo(to);
            lineObject.Angle = DXHelper_Point.AngleToLookAt(from, to, 0f);
            lineObject.Center = from.GetMiddlePointWith(to);
            lineObject.Children.First<DXObject>().Center = lineObject.InnerMiddleRight;
        }

        #region IDXSystem
        void IDXSystem.System_OnDispose()
        {
            ClearSegmentObjects();
        }

        void IDXSystem.System_OnLoad()
        {
        }

        void IDXSystem.System_OnFinishFrame()
        {
        }

        void IDXSystem.System_OnSetCamera()
        {
        }

        /// <summary>
        /// Runs each frame: collects the wanted segments, reuses lines whose start point moved,
        /// spawns lines for new segments unless a similar one is shown, then removes lines no
        /// longer wanted.
        /// </summary>
        void IDXSystem.System_OnStartFrame()
        {
            lock (typeof(CRallyPoint))
            {
                // In demo mode no path lines are drawn at all.
                if (GameMain.isDemoOverride)
                {
                    ClearSegmentObjects();
                    return;
                }
                rallyPoints.Clear();
                rallyPoints.AddRange(DXGame.Current.ComponentsOfType<CRallyPoint>());
                visibleSegments.Clear();
                // Only entities with a non-empty path that are currently selected contribute;
                // Distinct merges identical segments shared by several entities.
                visibleSegments.AddRange(rallyPoints.Where<CRallyPoint>(rallyPoint =>
                    rallyPoint.Path.Count > 0 && ((rallyPoint.Entity as ZX.Entities.ZXEntity).GetSelectable().Selected)
                ).SelectMany(rallyPoint => rallyPoint.Segments).Distinct());
                // The merge distance grows with the number of segments and is capped at 2: 5
                // segments give 0.9, 16 or more give 2.
                float tolerance = Math.Min(2f, 0.4f + visibleSegments.Count / 10f);
                foreach (var segment in visibleSegments)
                {
                    // For Travel and Attack segments without an exact line, a line with the same
                    // mode and end point but another start that is no longer wanted is retagged
                    // and moved. This keeps one object while the start point follows the moving
                    // entity instead of spawning a new line each frame.
                    if (segment.Mode != TMode.RallyPoint && segment.Mode != TMode.Patrol && !segmentObjects.Any(candidate => candidate.Tag.Equals(segment)))
                    {
                        foreach (var existingObject in segmentObjects)
                        {
                            var tag = ((ValueTuple<PointF, PointF, TMode>)existingObject.Tag);
                            if (tag.Item3 == segment.Mode && tag.Item2 == segment.Point2 && tag.Item1 != segment.Point1 && !visibleSegments.Contains(tag))
                            {
                                existingObject.Tag = new ValueTuple<PointF, PointF, TMode>(segment.Point1, segment.Point2, segment.Mode);
                                UpdateSegmentObject(existingObject, segment.Point1, segment.Point2);
                                break;
                            }
                        }
                    }
                }
                // Taken after the retagging, so moved lines already count as shown.
                HashSet<(PointF Point1, PointF Point2, TMode Mode)> soFarSegments = segmentObjects.Select(candidate => ((ValueTuple<PointF, PointF, TMode>)candidate.Tag)).ToHashSet();
                var shouldSpawnNewSegments = visibleSegments.Where(candidate => !soFarSegments.Contains(candidate));
                DXObject segmentObject;
                foreach (var segment in shouldSpawnNewSegments)
                {
                    bool alreadyShown = false;
                    // A segment is skipped when a shown segment of the same mode has both
                    // endpoints within the tolerance; segments added in this loop count too, so
                    // near-identical paths of several selected units draw one line.
                    foreach (var existing in soFarSegments)
                    {
                        if (existing.Mode == segment.Mode && existing.Point1.InRange(segment.Point1, tolerance) && existing.Point2.InRange(segment.Point2, tolerance))
                        {
                            alreadyShown = true;
                            break;
                        }
                    }
                    if (!alreadyShown)
                    {
                        segmentObject = CreateSegmentObject(segment.Mode, segment.Point1, segment.Point2);
                        segmentObject.Tag = segment;
                        segmentObject.Z = DXWorldGrid.GetZ(DXTypeOfLevelZ.AnyoneInTheTop_TASK_10, segmentObject.Center, 0f, 0, 0);
                        // Shorter lines get a different mask image: under 2, under 4, under 8, and
                        // 8 or more each use their own.
                        if (segmentObject.Width < 2f)
                        {
                            segmentObject.MaskImage = ImageCatalog.ExtendedImages.ExtendedImage14();
                        }
                        else if (segmentObject.Width < 4f)
                        {
                            segmentObject.MaskImage = ImageCatalog.ExtendedImages.ExtendedImage13();
                        }
                        else if (segmentObject.Width < 8f)
                        {
                            segmentObject.MaskImage = ImageCatalog.ExtendedImages.ExtendedImage12();
                        }
                        else
                        {
                            segmentObject.MaskImage = ImageCatalog.ExtendedImages.ExtendedImage15();
                        }
                        DXIsometricGridObject.Current.IsometricMiddle.AddObject(segmentObject);
                        segmentObjects.Add(segmentObject);
                        soFarSegments.Add(segment);
                    }
                }
                // Every shown segment that is no longer wanted has its line removed from the scene
                // and from the list.
                foreach (var segment in soFarSegments)
                {
                    if (!visibleSegments.Contains(segment))
                    {
                        segmentObject = segmentObjects.FirstOrDefault<DXObject>(candidate => candidate.Tag.Equals(segment));
                        segmentObject.RemoveFromScene();
                        segmentObjects.Remove(segmentObject);
                    }
                }
            }
        }
        void IDXSystem.System_OnStartUpdate()
        {
        }

        void IDXSystem.System_OnFinishUpdate()
        {
        }

        /// <summary>
        /// World creation and adding or removing the world from the scene discard all drawn lines.
        /// </summary>
        void IDXSystem.System_OnWorldCreated()
        {
            ClearSegmentObjects();
        }

        void IDXSystem.System_OnWorldAddedToScene()
        {
            ClearSegmentObjects();
        }

        void IDXSystem.System_OnWorldRemovedFromScene()
        {
            ClearSegmentObjects();
        }
        #endregion

        #region TTemplateConfiguration
        public sealed class TTemplateConfiguration : DXTemplateConfiguration
        {
            public TTemplateConfiguration()
            {
            }
        }
        #endregion

        /// <summary>
        /// Chooses the colour and the retargeting rule for drawn segments; RallyPoint and Patrol
        /// lines are never moved to a new start point.
        /// </summary>
        public enum TMode
        {
            RallyPoint = 0,
            Patrol = 1,
            Travel = 2,
            Attack = 3,
        }
    }
}
