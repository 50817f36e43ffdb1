/*
 * Drives a locomotive along a train line's rail path, pulling a row of carriages behind it and
 * halting at a sorted list of stop points. BeginRun starts a run: it ensures a final end stop
 * exists, turns each other stop's cell into a distance along the line, sorts the stops and targets
 * the first. OnUpdate then speeds up toward the target offset, moves RailOffset, places the
 * locomotive and its carriages with UpdatePosition, and emits smoke. On arrival it blocks the
 * track, may run the stop's script, and after DepartureDelay calls AdvanceStop to go on or end the
 * run. UpdateSounds reads the movement phase set in OnUpdate to choose sounds.
 */
using SS = System.String;
using System.Linq;
using DXVision;
using System;
using System.Collections.Generic;
using System.Drawing;
using ZX.Components;
using ZX.Editor;

namespace ZX.Entities
{
   
     sealed class Locomotive : TrainCarriage
    {
        /// <summary>
        /// Movement phase chosen on each moving update in OnUpdate and read by UpdateSounds to
        /// decide which sound to start or fade.
        /// </summary>
        private enum TypeOfMovement
        {
            Stopped,
            Acelerating,
            Decelerating,
            FullSpeed
        }

        // Static Members
        private static string  lineId = StringTable.Lookup(-474386764);
        /// <summary>
        /// Shared by all locomotives: FindFirstOnLine returns the first locomotive whose IDLine
        /// equals this value, and it starts from the same table entry as each instance's idLine
        /// default.
        /// </summary>
        public static string GetLineId() { return lineId; }
        public static void SetLineId(string a) { lineId = a; }
        /// <summary>
        /// Wait at a stop in GameTimeInt units: arriving at 10000 means OnUpdate calls AdvanceStop
        /// on the first update where game time exceeds 13000.
        /// </summary>
        public static int DepartureDelay = 3000;
        private int arrivalCommandCenterHour = -12;
        public int ArrivalCommandCenterHour { get => arrivalCommandCenterHour; set => arrivalCommandCenterHour = value; }
        /// <summary>
        /// OnUpdate derives the top speed per update as MaxSpeedFactor * 30 / 1000, which is 0.24
        /// rail units with the default of 8.
        /// </summary>
        public static float MaxSpeedFactor = 8f;
        /// <summary>
        /// True from BeginRun until the last stop is left in AdvanceStop; while false OnUpdate does
        /// nothing beyond the base update, and OnSceneAdded blocks the track.
        /// </summary>
        private bool started;
        public bool Started { get => started; set => started = value; }
        /// <summary>
        /// OnUpdate clamps this between FullTrainLength - Width / 2 and RailwayPathDistance - Width
        /// / 2, which keeps the rear of the last carriage at or beyond the start of the path and
        /// the locomotive's front at or before its end.
        /// </summary>
        private float railOffset;
        // Rail offset of center of locomotive
        public float RailOffset { get => railOffset; set => railOffset = value; }
        /// <summary>
        /// Passed to every line lookup (GetAngleAt, GetPositionAt, GetDistanceAlongLine), so stop
        /// offsets and positions are all computed for the same direction; ReverseDirection flips
        /// it.
        /// </summary>
        private bool inverse;
        /// <summary>
        /// Gets or sets a value indicating whether the train driver is in reverse 
        /// not normal
        /// </summary>
        public bool Inverse { get => inverse; set => inverse = value; }
        /// <summary>
        /// Rail units added to RailOffset per update; StopTrain resets it to 0.
        /// </summary>
        private float speed;
        public float Speed { get => speed; set => speed = value; }
        /// <summary>
        /// BeginRun sorts these by ascending Offset and guarantees at least one End stop, so
        /// OnUpdate can index StopPoints[NextStopIndex] once the train has started.
        /// </summary>
        private List<StopPoint> stopPoints = new List<StopPoint>();
        public List<StopPoint> StopPoints { get => stopPoints; set => stopPoints = value; }
        /// <summary>
        /// Index into StopPoints of the stop being approached or waited at; BeginRun resets it to 0
        /// and AdvanceStop raises it until the last stop.
        /// </summary>
        private int nextStopIndex;
        public int NextStopIndex { get => nextStopIndex; set => nextStopIndex = value; }

        /// <summary>
        /// While true, a started locomotive does not move; OnUpdate only checks whether the
        /// departure delay has passed.
        /// </summary>
        private bool inStop;
        public bool InStop { get => inStop; set => inStop = value; }

        /// <summary>
        /// GameTimeInt recorded when the train halted at the current stop; it is the base for the
        /// DepartureDelay check.
        /// </summary>
        private int timeStopArrival;
        public int TimeStopArrival { get => timeStopArrival; set => timeStopArrival = value; }

        /// <summary>
        /// Shifted on each UpdatePosition call: PreviousTicks takes the old CurrentTicks, so their
        /// difference is the interval between the last two position updates.
        /// </summary>
        internal double CurrentTicks;
        internal double PreviousTicks;

        /// <summary>
        /// Order is front to back: UpdatePosition places the first entry just behind the
        /// locomotive, and AddCarriage appends new ones at the rear.
        /// </summary>
        private DXEntityRefList<TrainCarriage> carriages = new DXEntityRefList<TrainCarriage>();
        public DXEntityRefList<TrainCarriage> Carriages { get => carriages; set => carriages = value; }

        private SS idLine = StringTable.Lookup(-474386764);
        public SS IDLine { get => idLine; set => idLine = value; }
        /// <summary>
        /// Resolved from IDLine on every access, so changing IDLine retargets all later rail
        /// lookups.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public CRailWay.TrainLine Line => CRailWay.TrainLines[IDLine];
        // Runtime
        private int accelerationSound; // Sound Carriage Acelerating
        /// <summary>
        /// Each sound handle is 0 when no sound is held; UpdateSounds and OnSceneRemoved set a
        /// handle back to 0 after releasing it.
        /// </summary>
        private int brakeSound; // Sound Carriage Brakes
        private int runningSound; // Sound Carriage Running

        /// <summary>
        /// Written in OnUpdate and read in UpdateSounds, which runs from the parallel scene-object
        /// update.
        /// </summary>
        private TypeOfMovement movement;

        public Locomotive()
        { 
        }

        protected override SS GetFrameSetName()
        {

            return StringTable.Lookup(-474372632);
        }

        /// <summary>
        /// A locomotive that has not started keeps the track under it blocked when entering the
        /// scene; a started one leaves it clear.
        /// </summary>
        protected override void OnSceneAdded()
        {
            base.OnSceneAdded();
            SetTrackBlocked(!Started);
        }

        /// <summary>
        /// Releases the track and fades each held sound over 500 before zeroing the handles, so a
        /// later re-add begins with no sounds held.
        /// </summary>
        protected override void OnSceneRemoved()
        {
            base.OnSceneRemoved();
            SetTrackBlocked(false);
            if (brakeSound != 0) DXSoundSystem.StopSound(brakeSound, 500);
            if (accelerationSound != 0) DXSoundSystem.StopSound(accelerationSound, 500);
            if (runningSound != 0) DXSoundSystem.StopSound(runningSound, 500);
            runningSound = 0;
            accelerationSound = 0;
            brakeSound = 0;
        }

        /// <summary>
        /// Puts the locomotive's center half a width from the start of the path and syncs
        /// LastPosition; with carriages attached, the next moving update lifts RailOffset to the
        /// lower clamp FullTrainLength - Width / 2.
        /// </summary>
        public void ResetRailOffset()
        {
            RailOffset = Width / 2;
            UpdatePosition();
            LastPosition = Position;
        }

        /// <summary>
        /// Longitud de todas las piezas
        /// </summary>
        public float FullTrainLength => Width + DXLinq.SumFast(Carriages.Entities, s => s.Width + TrainCarriage.CarriageSpacing);

        /// <summary>
        /// Creates a carriage from the catalog template matching kind, links it to this locomotive,
        /// appends it at the rear of Carriages and adds it to the scene.
        /// </summary>
        public void AddCarriage(TrainCarriage.TypeOfCarriage kind)
        {
            DXEntityTemplate Template = null;
            if (kind == TypeOfCarriage.Colonists)
            {
                Template = TemplateCatalog.TemplateGroup08.GetTemplate08004();
            }
            if (kind == TypeOfCarriage.Soldiers)
            {
                Template = TemplateCatalog.TemplateGroup08.GetTemplate08001();
            }
            if (kind == TypeOfCarriage.Goods)
            {
                Template = TemplateCatalog.TemplateGroup08.GetTemplate08018();
            }
            var C = (TrainCarriage)Template.CreateInstance();
            C.SetLocomotive(this);
            Carriages.Entities.Add(C);
            C.AddToScene();
        }

        protected override void OnUpdate()
        {
            base.OnUpdate();
            if (Started)
            {
                if (InStop)
                {
                    // At a stop the train stays put; once the delay has passed AdvanceStop either
                    // targets the next stop or ends the run, and the return skips all movement
                    // this update.
                    if (DXGame.Current.GameTimeInt > TimeStopArrival + DepartureDelay)
                    {
                        AdvanceStop(); //Leave !!!
                    }
                    return;
                }
                // The distance is measured before this update's move, and the arrival check
                // further down uses this same value.
                float RailLimit = StopPoints[NextStopIndex].Offset;
                float DistanceTowardsRailLimit = DXMath.Abs(RailLimit - RailOffset);
                float MaxSpeed = (MaxSpeedFactor * 30) / 1000f;
                // Speed rises by 0.001 per update up to MaxSpeed, then is capped at MaxSpeed *
                // distance / 8 with a floor of 0.001, so it falls linearly inside the last 8
                // units: 2 units from the stop the cap is 0.24 * 2 / 8 = 0.06. The phase follows:
                // FullSpeed at MaxSpeed, Decelerating when RailLimit - RailOffset is at most 8,
                // FullSpeed above 80% of MaxSpeed, and Acelerating otherwise.
                Speed = Math.Min(Speed + 0.001f, MaxSpeed);
                // Clamp speed to limits
                Speed = DXMath.Limit(0.001f, (MaxSpeed * DistanceTowardsRailLimit / 8f), Speed);
                // Speed
                if (Speed >= MaxSpeed) movement = TypeOfMovement.FullSpeed;
                else if (Speed == 0) movement = TypeOfMovement.FullSpeed;
                else if (RailLimit - RailOffset <= 8f) movement = TypeOfMovement.Decelerating;
                else if (Speed > MaxSpeed * 0.8f) movement = TypeOfMovement.FullSpeed;
                else movement = TypeOfMovement.Acelerating;
                var L = FullTrainLength;
                RailOffset += Speed;
                // The upper bound equals the Offset that BeginRun gives the end stop, so the final
                // stop can be reached exactly.
                RailOffset = DXMath.Limit(L - Width / 2, RailOffset, Line.RailwayPathDistance - Width / 2);
                UpdatePosition();

                // Smoke is spawned only on updates where the locomotive actually moved, and is
                // deferred to the start of the next frame.
                if (LastPosition != Position)
                {
                    DXGame.Current.InvokeOnStartFrame(() =>
                    {
                        // The loop body runs once with W = 0, so the animation delay set below is
                        // 0.
                        for (int W = 0; W < 1; W++)
                        {
                            if (smokeImages == null)
                            {
                                // Filled lazily on the first puff and shared by all locomotives
                                // through the static field.
                                smokeImages = DXProject.Current.CategoryFromName(StringTable.Lookup(-474372736)).Images.Where(s => s.Name.StartsWith(StringTable.Lookup(-474372620))).ToList();
                            }
                            var Image = DXLinq.RandomElement(smokeImages);
                            var Obj = DXPool.New<DXObject>();
                            Image.SetImageFor(Obj);
                            // Puff size is 0.5 scaled by a random 0.8 to 1.2, drawn 30 above the
                            // ground Z at the locomotive and started about 1.1 above the
                            // locomotive's center with 0.1 of jitter.
                            Obj.Size = new SizeF(0.5f, 0.5f).Scale(DXRandom.Global.NextFloat(0.8f, 1.2f));
                            Obj.Z = DXWorldGrid.GetZ(Position) + 30;
                            Obj.Center = SceneObject.Center.Add(0f, -1.1f).GetRandom(0.1f);
                            // Lifetime of the puff, from 4000 up to 4999, shared by the clips
                            // below so that drift, fade and growth all end together.
                            var Length = 4000 + DXRandom.Global.Next(1000);

                            var animation = Obj.Animation.NewClip(StringTable.Lookup(-474372686), true);
                            // Drifts about 5 units upward with up to 2 of jitter and turns 180
                            // degrees plus a random extra while the clip runs.
                            var Move = animation.NewTransition(Length, -1);
                            Move.DeltaCenter = new PointF(0, -5).GetRandom(2f);
                            Move.DeltaAngle = 180 + DXRandom.Global.Next(0, 90);
                            Obj.Animation.FollowGameSpeed = true;
                            Obj.Animation.Delay = W * 20;

                            var Alpha = Obj.Animation.NewClip(StringTable.Lookup(-474396941), true);
                            // Fades in over 100, then fades out and lowers contrast from 1 to 0.7
                            // over the remaining Length - 100.
                            Alpha.NewTransition(100).RangeOpacity = new DXRange<float?>(0, 1);
                            var TranFinal = Alpha.NewTransition(Length - 100, -4);
                            TranFinal.RangeOpacity = new DXRange<float?>(1, 0);
                            TranFinal.RangeContrast = new DXRange<float?>(1, 0.7f);

                            var Size = Obj.Animation.NewClip(StringTable.Lookup(-474372675));
                            // Grows from 1.5 to 16 times its size over the whole lifetime.
                            Size.NewTransition(Length).RangeScalingXY = new DXRange<float?>(1.5f, 16);

                            // The object came from DXPool.New, and this flag returns it to the
                            // pool when it leaves the scene.
                            Obj.SaveInThePoolWhenRemovedFromScene = true;
                            SceneObject.Scene.AddObject(Obj);
                        }
                    });
                }

                // Arrival: the train halts, blocks the track, records the arrival time for the
                // departure delay and, if the stop has a script, runs it at the start of the next
                // frame.
                if (DistanceTowardsRailLimit < 0.1f)
                {
                    //--
                    // STOPPED !!!
                    // Check if we arrive in a stop or to the end of railway
                    //--
                    InStop = true;
                    movement = TypeOfMovement.Stopped;
                    StopTrain();
                    TimeStopArrival = DXGame.Current.GameTimeInt;
                    // SCRIPT:
                    if (StopPoints[NextStopIndex].Script != null)
                    {
                        DXGame.Current.InvokeOnStartFrame(ExecuteStopScript);
                    }
                }
            }
        }

        /// <summary>
        /// Moves the locomotive and then each carriage to their rail offsets, saving the previous
        /// position and angle first.
        /// </summary>
        private void UpdatePosition()
        {
            // Update locomotive angle
            previousAngle = Angle;
            Angle = Line.GetAngleAt(RailOffset, Inverse);
            // Update timing to position locomotive with this time
            // in order to estimate a position a little amount of time later...
            double L = DXHelper_Environment.Ticks;
            PreviousTicks = CurrentTicks;
            CurrentTicks = L;
            // Update locomotive position
            LastPosition = Position;
            Position = Line.GetPositionAt(RailOffset, Inverse);
            // Update carriages positions
            int RS = 0;
            // Carriages are laid back from the locomotive's rear: with RailOffset 20, Width 4,
            // spacing 1 and carriages 3 wide, the first center is at 20 - 2 - 0.5 - 1.5 = 16 and
            // the next at 16 - 1.5 - 1 - 1.5 = 12, leaving half a spacing after the locomotive and
            // a full spacing between carriages.
            float length = RailOffset - Width / 2 - TrainCarriage.CarriageSpacing / 2;
            foreach (TrainCarriage X in Carriages.Entities)
            {
                length -= X.Width / 2;
                X.LastPosition = X.Position;
                X.Position = Line.GetPositionAt(length, Inverse);
                X.previousAngle = X.Angle;
                X.Angle = Line.GetAngleAt(length, Inverse);
                length -= X.Width / 2 + TrainCarriage.CarriageSpacing;
                RS++;
            }
        }


        /// <summary>
        /// Called by scripts, to send locomotive to final destination
        /// </summary>
        public void BeginRun()
        {
            // Ensures the first End stop, or a newly added one, sits at the highest offset the
            // clamp in OnUpdate allows, recomputes the other stops' offsets from their cells in
            // the current direction, then sorts them.
            Started = true;
            var EndPoint = StopPoints.FirstOrDefault(x => x.End);
            if (EndPoint == null)
            {
                StopPoints.Add(new StopPoint(default(Point), null, Line.RailwayPathDistance - Width / 2, true));
            }
            else
            {
                EndPoint.Offset = Line.RailwayPathDistance - Width / 2;
            }
            // Update stop points
            foreach (var sp in StopPoints) if (!sp.End) sp.Offset = Line.GetDistanceAlongLine(DXWorldGrid.PointFromCell_Center(sp.Cell), Inverse);
            // The comparer truncates 100 times the difference to int, so offsets closer than 0.01
            // compare equal: 3.004 against 3.0 gives (int)0.4 = 0.
            StopPoints.Sort((a, b) => (int)(100 * (a.Offset - b.Offset)));
            // Restarts from the nearest stop and clears the track under the whole train before the
            // start sound plays.
            NextStopIndex = 0;
            InStop = false;
            UpdatePosition();
            SetTrackBlocked(false);
            foreach (var c in Carriages.Entities)
            {
                c.SetTrackBlocked(false);
            }
            SoundManager.Instance.PlayEntitySound(ZXSoundCategory.Effects, this, Strings2.ErrorMessages.TrainStartSound());
        }

        /// <summary>
        /// Starts each sound only while its handle is 0. FullSpeed starts the running sound;
        /// Decelerating fades it out over 3000 and starts the brakes; Acelerating starts the start
        /// sound; Stopped fades the running sound. Volume is the effects volume times the global
        /// volume.
        /// </summary>
        private void UpdateSounds()
        {
            var Center = SceneObject.Center;
            if (movement == TypeOfMovement.FullSpeed)
            {
                if (runningSound == 0)
                {
                    runningSound = DXSoundSystem.PlaySound3D(Strings2.ErrorMessages.TrainRunningSound(), Center, true, null, null,
                        ZXGameConfiguration.GetInstance().VolumeEffects * ZXGameConfiguration.GetInstance().VolumeGlobal);
                }
            }
            else if (movement == TypeOfMovement.Decelerating)
            {
                if (runningSound != 0)
                {
                    DXSoundSystem.StopSound(runningSound, 3000);
                }
                runningSound = 0;
                if (brakeSound == 0)
                {
                    brakeSound = DXSoundSystem.PlaySound3D(Strings2.ErrorMessages.TrainBrakesSound(), Center, false, null,null,
                        ZXGameConfiguration.GetInstance().VolumeEffects * ZXGameConfiguration.GetInstance().VolumeGlobal);
                }
            }
            else if (movement == TypeOfMovement.Acelerating)
            {
                if (accelerationSound == 0)
                {
                    accelerationSound = DXSoundSystem.PlaySound3D(Strings2.ErrorMessages.TrainStartSound(), Center, false,null,null, 
                        ZXGameConfiguration.GetInstance().VolumeEffects * ZXGameConfiguration.GetInstance().VolumeGlobal);
                }
            }
            else if (movement == TypeOfMovement.Stopped)
            {
                if (runningSound != 0)
                {
                    DXSoundSystem.StopSound(runningSound, 3000);
                }
                runningSound = 0;
            }
            // Brake and acceleration handles are cleared once their sounds finish, so they can
            // start again in a later phase; every held sound then follows the locomotive's center.
            if (!DXSoundSystem.IsSoundPlaying(brakeSound))
            {
                brakeSound = 0;
            }
            if (!DXSoundSystem.IsSoundPlaying(accelerationSound))
            {
                accelerationSound = 0;
            }
            if (accelerationSound != 0) DXSoundSystem.SetSoundPosition(accelerationSound, Center);
            if (brakeSound != 0) DXSoundSystem.SetSoundPosition(brakeSound, Center);
            if (runningSound != 0) DXSoundSystem.SetSoundPosition(runningSound, Center);

        }

        /// <summary>
        /// Starts and stops opertation of locomotive and its carriages
        /// </summary>
        public void AdvanceStop()
        {
            // On a locomotive that has not started, this starts a run instead of departing.
            if (!Started)
            {
                BeginRun();
                return;
            }
            SoundManager.Instance.PlayEntitySound(ZXSoundCategory.Effects, this, Strings2.ErrorMessages.TrainStartSound());
            SetTrackBlocked(false);
            foreach (var c in Carriages.Entities)
            {
                c.SetTrackBlocked(false);
            }
            // With 3 stops and NextStopIndex 1 the train targets stop 2; at index 2 the run ends,
            // and a later call starts over through BeginRun.
            if (NextStopIndex < StopPoints.Count - 1)
            {
                NextStopIndex++;
                InStop = false;
                return;
            }
            StopTrain();
            Started = false;
            InStop = true;
        }

        /// <summary>
        /// Stops movement
        /// </summary>
        public void StopTrain()
        {
            // Zeroes speed and blocks the track under the locomotive and every carriage until
            // AdvanceStop or BeginRun clears it.
            Speed = 0;
            SetTrackBlocked(true);
            foreach (var c in Carriages.Entities)
            {
                c.SetTrackBlocked(true);
            }
            LastPosition = Position;
        }

        /// <summary>
        /// Sounds are refreshed here, using the movement phase that OnUpdate last wrote.
        /// </summary>
        protected override void OnUpdateSceneObjectParallel()
        {
            base.OnUpdateSceneObjectParallel();
            UpdateSounds();
        }


        /// <summary>
        /// Smoke images, loaded once from the project and shared by every locomotive.
        /// </summary>
        private static List<DXProjectImage> smokeImages = null;

        /// <summary>
        /// Adds six carriages in a fixed order only when the locomotive has none, so an existing
        /// set is left unchanged.
        /// </summary>
        private void AddDefaultCarriages()
        {
            if (Carriages.Entities.Count == 0)
            {
                AddCarriage(TrainCarriage.TypeOfCarriage.Colonists);
                AddCarriage(TrainCarriage.TypeOfCarriage.Soldiers);
                AddCarriage(TrainCarriage.TypeOfCarriage.Goods);
                AddCarriage(TrainCarriage.TypeOfCarriage.Colonists);
                AddCarriage(TrainCarriage.TypeOfCarriage.Soldiers);
                AddCarriage(TrainCarriage.TypeOfCarriage.Goods);
            }
        }

        /// <summary>
        /// Flips the direction, returns the locomotive to the start of the path and restarts the
        /// run, which recomputes the stop offsets for the new direction.
        /// </summary>
        private void ReverseDirection()
        {
            Inverse = !Inverse;
            ResetRailOffset();
            BeginRun();

        }

        /// <summary>
        /// Returns the first locomotive in the game whose IDLine equals the shared static line id,
        /// or null if there is none.
        /// </summary>
        public static Locomotive FindFirstOnLine()
        {
            return (from l in DXGame.Current.EntitiesOfType<Locomotive>()
                    where l.IDLine == Locomotive.GetLineId()
                    select l).FirstOrDefault();
        }

        /// <summary>
        /// Reads the stop at NextStopIndex when the deferred call runs at the start of the next
        /// frame.
        /// </summary>
        private void ExecuteStopScript()
        {
            StopPoints[NextStopIndex].Script.Execute(null);
        }
        /// <summary>
        /// A stop on the line: BeginRun turns Cell into Offset for ordinary stops, while an End
        /// stop gets the path's final offset instead.
        /// </summary>
        public sealed class StopPoint
        {
            private Point cell;
            private float offset;
            private ZXScript script;
            private bool end;
            public StopPoint() { }

            public StopPoint(Point cell, ZXScript script = null, float offset = 0, bool end = false)
            {
                Cell = cell;
                Script = script;
                Offset = offset;
                End = end;
            }
            public Point Cell { get => cell; set => cell = value; }
            public float Offset { get => offset; set => offset = value; }
            public ZXScript Script { get => script; set => script = value; }
            public bool End { get => end; set => end = value; }
            public PointF Position => DXWorldGrid.PointFromCell_Center(Cell);
        }
    }
}
