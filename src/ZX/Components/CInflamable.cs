using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Threading;
using DXVision;
using DXVision.Physics;
using ZX.Entities;

namespace ZX.Components
{
    /// <summary>
    /// Accumulates fire exposure and ignites the entity past its InflamableTime, then keeps the
    /// fire entity following it.
    /// </summary>
    internal sealed class CInflamable : ZXComponent
    {
        public override string Description => "Provides this entity with the ability of burning itself";

        private DXEntityRef fireRef;

        private int timeUnderFire;

        private readonly DXSimpleLock slockBurn = new DXSimpleLock();

        public DXEntityRef EntityRef
        {
            get { return fireRef; }
            set { fireRef = value; }
        }

        /// <summary>
        /// Return the fire if the entity is burning.
        /// </summary>
        public Fire Fire
        {
            get
            {
                if (fireRef.Entity != null)
                {
                    return fireRef.Entity as Fire;
                }
                return null;
            }
            set => fireRef.Entity = value;
        }

        /// <summary>
        /// Return true if the component is burning right now.
        /// </summary>
        public bool IsBurning => Fire != null;

        /// <summary>
        /// Current time of the fire. When this value is greater than a max config this entity will get burned.
        /// </summary>
        public int TimeUnderFire
        {
            get { return timeUnderFire; }
            set { timeUnderFire = value; }
        }

        protected override void OnReset()
        {
            base.OnReset();
            TimeUnderFire = 0;
            fireRef.Entity = null;
        }

        protected override void OnEntityAttached()
        {
            Entity.EventOnUpdate += ZXComponent_Update;
        }

        private void ZXComponent_Update()
        {
            if (Fire != null)
            {
                Fire.Position = Entity.Position;
                //  If I'm burning then my time under fire will be limited.
                TimeUnderFire = 0;
            }
            else
            {
                //  If I'm not burning then my time under fire will start decreasing until 0.
                TimeUnderFire = Math.Max(0, TimeUnderFire - 33);
            }
        }

        /// <summary>
        /// Must be called under slockBurn; the null check is what prevents a second fire being
        /// created.
        /// </summary>
        private void Burning()
        {
            if (Fire != null) return;

            //  Is is difficult to guarantee the right sizes for the texture and for the bounding box.
            var fire = DXEntityPool.New(TemplateCatalog.TemplateGroup06.GetTemplate06022()) as Fire;
            // Assigned before any other setup so IsBurning becomes true immediately.
            Fire = fire;
            Fire.WithSmoke = false;
            Fire.MaxDimension = Entity.Width * 1.3f;
            if (Entity is ZXEntity zxEntity)
            {
                // BurningTime is in seconds; Duration is in milliseconds.
                Fire.Duration = zxEntity.GetDefaultParams().BurningTime * 1000;
                Fire.H = zxEntity.GetDefaultParams().Height * 0.5f;
            }
            if (Entity is TrapPetrol)
            {
                //  For TrapPetrol ... we don't use the components of the trap, we use just the entity in the scene.
                Fire.DisposeEntityOnFinish = true;
                Fire.Position = Entity.Position;
            }
            Fire.EntityRefAttached = Entity;
            // Adding to the scene is deferred to the start of the frame. The closure uses the
            // local so that it still adds this fire even if Fire is cleared before then.
            DXGame.Current.InvokeOnStartFrame(() =>
            {
                if (Entity.PhysicalType == DXBodyType.Kinematic)  //  Move
                {
                    fire.AddToScene();
                    fire.SceneObject.ScalingY = 1.5f;
                }
                else
                {
                    fire.AddToScene();
                }
            });
        }

        public void Ignite()
        {
            slockBurn.Enter();
            Burning();
            slockBurn.Exit();
        }

        public void Extinguish()
        {
            slockBurn.Enter();
            if (Fire == null)
            {
                slockBurn.Exit();
                return;
            }
            // The fire fades out and frees itself once finished; the reference is dropped now.
            Fire.Finished = true;
            Fire = null;
            slockBurn.Exit();
        }

        internal void AddFireExposure(int dt)
        {
            //  Is already burning. We don't have to wait a time, it will remain burning forever till the water is thrown.
            if (Fire != null)
            {
                TimeUnderFire = 0;
                return;
            }

            // Interlocked because exposure can be added from several threads; the first caller
            // past the threshold ignites, and Burning's check stops later callers from duplicating
            // it.
            if (Interlocked.Add(ref timeUnderFire, dt) > (Entity as ZXEntity).GetDefaultParams().InflamableTime)
            {
                Ignite();
            }
        }

        protected override void OnSceneRemoved()
        {
            Extinguish();
        }
    }
}
