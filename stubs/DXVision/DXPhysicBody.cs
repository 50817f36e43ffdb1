// Stand-in for the DXVision engine: a physics body (position, velocity, force, mass, category and collision masks) of an entity.
using System;
using System.Drawing;

namespace DXVision
{
    public class DXPhysicBody : IDisposable
    {
        PointF physicPosition;

        internal DXPhysicBody(DXEntity entity, DXBodyType type)
        {
            Entity = entity;
            BodyType = type;
            PhysicMass = 1f;
        }

        public DXEntity Entity { get; private set; }
        public DXBodyType BodyType { get; private set; }
        public uint CategoryMask { get; set; }
        public uint CollisionMask { get; set; }
        public float Radius { get; set; }
        /// <summary>Rectangular bodies: the area they cover, moving with the body.</summary>
        public RectangleF? Rectangle { get; set; }
        public float PhysicMass { get; set; }
        public PointF PhysicVelocity { get; set; }
        public PointF PhysicForce { get; set; }
        public float PhysicAngle { get; set; }
        public PointF PhysicPosition
        {
            get { return physicPosition; }
            set
            {
                if (Rectangle.HasValue)
                {
                    var r = Rectangle.Value;
                    r.Offset(value.X - physicPosition.X, value.Y - physicPosition.Y);
                    Rectangle = r;
                }
                physicPosition = value;
            }
        }
        internal PointF LastPhysicPosition { get; set; }
        internal PointF SyncedPosition { get; set; }
        public PointF Velocity { get { return PhysicVelocity; } }

        /// <summary>The body position between the last two physics steps, for drawing.</summary>
        public PointF InterpolatedPosition
        {
            get
            {
                float f = DXPhysicWorld.Engine_InterpolationFactor();
                return new PointF(LastPhysicPosition.X + (physicPosition.X - LastPhysicPosition.X) * f,
                                  LastPhysicPosition.Y + (physicPosition.Y - LastPhysicPosition.Y) * f);
            }
        }

        public void ApplyForceAtWorldPoint(PointF force, PointF point)
        {
            PhysicForce = new PointF(PhysicForce.X + force.X, PhysicForce.Y + force.Y);
        }
        public void TeleportTo(PointF position)
        {
            PhysicPosition = position;
            LastPhysicPosition = position;
            PhysicVelocity = PointF.Empty;
            PhysicForce = PointF.Empty;
            if (Entity != null)
            {
                Entity.Position = position;
                SyncedPosition = position;
            }
        }

        public static DXPhysicBody CreateRectangle(float mass, RectangleF area, DXBodyType type, DXEntity entity)
        {
            var b = new DXPhysicBody(entity, type)
            {
                PhysicMass = mass,
                Radius = Math.Max(area.Width, area.Height) / 2f,
            };
            b.physicPosition = new PointF(area.X + area.Width / 2f, area.Y + area.Height / 2f);
            b.LastPhysicPosition = b.physicPosition;
            b.SyncedPosition = entity != null ? entity.Position : b.physicPosition;
            b.Rectangle = area;
            if (entity != null)
            {
                b.CategoryMask = entity.BodyCategoryMask;
                b.CollisionMask = entity.BodyCollisionMask;
            }
            DXPhysicWorld.Engine_Add(b);
            return b;
        }

        public void Dispose()
        {
            DXPhysicWorld.Engine_Remove(this);
        }
    }
}
