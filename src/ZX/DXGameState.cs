/*
 * Snapshots the game clock, game speed, last IA update time and the physics world's interpolation
 * timing into one object, and writes them back later. Capture reads the current DXVision.DXGame
 * and the static DXPhysicWorld members. Restore pushes the values back, unloading physics before
 * the timing writes and reloading it after them, so it only reproduces a state that Capture has
 * filled in.
 */
namespace ZX
{
    using System;

    internal class DXGameState
    {
        private double _GameTime;
        private double _GameSpeed;
        private double _LastGameTimeIAUpdate;
        private DateTime _Date;
        private double _Physics_TimeLastBodyPosition;
        private double _Physics_TimeBodyPosition;
        private double _Physics_FactorTimeForInterpolation;
        private double _Physics_LastTimeUpdatePhysics;

        public DXGameState()
        {
        }

        public double GameTime
        {
            get { return _GameTime; }
            set { _GameTime = value; }
        }

        public double GameSpeed
        {
            get { return _GameSpeed; }
            set { _GameSpeed = value; }
        }

        public double LastGameTimeIAUpdate
        {
            get { return _LastGameTimeIAUpdate; }
            set { _LastGameTimeIAUpdate = value; }
        }

        public DateTime Date
        {
            get { return _Date; }
            set { _Date = value; }
        }

        public double Physics_TimeLastBodyPosition
        {
            get { return _Physics_TimeLastBodyPosition; }
            set { _Physics_TimeLastBodyPosition = value; }
        }

        public double Physics_TimeBodyPosition
        {
            get { return _Physics_TimeBodyPosition; }
            set { _Physics_TimeBodyPosition = value; }
        }

        public double Physics_FactorTimeForInterpolation
        {
            get { return _Physics_FactorTimeForInterpolation; }
            set { _Physics_FactorTimeForInterpolation = value; }
        }

        public double Physics_LastTimeUpdatePhysics
        {
            get { return _Physics_LastTimeUpdatePhysics; }
            set { _Physics_LastTimeUpdatePhysics = value; }
        }

        /// <summary>
        /// Reads every value from live engine state; it is virtual so a derived snapshot can
        /// override it to capture more.
        /// </summary>
        public virtual void Capture()
        {
            this.GameTime = DXVision.DXGame.Current.GameTime;
            this.GameSpeed = DXVision.DXGame.Current.GameSpeed;
            // Holds the local wall-clock time of the capture, unlike GameTime which comes from the
            // game clock; Restore does not write it back.
            this.Date = DateTime.Now;
            this.LastGameTimeIAUpdate = DXVision.DXGame.LastGameTimeIAUpdate;
            this.Physics_TimeLastBodyPosition = DXVision.DXPhysicWorld.TimeLastBodyPosition;
            this.Physics_TimeBodyPosition = DXVision.DXPhysicWorld.TimeBodyPosition;
            this.Physics_FactorTimeForInterpolation = DXVision.DXPhysicWorld.FactorTimeForInterpolation;
            this.Physics_LastTimeUpdatePhysics = DXVision.DXPhysicWorld.LastGameTimeUpdatePhysics;
        }

        /// <summary>
        /// Without a prior Capture every field still has its default, so Restore would set game
        /// time and speed to zero.
        /// </summary>
        public virtual void Restore()
        {
            DXVision.DXGame.Current.SetGameTime(this.GameTime);
            // Physics is unloaded after the clock is reset and loaded again only once all four
            // DXPhysicWorld timing values are written, so LoadPhysics runs with the restored
            // timings.
            DXVision.DXGame.Current.UnloadPhysics();
            DXVision.DXGame.Current.GameSpeed = this.GameSpeed;
            DXVision.DXGame.LastGameTimeIAUpdate = this.LastGameTimeIAUpdate;
            DXVision.DXPhysicWorld.TimeLastBodyPosition = this.Physics_TimeLastBodyPosition;
            DXVision.DXPhysicWorld.TimeBodyPosition = this.Physics_TimeBodyPosition;
            DXVision.DXPhysicWorld.FactorTimeForInterpolation = this.Physics_FactorTimeForInterpolation;
            DXVision.DXPhysicWorld.LastGameTimeUpdatePhysics = this.Physics_LastTimeUpdatePhysics;
            DXVision.DXGame.Current.LoadPhysics();
        }
    }
}
