/*
 * Steers an entity toward an optional target position, either in a straight line or along a list
 * of grid cells from a pathfinding request that may finish later through a callback.
 * UpdateMovement runs on the entity's update event. It turns the entity toward TargetAngle and, on
 * IA frames, samples position history to detect arrival or a stalled unit, handles jumps and calls
 * RequestPath. RequestPath fills m_MinPath, either directly or through OnPathFoundCallback, and
 * copies it into Path on a later call. UpdatePhysicsMovement runs at the start of the physics
 * step: it pushes the body toward the jump destiny, the first Path cell or the target, or holds
 * the body still when there is no target. A reached waypoint is flagged in the physics step and
 * only removed from Path by the next UpdateMovement.
 */
using DXVision;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using ZX.Commands;
using ZX.Entities;

namespace ZX.Components
{
    /// <summary>
    /// Moves an entity towards a target position.
    /// </summary>
    internal sealed class CMovable : ZXComponent
    {
        #region Static

        /// <summary>
        /// When false, UpdateDebugObjects still removes the old markers but creates no new ones.
        /// </summary>
        public static bool showPathMarkers = true;
        /// <summary>
        /// When true, markers are drawn only while exactly one object is in
        /// CSelectable.SelectedObjects.
        /// </summary>
        public static bool markersOnlyForSingleSelection = true;

        #endregion

        #region Variables

        /// <summary>
        /// Marker objects owned by UpdateDebugObjects; it removes every one from the scene and
        /// rebuilds the list on each call.
        /// </summary>
        private List<DXObject> m_DEBUG_Objects;

        /// <summary>
        /// Remaining waypoint cells, nearest first. Index 0 is the cell being steered to; it is
        /// removed after ApplyForceTowards reports it as reached.
        /// </summary>
        private List<Point> m_Path = new List<Point>();

        /// <summary>
        /// Backing field of TargetPosition; null means no movement is requested and the physics
        /// step holds the body instead.
        /// </summary>
        private PointF? m_TargetPosition;

        /// <summary>
        /// Raised by ClearTarget and lowered again on the next IA pass of UpdateMovement.
        /// </summary>
        private bool m_ChangeToStopState = false;

        /// <summary>
        /// Path result waiting to be adopted. It is set by OnPathFoundCallback, by the synchronous
        /// FindPath call or by the three-cell detour in RequestPath, and RequestPath sets it back
        /// to null when it copies it into Path.
        /// </summary>
        private List<Point> m_MinPath;

        /// <summary>
        /// Target passed to the previous RequestPath call; a different value on the next call is
        /// what marks the target as changed.
        /// </summary>
        private PointF m_LastDestinyProcessed;

        /// <summary>
        /// Desired facing in degrees, kept in [0, 360) by the TargetAngle setter; LookingDestiny
        /// turns Entity.Angle toward it by up to 18 degrees per update.
        /// </summary>
        private float m_TargetAngle;

        /// <summary>
        /// Animation progress at which the speed bell peaks; 0 turns the bell off in
        /// ApplyForceTowards. Chosen from the walking or running parameters by
        /// RecalcBellWalkingFactor.
        /// </summary>
        private float m_BellFactor;

        /// <summary>
        /// Picks the speed formula in GetCurrentSpeed; Jump also makes MoveTowardsCurrentDestiny
        /// steer to JumpDestiny.
        /// </summary>
        private TMovementMode m_MovementMode;

        /// <summary>
        /// Size in cells.
        /// </summary>
        private int m_OriginalSizeInCells = 1;

        /// <summary>
        /// One-second position samples: 0 holds the newest sample, 1 the one before. The
        /// float.MinValue start makes the first comparison count as movement.
        /// </summary>
        private PointF m_LastStablePos1 = new PointF(float.MinValue, float.MinValue);

        /// <summary>
        /// Newest one-second sample; also set to the entity position whenever the target changes.
        /// </summary>
        private PointF m_LastStablePos0 = new PointF(float.MinValue, float.MinValue);

        /// <summary>
        /// Última posición del Body.
        /// </summary>
        private PointF m_LastPos1 = new PointF(float.MinValue, float.MinValue);

        /// <summary>
        /// Última posición del Body.
        /// </summary>
        private PointF m_LastPos0 = new PointF(float.MinValue, float.MinValue);

        /// <summary>
        /// Última posición calculada.
        /// </summary>
        private PointF m_LastTargetPosition1 = new PointF(float.MinValue, float.MinValue);

        /// <summary>
        /// Five-second position samples, 0 newest and 1 previous; compared to tell whether the unit
        /// progressed while following a path.
        /// </summary>
        private PointF m_LastTargetPosition0 = new PointF(float.MinValue, float.MinValue);

        /// <summary>
        /// Mass last written to the body. Every mass write compares against it first, so PhysicMass
        /// is set only when the value actually changes.
        /// </summary>
        private float m_LastMass;

        /// <summary>
        /// Normal mass, taken from Params.Mass in OnSceneAdded and restored by ApplyMass.
        /// </summary>
        private float m_MassToCalcForces;

        /// <summary>
        /// Heavy mass, 500 times the normal one, used to pin an idle body in place; for example
        /// Mass 2 gives 1000.
        /// </summary>
        private float m_MassToIncreaseWhenIAHold;

        /// <summary>
        /// Same 500 times factor, applied to a Human with no target while its animation action is
        /// Attack.
        /// </summary>
        private float m_MassToIncreaseWhenIAUnholdInAttack;

        /// <summary>
        /// Multiplier for the IsIAFrameModule arguments in RequestPath; for example 2 turns the 600
        /// check into 1200 and the 36 check into 72.
        /// </summary>
        private int m_PathFindingDelay = 1;

        /// <summary>
        /// When true, GetCurrentSpeed scales each mode's speed by the terrain speed of the entity's
        /// cell.
        /// </summary>
        private bool m_TargetSpeedFromTerrain = true;

        /// <summary>
        /// True only on the IA pass that took a new five-second sample.
        /// </summary>
        private bool m_HaveChangedInLastUpdates0;

        /// <summary>
        /// True when, at the last five-second sample, the entity was farther than one m_TargetSpeed
        /// from the sample before it.
        /// </summary>
        private bool m_HaveChangedInLastUpdates1;

        /// <summary>
        /// True while heading straight at the target with an empty Path; RequestPath then only
        /// re-checks the straight line from time to time.
        /// </summary>
        private bool m_TargetTryingToReachDestinyInLinear;

        /// <summary>
        /// True only on the IA pass that took a new two-second sample.
        /// </summary>
        private bool m_HaveChangedInLastUpdates2;

        /// <summary>
        /// True when, at the last two-second sample, the entity had moved more than 0.4 times
        /// m_TargetSpeed since the sample before.
        /// </summary>
        private bool m_PositionChanged0;

        /// <summary>
        /// Set by ApplyForceTowards when the body is close to its current point, and consumed by
        /// UpdateMovement, which drops Path[0].
        /// </summary>
        private bool m_WayPointReached;

        /// <summary>
        /// Backing field of Enable; when false, UpdateMovement does nothing and
        /// UpdatePhysicsMovement only restores the normal mass.
        /// </summary>
        private bool m_Enable;

        /// <summary>
        /// True only on the IA pass that took a new one-second sample.
        /// </summary>
        private bool m_StableChecked;

        /// <summary>
        /// Result of the latest one-second comparison: moved more than 0.4 times m_TargetSpeed
        /// since the previous sample.
        /// </summary>
        private bool m_WasMovedSince1sAgo;

        /// <summary>
        /// Game time of the last five-second sample.
        /// </summary>
        private int m_LastDelayPathFindingTime;

        /// <summary>
        /// Game time of the last two-second sample.
        /// </summary>
        private int m_LastTimeMove;

        /// <summary>
        /// Game time of the last one-second sample.
        /// </summary>
        private int m_LastTimeStableTime;

        /// <summary>
        /// Reset to 10 on every target change and on reset.
        /// </summary>
        private int m_NTriesToImproveMinDistanceWithTarget;

        /// <summary>
        /// Reset to float.MaxValue on target change, on reset and when a new path is adopted.
        /// </summary>
        private float m_MinDistanceWithTarget;

        /// <summary>
        /// Game time of the last target change, or of the switch from path mode to direct mode; the
        /// give-up timeouts and LastTimeCheckMove measure from it.
        /// </summary>
        private int m_TimeTargetPositionChanged;

        /// <summary>
        /// Lets UpdateMovement see the switch from following a multi-cell Path to steering
        /// directly, which restarts the timeout clock.
        /// </summary>
        private bool m_WasInPathModeLastUpdate;

        /// <summary>
        /// Landing point while a jump is in progress; null otherwise, and IsJumping reads exactly
        /// that.
        /// </summary>
        private PointF? m_JumpDestiny;

        /// <summary>
        /// Speed used by GetCurrentSpeed in Jump mode, computed when the jump starts.
        /// </summary>
        private float m_JumpSpeed;

        /// <summary>
        /// Set true on an exact arrival, within 0.2 of the target, and false when movement is
        /// abandoned.
        /// </summary>
        private bool m_StopOnArrival;

        /// <summary>
        /// Mask for the straight-line IsFreePhysicPath checks in RequestPath; set to 0 when the
        /// body has no category mask.
        /// </summary>
        private uint m_PathFindingMask;

        /// <summary>
        /// Speed for the current update, refreshed by UpdateMovement from GetCurrentSpeed before
        /// anything reads it.
        /// </summary>
        private float m_TargetSpeed = 1;

        /// <summary>
        /// Position step computed by SimulateMove for entities without a physical body.
        /// </summary>
        private PointF m_NewPosition;

        /// <summary>
        /// Current pathfinding request. A non-null Destiny on it is what WaitingForPathfinding and
        /// GetDestinyCell report, even after the request is done and until its result is adopted.
        /// </summary>
        private DXWorldGrid.PathFindingRequest m_PathFindingRequest;

        /// <summary>
        /// Reusable list for the short three-cell detour; m_MinPath may point at it, and adopting
        /// it copies the cells into Path with AddRange.
        /// </summary>
        private List<Point> m_TempPath = new List<Point>();

        /// <summary>
        /// Starts from the same values that the TargetPosition setter and OnReset restore: 10
        /// tries, an unbounded minimum distance and enabled.
        /// </summary>
        public CMovable()
        { 
            this.NTriesToImproveMinDistanceWithTarget = 10;
            this.MinDistanceWithTarget = float.MaxValue;
            this.Enable = true;
        }

        /// <summary>
        /// The description text comes from the string table by numeric key.
        /// </summary>
        public override string Description => StringTable.Lookup(-474410196);

        /// <summary>
        /// Hooks the per-frame handlers: UpdateMovement on the entity update and
        /// UpdatePhysicsMovement at the start of the physics update.
        /// </summary>
        protected override void OnEntityAttached()
        {
            base.Entity.EventOnUpdate += this.UpdateMovement;
            base.Entity.EventOnStartUpdatePhysics += this.UpdatePhysicsMovement;

            // Entities that are not ZXEntity keep the default delay of 1.
            if (this.Entity is ZXEntity zxc)
            {
                // Scales every IsIAFrameModule interval used in RequestPath.
                this.m_PathFindingDelay = zxc.FactorDelayPathFindingPerformace;
            }
        }

        /// <summary>
        /// Rebuilds the debug markers: it removes the previous ones, then, when markers are on and
        /// this entity is the selected one, adds a red square on each Path cell and a green square
        /// on the target.
        /// </summary>
        private void UpdateDebugObjects()
        {
            // Create
            if (this.m_DEBUG_Objects == null)
            {
                this.m_DEBUG_Objects = new List<DXObject>();
            }

            // Remove
            foreach (var c in this.m_DEBUG_Objects)
            {
                c.RemoveFromScene();
            }

            // The list is emptied here so that a disabled or unselected state leaves no stale
            // references behind.
            this.m_DEBUG_Objects.Clear();

            // Create
            if (CMovable.showPathMarkers)
            {
                if (!markersOnlyForSingleSelection || CSelectable.SelectedObjects.Count == 1)
                {
                    if (this.Entity.HasComponent<CSelectable>() && this.Entity.GetComponent<CSelectable>().Selected)
                    {
                        // Markers are added to the scene while holding the logic lock, and Path is
                        // enumerated through a ToList copy so that changes to it cannot break the
                        // loop.
                        lock (DXGame.SyncLogic)
                        {
                            // Dibujar Path
                            foreach (var c in this.m_Path.ToList())
                            {
                                var pathMarker = new DXObject(null, DXImage.FromColor(Color.Red));
                                pathMarker.Size = new SizeF(0.2f, 0.2f);
                                DXIsometricGridObject.Current.IsometricAbove.AddObject(pathMarker);
                                // GetPointForCell is used so that the markers sit on the same
                                // points the body is steered to, including the even-size offset.
                                pathMarker.Location = this.GetPointForCell(c);
                                this.m_DEBUG_Objects.Add(pathMarker);
                            }

                            // Dibujar destino
                            if (this.TargetPosition.HasValue)
                            {
                                var destinationMarker = new DXObject(null, DXImage.FromColor(Color.Green));
                                destinationMarker.Size = new SizeF(0.2f, 0.2f);
                                DXIsometricGridObject.Current.IsometricAbove.AddObject(destinationMarker);
                                destinationMarker.Location = this.TargetPosition.Value;
                                this.m_DEBUG_Objects.Add(destinationMarker);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Yields null when the template configuration has another type, because of the as cast.
        /// </summary>
        public TTemplateConfiguration GetTemplateConfiguration()
        {
            return this.TemplateConfiguration as CMovable.TTemplateConfiguration;
        }

        /// <summary>
        /// Destination cell of the current request, or null when there is no request.
        /// </summary>
        private Point? GetDestinyCell()
        {
            return this.m_PathFindingRequest?.Destiny;
        }

        #endregion

        /// <summary>
        /// Indica si el elemento se ha movido en el último segundo.
        /// </summary>
        public bool WasMovedSince1sAgo
        {
            // Updated only on IA passes with a target, once per second, so it keeps its last value
            // after the target is cleared.
            get
            {
                return this.m_WasMovedSince1sAgo;
            }
        }

        #region Properties

        /// <summary>
        /// Habilita o deshabilita este componente.
        /// </summary>
        public bool Enable
        {
            get
            {
                return this.m_Enable;
            }
            // Disabling does not clear the target or Path; movement resumes from the same state
            // when re-enabled.
            set
            {
                this.m_Enable = value;
            }
        }

        /// <summary>
        /// Position of this component in the component update order.
        /// </summary>
        public override int Order => 11;

        /// <summary>
        /// Target where this component must go. If value is NULL, then this component
        /// does nothing.
        /// </summary>
        [Category("Target")]
        public PointF? TargetPosition
        {
            get
            {
                return this.m_TargetPosition;
            }

            // Assigning the current value does nothing, so repeated assignments of the same target
            // do not restart the stall timers.
            set
            {
                if (value != this.m_TargetPosition)
                {
                    // Register last re-target time
                    this.TimeTargetPositionChanged = DXGame.Current.GameTimeInt;
                    // A new target restarts every timer and position sample from now and from the
                    // current position, so stall detection measures progress from the retarget
                    // point.
                    this.m_HaveChangedInLastUpdates0 = false;
                    this.m_StableChecked = false;
                    this.SetTimeLastStableTime(this.TimeTargetPositionChanged);
                    this.SetTimeLastMove(this.TimeTargetPositionChanged);
                    this.SetLastDelayPathFindingTime(this.TimeTargetPositionChanged);
                    if (this.Entity != null)
                    {
                        this.m_LastStablePos0 = this.Entity.Position;
                        this.m_LastPos0 = this.Entity.Position;
                        this.m_LastTargetPosition0 = this.Entity.Position;
                    }

                    this.MinDistanceWithTarget = float.MaxValue;
                    this.NTriesToImproveMinDistanceWithTarget = 10;

                    this.m_TargetPosition = value;

                    // Clearing the target drops any pending request; Path itself is left as it is.
                    if (value == null)
                    {
                        this.CancelPathFinding();
                    }
                }
            }
        }

        /// <summary>
        /// All cells that compose the destination path that the entity we have.
        /// </summary>
        [Category("Path")]
        public List<Point> Path
        {
            get
            {
                return this.m_Path;
            }

            // Replaces the list reference; the debug and path code read whichever list is current.
            set
            {
                this.m_Path = value;
            }
        }

        /// <summary>
        /// Angle to face.
        /// </summary>
        [Category("Target")]
        [Browsable(false)]
        public float TargetAngle
        {
            get
            {
                return this.m_TargetAngle;
            }

            // A single wrap keeps the angle in range; for example -30 becomes 330 and 370 becomes
            // 10.
            set
            {
                if (value == this.m_TargetAngle)
                {
                    return;
                }

                this.m_TargetAngle = value;

                if (this.m_TargetAngle < 0)
                {
                    this.m_TargetAngle += 360;
                }

                if (this.m_TargetAngle >= 360)
                {
                    this.m_TargetAngle -= 360;
                }
            }
        }

        /// <summary>
        /// Position when the current min path was created.
        /// </summary>
        [Browsable(false)]
        [Category("Target")]
        public PointF LastDestinyProcessed
        {
            get
            {
                return this.m_LastDestinyProcessed;
            }

            private set
            {
                this.m_LastDestinyProcessed = value;
            }
        }

        /// <summary>
        /// Movement mode.
        /// </summary>
        [Browsable(false)]
        [Category("Movement")]
        public TMovementMode MovementMode
        {
            get
            {
                return this.m_MovementMode;
            }

            // Changing the mode recomputes the bell factor. UpdateJump writes m_MovementMode
            // directly, so jumping and landing keep the previous factor.
            set
            {
                if (value == this.m_MovementMode)
                {
                    return;
                }

                this.m_MovementMode = value;

                this.RecalcBellWalkingFactor();
            }
        }

        /// <summary>
        /// Walk and WalkFast use the walking bell factor, Run and Jump the running one; nothing
        /// changes for entities that are not ZXEntity.
        /// </summary>
        private void RecalcBellWalkingFactor()
        {
            if (this.Entity is ZXEntity zxc)
            {
                if (this.m_MovementMode == TMovementMode.Walk || this.m_MovementMode == TMovementMode.WalkFast)
                {
                    this.m_BellFactor = zxc.GetDefaultParams().BellWalkingFactor;
                }
                else
                {
                    this.m_BellFactor = zxc.GetDefaultParams().BellRunningFactor;
                }
            }
        }

        /// <summary>
        /// Accessors for the three sample timestamps that UpdateMovement and the TargetPosition
        /// setter keep.
        /// </summary>
        private int GetLastDelayPathFindingTime()
        {
            return this.m_LastDelayPathFindingTime;
        }

        private void SetLastDelayPathFindingTime(int vp)
        {
            this.m_LastDelayPathFindingTime = vp;
        }

        private int GetTimeLastMove()
        {
            return this.m_LastTimeMove;
        }

        private void SetTimeLastMove(int vp)
        {
            this.m_LastTimeMove = vp;
        }

        private int GetTimeLastStableTime()
        {
            return this.m_LastTimeStableTime;
        }

        private void SetTimeLastStableTime(int vp)
        {
            this.m_LastTimeStableTime = vp;
        }

        /// <summary>
        /// Max number of tries to improve the min test distance with target.
        /// </summary>
        [Category("Movement")]
        public int NTriesToImproveMinDistanceWithTarget
        {
            get
            {
                return this.m_NTriesToImproveMinDistanceWithTarget;
            }

            set
            {
                this.m_NTriesToImproveMinDistanceWithTarget = value;
            }
        }

        /// <summary>
        /// Min test distance with target.
        /// </summary>
        [Category("Movement")]
        public float MinDistanceWithTarget
        {
            get
            {
                return this.m_MinDistanceWithTarget;
            }

            set
            {
                this.m_MinDistanceWithTarget = value;
            }
        }

        /// <summary>
        /// Time when th target position was updated.
        /// </summary>
        [Category("Movement")]
        public int TimeTargetPositionChanged
        {
            get
            {
                return this.m_TimeTargetPositionChanged;
            }

            set
            {
                this.m_TimeTargetPositionChanged = value;
            }
        }

        /// <summary>
        /// Was in Path mode last update.
        /// </summary>
        [Category("Movement")]
        public bool WasInPathModeLastUpdate
        {
            get
            {
                return this.m_WasInPathModeLastUpdate;
            }

            set
            {
                this.m_WasInPathModeLastUpdate = value;
            }
        }

        [Category("Movement")]
        public bool IsJumping
        {
            get
            {
                return this.JumpDestiny.HasValue;
            }
        }

        [Category("Movement")]
        public PointF? JumpDestiny
        {
            get
            {
                return this.m_JumpDestiny;
            }

            set
            {
                this.m_JumpDestiny = value;
            }
        }

        [Category("Movement")]
        public float JumpSpeed
        {
            get
            {
                return this.m_JumpSpeed;
            }

            set
            {
                this.m_JumpSpeed = value;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Returns null for an empty Path, and also when reading the list throws.
        /// </summary>
        public Point? GetFirstPathCell()
        {
            Point? returnValue;
            try
            {
                if (this.m_Path.Count == 0)
                {
                    returnValue = null;
                    return returnValue;
                }

                returnValue = new Point?(this.m_Path[0]);
            }
            catch
            {
                Point? result;
                result = null;
                returnValue = result;
            }

            return returnValue;
        }

        /// <summary>
        /// Returns null for an empty Path; if reading throws, the read is tried again instead of
        /// returning.
        /// </summary>
        public Point? GetLastPathCell()
        {
            Point? returnValue;
            while (true)
            {
                try
                {
                    if (this.m_Path.Count == 0)
                    {
                        returnValue = null;
                        break;
                    }

                    returnValue = new Point?(this.m_Path[this.m_Path.Count - 1]);
                }
                catch
                {
                    continue;
                }

                break;
            }

            return returnValue;
        }

        /// <summary>
        /// Cell of the target position.
        /// </summary>
        /// <returns></returns>
        public Point? GetTargetCell()
        {
            if (!this.m_TargetPosition.HasValue)
            {
                return null;
            }

            // Point.Truncate rounds toward zero, so (3.7, -0.2) gives cell (3, 0).
            return new Point?(Point.Truncate(this.m_TargetPosition.Value));
        }

        /// <summary>
        /// Writes the field directly, so unlike the TargetPosition setter it resets no timers and
        /// cancels no request.
        /// </summary>
        public void SetTargetCell(Point? v)
        {
            this.m_TargetPosition = v == null ? new PointF?() : new PointF?(v.Value);
        }

        public bool GetStopOnArrival()
        {
            return this.m_StopOnArrival;
        }

        public void SetStopOnArrival(bool v)
        {
            this.m_StopOnArrival = v;
        }

        /// <summary>
        /// Speed for the current mode: walk, twice walk, the jump speed or run, each multiplied by
        /// the cell's terrain speed when m_TargetSpeedFromTerrain is set. For example WalkSpeed
        /// 1.5, WalkFast and cell speed 0.8 give 1.5 * 2 * 0.8 = 2.4.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        [Browsable(false)]
        public float GetCurrentSpeed()
        {
            if (this.m_TargetSpeedFromTerrain)
            {
                if (this.m_MovementMode == TMovementMode.Walk)
                {
                    return this.Params.WalkSpeed * CTerrainSpeed.GetCellSpeed(this.Entity.CellX, this.Entity.CellY);
                }
                else if (this.m_MovementMode == TMovementMode.WalkFast)
                {
                    return (this.Params.WalkSpeed * 2) * CTerrainSpeed.GetCellSpeed(this.Entity.CellX, this.Entity.CellY);
                }
                else if (this.m_MovementMode == TMovementMode.Jump)
                {
                    return this.JumpSpeed * CTerrainSpeed.GetCellSpeed(this.Entity.CellX, this.Entity.CellY);
                }
                else
                {
                    // Running human army units use the building-aware cell speed when this
                    // GameMain check passes.
                    if (GameMain.IsSteamOverlayAllowed() && this.Entity is HumanArmyUnit)
                    {
                        return this.Params.RunSpeed * CTerrainSpeed.GetCellSpeedWithBuildings(this.Entity.CellX, this.Entity.CellY);
                    }
                    else
                    {
                        return this.Params.RunSpeed * CTerrainSpeed.GetCellSpeed(this.Entity.CellX, this.Entity.CellY);
                    }
                }
            }
            else
            {
                if (this.m_MovementMode == TMovementMode.Walk)
                {
                    return this.Params.WalkSpeed;
                }
                else if (this.m_MovementMode == TMovementMode.WalkFast)
                {
                    return this.Params.WalkSpeed * 2;
                }
                else if (this.m_MovementMode == TMovementMode.Jump)
                {
                    return this.JumpSpeed;
                }
                else
                {
                    return this.Params.RunSpeed;
                }
            }
        }

        /// <summary>
        /// Size of the entity in cells.
        /// </summary>
        /// <returns></returns>
        public int GetRadiusCells()
        {
            return this.m_OriginalSizeInCells;
        }

        /// <summary>
        /// Milliseconds since the last target change.
        /// </summary>
        private int LastTimeCheckMove()
        {
            return DXGame.Current.GameTimeInt - this.TimeTargetPositionChanged;
        }

        /// <summary>
        /// Restores the state the component has after construction, including an empty Path and no
        /// pending request or result.
        /// </summary>
        protected override void OnReset()
        {
            this.NTriesToImproveMinDistanceWithTarget = 10;
            this.MinDistanceWithTarget = float.MaxValue;
            this.m_TargetPosition = null;
            this.m_Path.Clear();
            this.m_MinPath = null;
            this.m_LastDestinyProcessed = new PointF();
            this.m_LastTargetPosition1 = new PointF(float.MinValue, float.MinValue);
            this.m_LastTargetPosition0 = new PointF(float.MinValue, float.MinValue);
            this.m_LastPos1 = new PointF(float.MinValue, float.MinValue);
            this.m_LastPos0 = new PointF(float.MinValue, float.MinValue);
            this.m_PathFindingRequest = null;
            this.m_TargetAngle = 0;
            this.m_OriginalSizeInCells = 1;
            this.m_BellFactor = 0;
            this.m_MovementMode = TMovementMode.Walk;
            this.Enable = true;
            this.m_StableChecked = false;
            this.m_WasMovedSince1sAgo = false;
            this.m_LastStablePos1 = new PointF(float.MinValue, float.MinValue);
            this.m_LastStablePos0 = new PointF(float.MinValue, float.MinValue);

            this.m_TempPath.Clear();
            this.m_TargetSpeed = 1;
            this.m_PathFindingMask = 0;

            this.NewPosition = new PointF();
            this.JumpSpeed = 0;
            this.JumpDestiny = null;

            this.SetTimeLastStableTime(0);
            this.SetTimeLastMove(0);
            this.SetLastDelayPathFindingTime(0);

            this.WasInPathModeLastUpdate = false;
            this.TimeTargetPositionChanged = 0;
            this.m_HaveChangedInLastUpdates0 = false;
            this.m_HaveChangedInLastUpdates2 = false;
            this.m_PositionChanged0 = false;
            this.m_HaveChangedInLastUpdates1 = false;
            this.m_TargetTryingToReachDestinyInLinear = false;

            this.m_LastMass = 0;
            this.m_MassToCalcForces = 0;
            this.m_MassToIncreaseWhenIAHold = 0;
            this.m_MassToIncreaseWhenIAUnholdInAttack = 0;
            this.m_PathFindingDelay = 1;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public void UpdatePathfindingMask()
        {
            // Zombies and every other entity use different masks for the straight-line checks.
            this.m_PathFindingMask = this.Entity is Zombie ? 0x0001u : 0x3801u;

            if (this.Entity.BodyCategoryMask == 0)
            {
                // Si la entidad no tiene un cuerpo físico entonces no interviene en le generación del camino.
                this.m_PathFindingMask = 0;
            }
        }

        protected override void OnSceneAdded()
        {
            base.OnSceneAdded();

            this.UpdatePathfindingMask();

            // Derives the masses from Params.Mass, so they are fixed once the entity enters the
            // scene.
            this.m_MassToCalcForces = this.Params.Mass;
            this.m_MassToIncreaseWhenIAHold = this.m_MassToCalcForces * 500;
            this.m_MassToIncreaseWhenIAUnholdInAttack = this.m_MassToCalcForces * 500;
            this.m_LastMass = this.m_MassToCalcForces;
            // For example a radius of 0.4 gives ceil(0.8) = 1 cell and 0.6 gives ceil(1.2) = 2
            // cells; an even count shifts the points from GetPointForCell.
            this.m_OriginalSizeInCells = (int)Math.Ceiling(2 * this.Entity.Radius);

            RecalcBellWalkingFactor();

            // Assumes the entity is a ZXEntity; any other type makes this cast null.
            this.m_TargetSpeedFromTerrain = (this.Entity as ZXEntity).AffectedByTerrainSpeed;
        }

        /// <summary>
        /// Runs every update. Turning toward TargetAngle happens each time; the rest runs only on
        /// IA frames.
        /// </summary>
        public void UpdateMovement()
        {
            if (!this.Enable)
            {
                return;
            }

            // The waypoint flagged by the physics step is dropped here, so steering moves to the
            // next cell from the following physics step.
            if (this.m_WayPointReached)
            {
                if (this.Path.Count > 0)
                {
                    this.Path.RemoveAt(0);
                }
                this.m_WayPointReached = false;
            }

            // Calcular la velocidad actual ***************************
            this.m_TargetSpeed = this.GetCurrentSpeed();

            // Turning runs before the IA-frame gate so that rotation stays smooth between IA
            // passes.
            this.LookingDestiny();

            // Everything below runs only when IsIAFrameModule(4) holds.
            if (!this.IsIAFrameModule(4))
            {
                return;
            }

            // Facing the next waypoint is refreshed before the checks so that the code below sees
            // the current angle.
            this.UpdateCalcTargetAnimation();

            if (this.m_ChangeToStopState)
            {
                this.m_ChangeToStopState = false;
            }

            if (this.m_TargetPosition.HasValue)
            {
                this.m_HaveChangedInLastUpdates0 = false;
                // Comprobaciones cada X segundos **************************

                // Comprobar si la unidad se ha movido en los últimos 5 segundos
                if (this.GetLastDelayPathFindingTime() + 5000 < DXGame.Current.GameTimeInt)
                {
                    // The new sample is compared with the one taken about five seconds earlier,
                    // using one m_TargetSpeed as the radius.
                    this.m_LastTargetPosition1 = this.m_LastTargetPosition0;
                    this.m_LastTargetPosition0 = this.Entity.Position;
                    this.SetLastDelayPathFindingTime(DXGame.Current.GameTimeInt);
                    this.m_HaveChangedInLastUpdates0 = true;
                    this.m_HaveChangedInLastUpdates1 = !this.Entity.Position.InRange(this.m_LastTargetPosition1, this.m_TargetSpeed);
                }

                // Comprobar que la unidad ha cambiado de posición ***********
                this.m_HaveChangedInLastUpdates2 = false;
                // Two-second sample; for example a speed of 2 means the entity must move more than
                // 0.8 between samples to count as moving.
                if (this.GetTimeLastMove() + 2000 < DXGame.Current.GameTimeInt)
                {
                    this.m_LastPos1 = this.m_LastPos0;
                    this.m_LastPos0 = this.Entity.Position;
                    this.SetTimeLastMove(DXGame.Current.GameTimeInt);
                    this.m_HaveChangedInLastUpdates2 = true;
                    this.m_PositionChanged0 = !this.Entity.Position.InRange(this.m_LastPos1, this.m_TargetSpeed * 0.4f);
                }

                // Comprobar si se ha movido en el último segundo
                this.m_StableChecked = false;
                // One-second sample with the same 0.4 times speed radius; WasMovedSince1sAgo comes
                // from here.
                if (this.GetTimeLastStableTime() + 1000 < DXGame.Current.GameTimeInt)
                {
                    this.m_LastStablePos1 = this.m_LastStablePos0;
                    this.m_LastStablePos0 = this.Entity.Position;
                    this.SetTimeLastStableTime(DXGame.Current.GameTimeInt);
                    this.m_StableChecked = true;
                    this.m_WasMovedSince1sAgo = !this.Entity.Position.InRange(this.m_LastStablePos1, this.m_TargetSpeed * 0.4f);
                }

                // Distancia con el target.
                float distanceToTarget = DXHelper_Point.Distance(this.TargetPosition.Value, this.Entity.Position);

                // Do work
                if (!this.UpdateJump())
                {
                    // While a jump animation is playing, path requests and arrival checks are
                    // skipped.
                    return;
                }

                // Follow Path **************
                this.RequestPath(this.m_TargetPosition.Value, true);

                // Checked after RequestPath, so the request runs even on the pass that detects
                // arrival.
                if (distanceToTarget <= 0.2f)
                {
                    // Llegada perfecta
                    this.SetStopOnArrival(true);
                    this.ClearTarget();
                }
                else if (this.m_StableChecked && distanceToTarget <= 2f && !this.m_WasMovedSince1sAgo)
                {
                    // No se ha movido en el último segundo pero está muy cerca, así que se le puede considerar llegado.
                    this.SetStopOnArrival(false);
                    this.ClearTarget();
                }
                else
                {
                    // No hay Min path
                    if (!this.WaitingForPathfinding)
                    {
                        // At most one cell left means the entity is heading for its last waypoint
                        // or straight at the target.
                        if (this.m_Path.Count <= 1)
                        {
                            // Estamos avanzando hacia un waypoint
                            if (this.m_WasInPathModeLastUpdate)
                            {
                                // Se ha cambiado de modo, de path a manual.
                                this.TimeTargetPositionChanged = DXGame.Current.GameTimeInt;
                            }

                            this.m_WasInPathModeLastUpdate = false;

                            // Restarted above when the entity leaves path mode.
                            int lastUpdateTime = DXGame.Current.GameTimeInt - this.TimeTargetPositionChanged;

                            // Gives up when, at a two-second sample, the entity had not moved and
                            // the time since the target change exceeds 600 times distance over
                            // speed. For example distance 5 and speed 2 allow 1500 ms.
                            if (this.m_HaveChangedInLastUpdates2 && !this.m_PositionChanged0 && lastUpdateTime > (int)(600 * (float)distanceToTarget / this.m_TargetSpeed))
                            {
                                this.SetStopOnArrival(false);
                                this.ClearTarget();
                            }
                        }
                        else
                        {
                            // Estamos en modo PATH, hacia un fin.
                            this.m_WasInPathModeLastUpdate = true;

                            // In path mode it gives up at a five-second sample when the summed
                            // Distance2To path length is at most 100, the entity did not progress
                            // and 8000 plus 1000 ms per remaining cell has passed; for example
                            // three cells allow 11000 ms.
                            if (this.m_HaveChangedInLastUpdates0
                                && this.GetTreatedPathFindingDistanceWithLastWayPoint() <= 100
                                && !this.m_HaveChangedInLastUpdates1
                                && DXGame.Current.GameTime - this.TimeTargetPositionChanged > 8000 + this.m_Path.Count * 1000)
                            {
                                this.ClearTarget();
                            }
                        }
                    }
                }
            }

            // Entities without a physical body get a computed NewPosition instead of forces.
            if (this.Entity.PhysicalType == DXVision.DXBodyType.None)
            {
                this.SimulateMove();
            }
        }

        /// <summary>
        /// Returns false while a jump animation is still playing, which stops the IA pass in
        /// UpdateMovement, and true otherwise. For running entities that can jump, it starts a jump
        /// when the cell one unit ahead is unavailable.
        /// </summary>
        private bool UpdateJump()
        {
            ZXEntity u = this.Entity as ZXEntity;
            if (u != null && u.GetDefaultParams().CanJump)
            {
                ZXAnimationType actionAnim = u.GetSprite().CurrentAnimation.Action;
                if (this.IsJumping)
                {
                    // Está saltando. Comprobar animación.
                    float jumpProgress = u.GetSprite().animationProgress;
                    // Looping is turned off so that animationProgress can reach 1 and end the
                    // jump.
                    u.GetSprite().animationState.Loop = false;

                    // Height follows a piecewise arc over animation progress. It is 0 until 0.2,
                    // rises to 0.3 at 0.5, falls back to 0 at 0.8, and is 0 afterwards. For
                    // example, jumpProgress 0.35 gives 0.3 * 0.3 = 0.09.
                    if (jumpProgress > 0.8f)
                    {
                        // The 20 added to Z_Offset when the jump starts is taken off once the arc
                        // is over.
                        u.Z_Offset = 0;
                    }

                    if (jumpProgress >= 0.2f && jumpProgress < 0.5f)
                    {
                        u.H = 0.3f * ((jumpProgress - 0.2f) * 2);
                    }
                    else if (jumpProgress >= 0.5f && jumpProgress < 0.8f)
                    {
                        u.H = 0.3f * (1 - ((jumpProgress - 0.5f) / 0.3f));
                    }
                    else
                    {
                        u.H = 0;
                    }

                    // Until the animation ends the caller must not steer or request paths.
                    if (jumpProgress < 1)
                    {
                        return false;
                    }

                    // Landing: back to the run animation, collisions restored, no jump destiny and
                    // Run mode, with the height cleared.
                    u.GetSprite().PlayAnimation(new SpriteAnimation(ZXAnimationType.Run, this.Params.TimeAniRun, true, false, false), false);
                    if (u.Body != null)
                    {
                        u.Body.CollisionMask = u.BodyCollisionMask;
                    }
                    this.JumpDestiny = null;
                    this.m_MovementMode = TMovementMode.Run;

                    u.Z_Offset = 0;
                    u.H = 0;
                }
                else
                {
                    // A jump can only start from the run animation.
                    if (actionAnim == ZXAnimationType.Run)
                    {
                        // The jump looks toward the first path cell's center, or the target when
                        // Path is empty.
                        PointF final = this.TargetPosition.Value;
                        if (this.GetFirstPathCell().HasValue)
                        {
                            final = DXWorldGrid.PointFromCell_Center(this.GetFirstPathCell().Value);
                        }

                        // Unit vector toward that point; the cell one unit ahead is the one
                        // probed.
                        PointF dif = final.Minus(u.Position).Normalize();

                        if (!DXWorldGrid.IsCellAvailable(DXWorldGrid.CellFromPoint_Center(u.Position.Add(dif)), 0x0800u))
                        {
                            // Está parado y parece que tiene un obstáculo delante.
                            final = u.Position.Add(dif);
                            // The search steps forward in tenths of the unit vector from the
                            // blocked point.
                            dif = dif.Multiply(0.1f);

                            // For example, with unavailable cells from 1.0 to 1.6 ahead, the steps
                            // go 1.0, 1.1, ... until the first available cell; beyond 2.8 from the
                            // entity no jump happens.
                            while (!DXWorldGrid.IsCellAvailable(DXWorldGrid.CellFromPoint_Center(final)))
                            {
                                if (!final.InRange(u.Position, 2.8f))
                                {
                                    // No puede saltar.
                                    return true;
                                }
                                final = final.Add(dif);
                            }

                            float pixDist = u.Position.DistanceTo(final);
                            // Setting JumpDestiny is what makes IsJumping true and redirects
                            // MoveTowardsCurrentDestiny.
                            this.JumpDestiny = final;

                            if (u.Body != null)
                            {
                                // A zero collision mask lets the body pass over the obstacle; it
                                // is restored on landing.
                                u.Body.CollisionMask = 0;
                            }
                            u.GetSprite().PlayAnimation(new SpriteAnimation(ZXAnimationType.Jump, this.Params.TimeAniJump, false, false, false), false);
                            // The speed is chosen so that the distance is covered during the jump
                            // animation; for example a distance of 1.5 and TimeAniJump 900 give
                            // 1800 * 1.5 / 900 = 3.
                            this.JumpSpeed = (1800 * pixDist) / this.Params.TimeAniJump;
                            this.m_MovementMode = TMovementMode.Jump;

                            u.Z_Offset += 20;
                        }
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// La nueva posición calculada.
        /// </summary>
        public PointF NewPosition
        {
            get
            {
                return this.m_NewPosition;
            }

            set
            {
                this.m_NewPosition = value;
            }
        }

        /// <summary>
        /// Moves toward the first waypoint or the target by m_TargetSpeed / 30 per call, so a speed
        /// of 3 gives steps of 0.1. Only LastPosition and NewPosition are written here;
        /// Entity.Position is left unchanged.
        /// </summary>
        private void SimulateMove()
        {
            if (!this.TargetPosition.HasValue)
            {
                return;
            }

            PointF target;

            Point? newCell = this.GetFirstPathCell();
            if (newCell.HasValue)
            {
                target = this.GetPointForCell(newCell.Value);
            }
            else
            {
                if (this.TargetPosition.HasValue)
                {
                    target = this.TargetPosition.Value;
                }
                else
                {
                    return;
                }
            }

            PointF dif = target.Minus(this.Entity.Position).Normalize();
            this.Entity.LastPosition = this.Entity.Position;
            // Normalize gives a unit vector, so the step length depends only on speed.
            this.NewPosition = this.Entity.Position.Add(dif.Multiply(m_TargetSpeed / 30));

            // Find angle
            this.TargetAngle = this.Entity.AngleToLookAt(this.NewPosition);
        }

        /// <summary>
        /// Sums Distance2To from the entity to the first cell, between consecutive cells and from
        /// the last cell to the target; with an empty Path it is just the entity-to-target value,
        /// and 0 without a target. UpdateMovement compares the sum with 100.
        /// </summary>
        private float GetTreatedPathFindingDistanceWithLastWayPoint()
        {
            float hardDistanceToTarget = 0;
            if (!this.m_TargetPosition.HasValue)
            {
                return 0;
            }

            if (this.m_Path.Count > 0)
            {
                try
                {
                    for (int i = 0; i < this.m_Path.Count; ++i)
                    {
                        if (i == 0)
                        {
                            hardDistanceToTarget += this.Entity.Position.Distance2To(this.m_Path[0]);
                        }
                        else
                        {
                            hardDistanceToTarget += this.m_Path[i].Distance2To(this.m_Path[i - 1]);
                        }
                    }

                    hardDistanceToTarget += this.m_TargetPosition.Value.Distance2To(this.m_Path.Last());
                }
                catch when (!DXGame.IsDebuggerAttached)
                {
                    // If the path list throws while being read, the partial sum so far is
                    // returned, unless a debugger is attached.
                    return hardDistanceToTarget;
                }
            }
            else
            {
                hardDistanceToTarget = this.m_TargetPosition.Value.Distance2To(this.Entity.Position);
            }

            return hardDistanceToTarget;
        }

        /// <summary>
        /// Faces the first waypoint's cell center, or the target, but only when the animation
        /// action is Walk or later in the enum and the body moves at least half of m_TargetSpeed.
        /// </summary>
        private void UpdateCalcTargetAnimation()
        {
            if (this.Entity.Body != null)
            {
                ZXEntity computedBody = this.Entity as ZXEntity;
                if (computedBody == null)
                {
                    return;
                }

                if (computedBody.GetSprite().CurrentAnimation.Action >= ZXAnimationType.Walk && computedBody.Body.Velocity.LengthGreaterOrEqualThan(this.m_TargetSpeed * 0.5f))
                {
                    Point? firstWayPoint = this.GetFirstPathCell();

                    if (firstWayPoint.HasValue)
                    {
                        this.TargetAngle = computedBody.AngleToLookAt(DXWorldGrid.PointFromCell_Center(firstWayPoint.Value));
                    }
                    else
                    {
                        if (this.m_TargetPosition.HasValue)
                        {
                            // The angle toward the target is truncated to whole degrees.
                            this.TargetAngle = (int)computedBody.AngleToLookAt(this.m_TargetPosition.Value);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Turns to face the looking target.
        /// </summary>
        private void LookingDestiny()
        {
            // Turns at most 18 degrees per call toward TargetAngle along the signed distance,
            // snapping when within 18. For example an angle of 350 with a positive distance of 30
            // becomes 368, which wraps to 8.
            if (this.m_TargetAngle != this.Entity.Angle)
            {
                // Correct Low Angle

                int angle = (int)this.Entity.Angle;
                // Both angles are truncated to integers, so fractional target angles are reached
                // only as whole degrees.
                int targetAngle = (int)this.m_TargetAngle;
                int angleDistance = DXHelper_Angle.Distance(angle, targetAngle);

                if (Math.Abs(angleDistance) <= 18)
                {
                    angle = targetAngle;
                }
                else
                {
                    if (angleDistance > 0)
                    {
                        angle += 18;
                    }
                    else
                    {
                        angle -= 18;
                    }

                    // One wrap is enough because angle was in [0, 360) and moved by at most 18.
                    if (angle < 0)
                    {
                        angle += 360;
                    }
                    else if (angle >= 360)
                    {
                        angle -= 360;
                    }
                }

                this.Entity.Angle = angle;
            }
        }

        /// <summary>
        /// Check if body mass need ajust.
        /// </summary>
        public void ApplyMass()
        {
            // Restores the normal mass after a heavy hold mass; the comparison avoids rewriting
            // PhysicMass every frame.
            if (this.m_LastMass != this.m_MassToCalcForces)
            {
                if (this.Entity.Body != null)
                {
                    this.Entity.Body.PhysicMass = this.m_MassToCalcForces;
                }
                this.m_LastMass = this.m_MassToCalcForces;
            }
        }

        /// <summary>
        /// Disabled: restore the mass only. With a target: restore the mass and push. Without a
        /// target: hold the body with heavy mass or zeroed velocity, depending on animation, time
        /// since the last target change and the current command.
        /// </summary>
        public void UpdatePhysicsMovement()
        {
            if (!this.Enable)
            {
                this.ApplyMass();
                return;
            }

            if (this.TargetPosition.HasValue)
            {
                // Tiene target. Está intentando moverse.
                this.ApplyMass();
                this.MoveTowardsCurrentDestiny();
            }
            else
            {
                // No tiene ni path ni movimiento. Poner inmóvil y holdar.
                if (this.Entity.Body != null)
                {
                    ZXCommand command = null;
                    // Assumes a ZXEntity; the command is read only when a commandable component
                    // exists.
                    if ((this.Entity as ZXEntity).GetCommandable() != null)
                    {
                        command = (this.Entity as ZXEntity).GetCommandable().GetCurrentCommand();
                        ZXAnimationType action = (this.Entity as ZXEntity).GetSprite().CurrentAnimation.Action;

                        // A human attacking without a target keeps its velocity but becomes heavy,
                        // so collisions barely move it.
                        if (this.Entity is Human h && action == ZXAnimationType.Attack)
                        {
                            // El humano se tiene que mover poco mientras dispara.
                            if (this.m_LastMass != this.m_MassToIncreaseWhenIAUnholdInAttack)
                            {
                                this.Entity.Body.PhysicMass = this.m_MassToIncreaseWhenIAUnholdInAttack;
                                this.m_LastMass = this.m_MassToIncreaseWhenIAUnholdInAttack;
                            }
                            return;
                        }
                    }

                    // Still dirty
                    if (this.LastTimeCheckMove() < 5000)
                    {
                        // A squared velocity of 0.01 means a speed of 0.1; slower bodies are left
                        // alone.
                        if ((this.Entity.Body.PhysicVelocity).LengthSquared() >= 0.01f)
                        {
                            if (this.m_LastMass != this.m_MassToIncreaseWhenIAHold)
                            {
                                this.Entity.Body.PhysicMass = this.m_MassToIncreaseWhenIAHold;
                                this.m_LastMass = this.m_MassToIncreaseWhenIAHold;
                            }

                            this.Entity.Body.PhysicVelocity = new PointF(0, 0);
                            this.Entity.Body.PhysicForce = new PointF(0, 0);
                        }
                    }
                    else
                    {
                        // More than 5000 ms after the last target change, the current command
                        // decides: Hold pins the body, Stop only restores the mass, and other
                        // commands restore the mass and zero the motion.
                        if (command != null)
                        {
                            if (command is Hold)
                            {
                                this.Entity.Body.PhysicVelocity = new PointF(0, 0);
                                this.Entity.Body.PhysicForce = new PointF(0, 0);
                                if (this.m_LastMass != this.m_MassToIncreaseWhenIAHold)
                                {
                                    this.Entity.Body.PhysicMass = this.m_MassToIncreaseWhenIAHold;
                                    this.m_LastMass = this.m_MassToIncreaseWhenIAHold;
                                }
                                return;
                            }
                            else
                            {
                                this.ApplyMass();
                                if (!(command is Stop))
                                {
                                    this.Entity.Body.PhysicVelocity = new PointF(0, 0);
                                    this.Entity.Body.PhysicForce = new PointF(0, 0);
                                    return;
                                }
                            }
                        }
                        else
                        {
                            this.ApplyMass();
                        }
                    }
                }
            }
        }

        public PointF GetPointForCell(Point cell)
        {
            PointF point = DXWorldGrid.PointFromCell_Center(cell);

            float offset = 0;
            // Even sizes shift the point by half a unit on both axes, so a body two cells wide is
            // centered between cells instead of on one cell.
            if (this.m_OriginalSizeInCells % 2 == 0)
            {
                offset = -0.5f;
            }

            point.X += offset;
            point.Y += offset;

            return point;
        }

        public void DisableMovement()
        {
            this.Enable = false;
        }

        public void EnableMovement()
        {
            this.Enable = true;
        }

        /// <summary>
        /// Goes through the TargetPosition setter, so timers restart and any pending request is
        /// cancelled; Path keeps its cells.
        /// </summary>
        public void ClearTarget()
        {
            if (this.m_TargetPosition.HasValue)
            {
                this.TargetPosition = null; // No target position.
            }

            this.m_ChangeToStopState = true;
        }

        /// <summary>
        /// Steers to the jump destiny in Jump mode, otherwise to the first Path cell with the size
        /// offset, otherwise to the target itself.
        /// </summary>
        public void MoveTowardsCurrentDestiny()
        {
            Point? cell;
            if (this.TargetPosition.HasValue == false)
            {
                return;
            }

            if (this.m_MovementMode == TMovementMode.Jump)
            {
                // Jump mode relies on JumpDestiny having been set by UpdateJump.
                this.ApplyForceTowards(this.JumpDestiny.Value);
                return;
            }

            cell = this.GetFirstPathCell();
            if (cell.HasValue)
            {
                this.ApplyForceTowards(this.GetPointForCell(cell.Value));
                return;
            }

            if (this.TargetPosition.HasValue)
            {
                this.ApplyForceTowards(this.TargetPosition.Value);
            }
        }

        /// <summary>
        /// Adds to the body's force whatever brings its velocity to the desired one, scaled by 12
        /// times the mass. Returns true when already on the target or after adding force, and false
        /// when there is no body.
        /// </summary>
        public bool ApplyForceTowards(PointF target)
        {
            if (target == this.Entity.Position)
            {
                return true;
            }

            if (this.Entity.Body == null)
            {
                return false;
            }

            // Calcular la diferencia de velocidades, para que se aplique la fuerza necesaria.
            float targetSpeed = m_TargetSpeed;
            PointF difPos = target.Minus(this.Entity.Position);

            float finalSpeed;
            // With a bell factor, speed follows the sprite animation progress p (0..1). It ramps
            // up to 1 at p == m_BellFactor and falls back to 0 at p == 1. The value is
            // squared, scaled by 2.5 and floored at half the target speed. For example, bell 0.5,
            // p 0.25 and speed 2 give t 0.5, then 0.25 * 2.5 * 2 = 1.25.
            if (this.m_BellFactor > 0)
            {
                // The bell shape needs the sprite, so this cast assumes a ZXEntity.
                float time = ((ZXEntity)this.Entity).GetSprite().animationProgress;
                if (time <= this.m_BellFactor)
                {
                    time = time / this.m_BellFactor;
                }
                else
                {
                    time = (1 - time) / (1 - this.m_BellFactor);
                }

                time = (time * time) * 2.5f * targetSpeed;
                time = Math.Max(targetSpeed / 2, time);
                finalSpeed = time;
            }
            else
            {
                finalSpeed = this.m_TargetSpeed;
            }

            // The speed gets 30 percent extra on top of the bell result.
            finalSpeed = finalSpeed * 1.3f;

            // Close means within finalSpeed / 12; for example speed 2 without a bell gives 2.6 and
            // a radius of about 0.217, compared here as squared lengths.
            if (difPos.LengthSquared() <= finalSpeed * finalSpeed / 144.0)
            {
                // Está muy cerca del waypoint.
                this.m_WayPointReached = true;
                // Near the point, the desired velocity is the remaining offset itself, so the body
                // eases onto it instead of overshooting at full speed.
                this.Entity.Body.PhysicForce = difPos.Minus(this.Entity.Body.PhysicVelocity).Multiply(this.Entity.Body.PhysicMass / (1.0f / 12.0f)).Add(this.Entity.Body.PhysicForce);
            }
            else
            {
                // ADD FORCE
                this.Entity.Body.PhysicForce = difPos.Normalize().Multiply(finalSpeed).Minus(this.Entity.Body.PhysicVelocity).Multiply(this.Entity.Body.PhysicMass / (1.0f / 12.0f)).Add(this.Entity.Body.PhysicForce);
            }

            // Force accumulates onto the existing PhysicForce, so other forces from the same step
            // are kept.
            return true;
        }

        public void NoOp()
        {
        }

        /// <summary>
        /// Keeps Path from the farthest cell with a clear straight line from the entity onward. For
        /// example, with five cells and cell 3 the last visible one, cells 0 to 2 are removed; if
        /// no cell is visible Path stays whole.
        /// </summary>
        private void RecalcPathSimple()
        {
            // Find shortest path
            int markShortPath = -1;
            for (int i = this.m_Path.Count - 1; i >= 0; i--)
            {
                if (this.Entity.IsFreePhysicPath(DXWorldGrid.PointFromCell_Center(this.m_Path[i]), this.m_PathFindingMask))
                {
                    markShortPath = i;
                    break;
                }
            }

            // Removing from the end backward keeps the lower indexes valid during removal.
            for (int i = markShortPath - 1; i >= 0; i--)
            {
                this.m_Path.RemoveAt(i);
            }
        }

        private void RecalcPathFinal()
        {
            for (int i = 0; i < this.m_Path.Count - 1; ++i)
            {
                DXPhysicWorld.IsFreePath(DXWorldGrid.PointFromCell_Center(this.m_Path[i]),
                    DXWorldGrid.PointFromCell_Center(this.m_Path[i + 1]),
                    0,
                    0x3801u);
            }
        }

        /// <summary>
        /// Called on every IA pass with a target. It tries a straight line, adopts a finished
        /// result, trims waypoints, decides whether a recomputation is needed, and then either
        /// builds a short detour, finds a path synchronously or queues a request.
        /// </summary>
        internal void RequestPath(PointF target, bool allowPartialPath)
        {
            Point cellI = this.Entity.Cell;
            // The mask is refreshed on every call because the body category mask can change.
            this.UpdatePathfindingMask();
            Point cellF;
            uint mask;
            Point freeCell;
            // Path
            bool targetChanged = this.m_LastDestinyProcessed != target;

            this.m_LastDestinyProcessed = target;
            // Destination cell for the request, compared later with the pending request's
            // destination.
            cellF = DXWorldGrid.CellFromPoint(target);

            // Becomes false when the entity is stalled or its path looks bad, which keeps the
            // pathfinding cache from being used.
            bool doFullPath = true;
            bool computePath = false;
            if (targetChanged)
            {
                // Se ha sobreescrito el target.
                // Comprobar si le es posible llegar al destino en linea recta.
                this.m_TargetTryingToReachDestinyInLinear = false;
                // A clear straight line to a new target means no path at all: the pending request
                // is dropped and Path emptied.
                if (this.Entity.IsFreePhysicPath(this.TargetPosition.Value, this.m_PathFindingMask))
                {
                    // Es posible que pueda llegar al destino en linea recta directamente
                    this.m_TargetTryingToReachDestinyInLinear = true;
                    this.CancelPathFinding();
                    this.Path.Clear();
                    return;
                }
            }
            else if (this.m_TargetTryingToReachDestinyInLinear)
            {
                // Volver a comprobar si le es posible llegar al destino en linea recta.
                if (this.IsIAFrameModule(36 * this.m_PathFindingDelay)
                    && !DXPhysicWorld.IsFreePath(this.Entity.Position, this.TargetPosition.Value, this.Entity.Radius, this.m_PathFindingMask))
                {
                    // The straight line became blocked, so a new path is computed directly and the
                    // cached and throttled steps below are skipped.
                    this.m_TargetTryingToReachDestinyInLinear = false;
                    computePath = true;
                }
                else
                {
                    // Either the line is still clear or this was not a checking frame; nothing
                    // more is needed.
                    return;
                }
            }

            if (!computePath)
            {
                // Adopting a finished result has priority over every other step.
                if (this.m_MinPath != null)
                {
                    // Min Path
                    List<Point> tempPath = this.m_MinPath;
                    if (tempPath != null)
                    {
                        this.m_MinPath = null;

                        // An empty result means the entity is already on the final cell, so it
                        // switches to direct steering.
                        if (tempPath.Count == 0)
                        {
                            // Estamos encima del punto final, y nada más.
                            this.m_TargetTryingToReachDestinyInLinear = true;
                            this.Path.Clear();
                            this.m_PathFindingRequest = null;
                            return;
                        }

                        Point? destinationCell = this.GetDestinyCell();
                        if (destinationCell.HasValue)
                        {
                            // Se ha rehecho el camino

                            this.Path.Clear();
                            this.Path.AddRange(tempPath);

                            // A single-cell path that is not the destination and is the cell the
                            // entity stands on means the destination cannot be reached; clearing
                            // the target through the setter also restarts the timers.
                            if (this.Path.Count == 1 && this.Path[0] != destinationCell.Value && cellI == this.Path[0])
                            {
                                // Es un solo nodo, no es el destino y ya estaba en él: el camino es imposible.
                                // Hay que descartar el destino.
                                this.TargetPosition = null;
                                this.SetStopOnArrival(false);

                                this.m_PathFindingRequest = null;
                                return;
                            }

                            // Continuar.
                            this.MinDistanceWithTarget = float.MaxValue;
                            this.m_PathFindingRequest = null;
                            // The adopted path is trimmed to the farthest visible cell at once.
                            this.RecalcPathSimple();

                            return;
                        }
                        else
                        {
                            // No request destination, as for the synchronous path and the short
                            // detour: the result is adopted the same way.
                            this.Path.Clear();
                            this.Path.AddRange(tempPath);

                            this.MinDistanceWithTarget = float.MaxValue;
                            this.m_PathFindingRequest = null;
                            this.RecalcPathSimple();

                            return;
                        }
                    }
                    else
                    {
                        this.m_PathFindingRequest = null;
                    }
                }

                // Check minor 
                if (this.m_Path.Count > 0 && this.IsIAFrameModule(2 * this.m_PathFindingDelay))
                {
                    // Skips waypoints while the next one is directly visible, keeping at least
                    // one.
                    while (this.m_Path.Count > 1 && this.Entity.IsFreePhysicPath(DXWorldGrid.PointFromCell_Center(this.m_Path[1]), this.m_PathFindingMask))
                    {
                        this.m_Path.RemoveAt(0); // Ir directo al siguiente way point.
                    }

                    if (this.m_Path.Count == 1)
                    {
                        // With one cell left and the target visible, it switches to direct
                        // steering and drops the path.
                        if (this.Entity.IsFreePhysicPath(this.TargetPosition.Value, this.m_PathFindingMask))
                        {
                            this.m_TargetTryingToReachDestinyInLinear = true;
                            this.CancelPathFinding();
                            this.Path.Clear();
                            return;
                        }
                    }
                }

                if (targetChanged)
                {
                    // A target outside any known cell cancels pathfinding and leaves the entity
                    // without a path.
                    if (!DXWorldGrid.ExistCell(cellF, 1))
                    {
                        // El target está en mitad de la nada o no existe celda tal.
                        this.CancelPathFinding();
                        this.m_Path.Clear();

                        return;
                    }
                }
                else
                {
                    // Check if target changed.
                    if (this.GetDestinyCell().HasValue)
                    {
                        // A request still queued or running is left to finish.
                        if (this.m_PathFindingRequest?.Status == DXWorldGrid.PathFindingRequest.TStatus.Enqueue)
                        {
                            return;
                        }

                        if (this.m_PathFindingRequest?.Status == DXWorldGrid.PathFindingRequest.TStatus.Processing)
                        {
                            return;
                        }

                        // A finished request whose result was already adopted, or a failed one, is
                        // discarded so that a new one can be made; any other state returns.
                        if (this.m_PathFindingRequest?.Status == DXWorldGrid.PathFindingRequest.TStatus.Done && this.m_MinPath == null)
                        {
                            this.m_PathFindingRequest = null;
                        }
                        else if (this.m_PathFindingRequest?.Status == DXWorldGrid.PathFindingRequest.TStatus.Failed)
                        {
                            this.m_PathFindingRequest = null;
                        }
                        else
                        {
                            return;
                        }
                    }

                    // With more than 10 requests pending, only humans may queue another.
                    if (DXWorldGrid.PendingPathfindingCount > 10 && !(this.Entity is Human))
                    {
                        return;
                    }

                    // On frames where this check fails, a new request is made only if the entity
                    // is stalled and blocked, or its path points away from the target; the
                    // remaining frames fall through to a full recomputation.
                    if (!this.IsIAFrameModule(600 * this.m_PathFindingDelay))
                    {
                        bool blocked = false;
                        // Si la unidad apenas se ha movido, comprobar si tiene camino libre hacia su siguiente destino.
                        if (this.m_HaveChangedInLastUpdates2 && this.m_LastPos1.InRange(this.Entity.Position, this.m_TargetSpeed * 0.3f))
                        {
                            // The blocked test looks at the first waypoint, or at the target when
                            // Path is empty, using a radius of 0.
                            PointF destiny = this.m_TargetPosition.Value;
                            if (this.m_Path.Count > 0)
                            {
                                // Solo comprobar hacia el primer cell.
                                destiny = DXWorldGrid.PointFromCell_Center(this.m_Path[0]);
                            }

                            if (!DXPhysicWorld.IsFreePath(this.Entity.Position, destiny, 0, this.m_PathFindingMask))
                            {
                                // Hay paredes mientras va hacia su destino.
                                doFullPath = false;
                                // Marks the next computation as non-cached so that the blocking
                                // obstacle is taken into account.
                                blocked = true;
                            }
                        }

                        if (!blocked)
                        {
                            // Se comprueba que el path hacia el primer waypoint esté en la dirección al target
                            // es decir, que el path actual sea bueno.
                            if (this.m_Path.Count > 0
                                && this.IsIAFrameModule(360 * this.m_PathFindingDelay)
                                && this.m_Path[0].Distance2To(Point.Truncate(this.m_TargetPosition.Value)) > this.Entity.Position.Distance2To(this.m_TargetPosition.Value))
                            {
                                // Path actual malo. Recalcular
                                doFullPath = false;
                            }
                            else
                            {
                                // The current path is kept and no request is made.
                                return;
                            }
                        }
                    }
                }
            }

            // A pending request for the same cell is kept; one for another cell is cancelled
            // first.
            if (this.GetDestinyCell().HasValue)
            {
                if (this.GetDestinyCell().Value == cellF)
                {
                    // Está viniendo al target por buen camino. Dejarlo.
                    return;
                }

                this.CancelPathFinding();
            }

            freeCell = cellF;

            // The request uses the entity's PathfindingMask, not the straight-line mask
            // m_PathFindingMask.
            mask = (uint)(this.Entity as ZXEntity).PathfindingMask;

            // Already in the destination cell: nothing to request.
            if (cellI == freeCell)
            {
                return;
            }

            // For a neighbouring destination with an available current cell, it tries a three-cell
            // route through the horizontal neighbour and then the vertical one. For example from
            // (4, 4) to (5, 5) it tries (5, 4), then (4, 5).
            if (cellI.DistanceMaxAxis(freeCell) == 1 && DXWorldGrid.IsCellAvailable(cellI))
            {
                // Corregir normalidad permitiendo 1 celda de diferencia.
                Point dif = freeCell.Minus(cellI);

                Point temp = cellI.Add(dif.X, 0);
                if (DXWorldGrid.IsCellAvailable(temp, mask))
                {
                    this.m_TempPath.Clear();
                    this.m_TempPath.Add(cellI);
                    this.m_TempPath.Add(temp);
                    this.m_TempPath.Add(freeCell);
                    // The detour is stored as the result and adopted on the next call, where it is
                    // copied into Path and trimmed.
                    this.m_MinPath = this.m_TempPath;

                    return;
                }

                temp = cellI.Add(0, dif.Y);
                if (DXWorldGrid.IsCellAvailable(temp, mask))
                {
                    this.m_TempPath.Clear();
                    this.m_TempPath.Add(cellI);
                    this.m_TempPath.Add(temp);
                    this.m_TempPath.Add(freeCell);
                    this.m_MinPath = this.m_TempPath;

                    return;
                }
            }

            if (this.Entity is HumanArmyUnit && ZXMission.Current()?.MissionType == ZXMissionType.Tactic)
            {
                // Tactic missions find army unit paths synchronously; the recursive call adopts
                // the result in the same update.
                this.m_MinPath = DXWorldGrid.FindPath(1, cellI, freeCell, mask, true, null);
                if (this.m_MinPath != null)
                {
                    this.RequestPath(target, allowPartialPath);
                }
                return;
            }

            if ((this.Entity as ZXEntity)?.HighPriorityPathfinding ?? false)
            {
                // High-priority entities queue in the priority variant; the cache is used only
                // when doFullPath holds and the entity allows it.
                DXWorldGrid.FindPathConcurrentWithHighPriority(ref this.m_PathFindingRequest, this.m_OriginalSizeInCells, cellI, freeCell, mask, true, this.OnPathFoundCallback, this, null, doFullPath && (this.Entity as ZXEntity).AllowUsePathfindingCache);
                return;
            }

            // OnPathFoundCallback receives the result; until then WaitingForPathfinding stays
            // true.
            DXWorldGrid.FindPathConcurrent(ref this.m_PathFindingRequest, this.m_OriginalSizeInCells, cellI, freeCell, mask, true, this.OnPathFoundCallback, this, null, doFullPath && (this.Entity as ZXEntity).AllowUsePathfindingCache);
        }

        /// <summary>
        /// Ignores results from replaced requests. A null path drops the request so that the next
        /// RequestPath can issue a new one; a real path keeps the request so its destination is
        /// known when adopting.
        /// </summary>
        private void OnPathFoundCallback(DXWorldGrid.PathFindingRequest request)
        {
            if (request == this.m_PathFindingRequest)
            {
                this.m_MinPath = request.Path;
                if (this.m_MinPath == null)
                {
                    this.m_PathFindingRequest = null;
                    return;
                }
            }
        }

        private void CancelPathFinding()
        {
            // Without a pending destination there is nothing to cancel, and any stored result is
            // kept.
            if (this.GetDestinyCell().HasValue == false)
            {
                return;
            }

            // Cancels the queued work for this component and drops any result not yet adopted.
            DXWorldGrid.CancelPathFindingFor(this);
            this.m_MinPath = null;
            this.m_PathFindingRequest = null;
        }

        /// <summary>
        /// True from the moment a request with a destination exists until it is cleared, including
        /// after it finished and before its result is adopted.
        /// </summary>
        public bool WaitingForPathfinding
        {
            get
            {
                return this.GetDestinyCell().HasValue;
            }
        }

        #endregion

        #region TTemplateConfiguration

        /// <summary>
        /// Template configuration for this component.
        /// </summary>
        public sealed class TTemplateConfiguration : DXTemplateConfiguration
        {

        }

        #endregion

        /// <summary>
        /// Movement mode.
        /// </summary>
        public enum TMovementMode
        {
            /// <summary>
            /// Walking.
            /// </summary>
            Walk,
            /// <summary>
            /// Walking fast.
            /// </summary>
            WalkFast,
            /// <summary>
            /// Running.
            /// </summary>
            Run,
            /// <summary>
            /// Jumping.
            /// </summary>
            Jump
        }
    }
}
