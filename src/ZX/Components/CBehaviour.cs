/*
 * Two components. CBehaviour runs an entity's ZXBehaviour from the entity update event, only
 * outside the designer and only on updates where IsIAFrameModule(4) passes. Before each run it
 * applies any pending full or memory reset, points the behaviour data at the entity, and on
 * failure logs and rethrows; it also links the behaviour data to pooling. CBird flies an entity
 * along a randomly generated curved path. TakeOff builds the path and starts flying, each update
 * moves height H toward a random target and sets the draw offset, NextPathPoint hands out
 * waypoints, and Land stops the flight so H sinks back to zero.
 */
using DXVision;
using System.Collections.Generic;
using static System.Math;
using System.Drawing;
using System.Linq;
using System;
using System.Runtime.CompilerServices;
using ZX.Behaviours;
using ZX.Entities;

namespace ZX.Components
{
    sealed class CBehaviour : ZXComponent
    {
        ZXBehaviour r_Behaviour;
        /// <summary>
        /// Set through SetResetRequested and consumed only by an UpdateBehaviour call that gets
        /// past all of its early returns.
        /// </summary>
        bool r_StartBehavior;
        bool r_ResetMemory;

        public override string Description
        {
            get { return StringTable.Lookup(-474407829); }
        }

        public override DXTypeOfComponentAvailability Availability
        {
            get { return DXTypeOfComponentAvailability.OnlyServerAndClients; }
        }

        protected override void OnEntityAttached()
        {
            Entity.EventOnUpdate += UpdateBehaviour;
        }

        public override int Order
        {
            get { return 10; }
        }

        // Behaviour
        public ZXBehaviour Behaviour
        {
            get { return r_Behaviour; }
            set { r_Behaviour = value; }
        }

        // StartBehavior
        public bool IsResetRequested()
        {
            return r_StartBehavior;
        }

        public void SetResetRequested(bool bValue)
        {
            r_StartBehavior = bValue;
        }

        // ResetMemory
        public bool IsMemResetRequested()
        {
            return r_ResetMemory;
        }

        public void SetMemResetRequested(bool bValue)
        {
            r_ResetMemory = bValue;
        }

        protected override void OnSceneAdded()
        {
            base.OnSceneAdded();
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void UpdateBehaviour()
        {
            if (DXGame.IsInDesigner) return;

            if (Behaviour == null) return;
            if (IsIAFrameModule(4) == false) return;

            // A full reset wins and clears both flags, so a pending memory reset is dropped rather
            // than run afterwards; a memory reset on its own clears only its own flag.
            if (IsResetRequested())
            {
                Behaviour.Data.ResetState();
                SetResetRequested(false);
                SetMemResetRequested(false);
            }
            else if (IsMemResetRequested())
            {
                Behaviour.Data.ResetMemNodes();
                SetMemResetRequested(false);
            }

            //-> Set the entity
            ZX.Entities.ZXEntity oEntity = Entity as ZX.Entities.ZXEntity;
            // The entity is set before the Enabled check, so even a disabled entity's behaviour
            // data refers to it while Run is skipped.
            Behaviour.Data.SetEntity(oEntity);

            if (oEntity.Enabled == false) return;

            try
            {
                Behaviour.Run();
            }
            catch
            {
                // The log line includes the entity and any invocation-event conflicts, or fallback
                // text when GetInvocationEventsConflicts returns null; the bare throw then
                // rethrows the original exception with its stack trace.
                string sMessageInvocationsList = Entity.GetInvocationEventsConflicts();
                DXLog.Write(StringTable.Lookup(-474407893) + Entity.ToString() + StringTable.Lookup(-474407449) + (sMessageInvocationsList ?? StringTable.Lookup(-474407525)));
                throw;
            }
        }

        ///<inheritdoc/>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        protected override void OnReset()
        {
            // The null-conditional calls let a component with no behaviour or data still be
            // returned to the pool.
            Behaviour?.Data?.OnPoolFree();
        }

        protected override void OnInitFromPool()
        {
            // Expects Behaviour and its Data to be set when the component is taken from the pool.
            Behaviour.Data.OnPoolNew();
        }
    }


    sealed class CBird : ZXComponent
    {
        /// <summary>
        /// Ruta del pajaro
        /// </summary>
        List<PointF> r_Path = new List<PointF>();
        bool r_IsFlying;
        int r_NextH;
        int r_NPathIndex;
        /// <summary>
        /// Control points for the curve: the start position plus the random points chosen in
        /// CreatePath_DEBUG, while Path holds the sampled curve.
        /// </summary>
        List<PointF> r_PPath = new List<PointF>();

        public override string Description
        {
            get { return StringTable.Lookup(-474407546); }
        }

        public sealed class TTemplateConfiguration : DXTemplateConfiguration
        {

        }

        // TemplateConfiguration
        public TTemplateConfiguration GetTemplateConfiguration()
        {
            return base.TemplateConfiguration as TTemplateConfiguration;
        }

        // IsFlying
        public bool IsFlying
        {
            get { return r_IsFlying; }
            set { r_IsFlying = value; }
        }

        // Path
        public List<PointF> Path
        {
            get { return r_Path; }
            set { r_Path = value; }
        }

        // NextH
        public int NextH
        {
            get { return r_NextH; }
            set { r_NextH = value; }
        }

        // NPathIndex
        public int NPathIndex
        {
            get { return r_NPathIndex; }
            set { r_NPathIndex = value; }
        }

        protected override void OnEntityAttached()
        {
            Entity.EventOnUpdate += UpdateFlight;
        }

        public void UpdateFlight()
        {
            if (IsIAFrameModule(12000)) PlayFlyingSound();

            if (Entity.H > 1f)
            {
                // The draw offset grows with height: H = 5 gives 250, and at 1 or below it is
                // zero.
                Entity.Z_Offset = (int)(Entity.H * 50);
            }
            else Entity.Z_Offset = 0;

            if (IsFlying == false)
            {
                // When not flying the bird only descends, 0.06 per update, clamped at zero.
                if (Entity.H > 0) Entity.H = Max(0, Entity.H - 0.06f);
                return;
            }

            if (Abs(Entity.H - NextH) <= 0.06f)
            {
                //-> Ya ha llegado a la H deseada, cambiarla
                if (NPathIndex == 0 || NPathIndex >= Path.Count - 10)
                {
                    // At the first waypoint or within the last 10 the target drops to zero so the
                    // bird comes down; with the 26 points CreatePath_DEBUG builds, that means
                    // index 0 or index 16 onward.
                    NextH = 0;
                    return;
                }
                NextH = RandomThinkH();
            }
            else if (NextH > Entity.H) Entity.H += 0.06f;
            else Entity.H = Max(0, Entity.H - 0.06f);

            return;

        }

        /// <summary>
        /// GetNextPosition
        /// </summary>
        /// <returns></returns>
        public PointF? NextPathPoint()
        {
            // Returns null once every waypoint has been passed.
            if (NPathIndex >= Path.Count) return null;

            //-> Hemos llegado a la posicion
            if (Entity.Position.InRange(Path[NPathIndex], 1f))
            {
                // Coming within 1 unit of the current waypoint advances the index and returns the
                // next waypoint in the same call.
                NPathIndex++;
                if (NPathIndex >= Path.Count) return null;

                return Path[NPathIndex];
            }

            return Path[NPathIndex];
        }

        void PlayFlyingSound()
        {
            SoundManager.Instance.PlayEntitySoundList(ZXSoundCategory.Effects, Entity as ZX.Entities.ZXEntity, SoundManager.GetSoundFiles(ZXSoundCategory.Effects, StringTable.Lookup(-474407586)), false);
        }

        /// <summary>
        /// El pajaro sale de entre los matorrales
        /// </summary>
        public void TakeOff()
        {
            // Resets the index and height target before flying is switched on, so the next update
            // already follows the new path.
            CreatePath_DEBUG();
            IsFlying = true;
            SoundManager.Instance.PlayEntitySoundList(ZXSoundCategory.Effects, Entity as ZX.Entities.ZXEntity, SoundManager.GetSoundFiles(ZXSoundCategory.Effects, StringTable.Lookup(-474407602)), false);
            PlayFlyingSound();
        }

        /// <summary>
        /// El pajaro vuelve entre los matorrales
        /// </summary>
        public void Land()
        {
            IsFlying = false;
            // H is not reset here; UpdateFlight lowers it step by step while IsFlying is false.
            Path.Clear();
        }

        int RandomThinkH()
        {
            return DXRandom.Global.Next(5, 6);
        }

        void CreatePath_DEBUG()
        {
            Path.Clear();
            r_PPath.Clear();
            NextH = RandomThinkH();
            NPathIndex = 0;

            PointF ptCurrent = Entity.Position;
            // Five random points plus the start position give six control points for the curve.
            int nRandomPoints = 5;
            PointF pt = Entity.Position;
            double nCurrentDirection;
            int nTries;
            r_PPath.Add(Entity.Position);
            // The first heading is a random signed fraction of a full turn; each later point turns
            // from the previous heading by a random signed amount scaled to 0.3 of a turn.
            nCurrentDirection = DXRandom.Global.NextFloatSigned() * 2 * PI;
            for (int nCurrentRandomPoint = 0; nCurrentRandomPoint < nRandomPoints; nCurrentRandomPoint++)
            {
                nTries = 0;
                while (true)
                {
                    nTries++;
                    if (nTries > 50)
                    {
                        //-> Failed, back to the middle of the map
                        pt = new PointF(DXLevel.Current.NCells / 2, DXLevel.Current.NCells / 2).GetRandom(10, 10);
                        break;
                    }
                    float nDistance = DXRandom.Global.Next(8, 12);
                    double nNextDirection = nCurrentDirection + DXRandom.Global.NextFloatSigned() * 0.3f * 2 * PI;
                    pt.X = ptCurrent.X + (float)Cos(nNextDirection) * nDistance;
                    pt.Y = ptCurrent.Y + (float)Sin(nNextDirection) * nDistance;

                    Point nCell = Point.Truncate(pt);
                    if (DXWorldGrid.ExistCell(nCell) == false ||  //-> The point is not on the map
                        DXLevel.Current.IsCellInPlayableArea(nCell) == false ||  //-> The point is outside the playable area
                        (nCurrentRandomPoint > nRandomPoints - 3 && DXWorldGrid.IsCellAvailable(nCell) == false)) //-> It's one of the last points and the point is not available
                        continue;

                    // Only an accepted point updates the heading; the fallback after 50 tries
                    // keeps the old heading.
                    nCurrentDirection = nNextDirection;
                    break;
                }

                r_PPath.Add(pt);

                ptCurrent = pt;
            }

            // 25 intervals sampled at j = 0 to 25 inclusive give 26 points at parameters 0, 0.04,
            // ..., 1 along the curve DXHelper_Curve builds over r_PPath.
            int nPointsPerCurve = nRandomPoints * 5;
            for (int j = 0; j <= nPointsPerCurve; j++)
            {
                pt = DXHelper_Curve.GetPoint(r_PPath, (float)j / nPointsPerCurve);
                Path.Add(pt);
            }
        }
    }
}
