// Stand-in for the DXVision engine: the physics world. Each AI iteration bodies move by their velocity (force / mass
// changes it), overlapping circle bodies whose masks match are pushed apart and told of the collision.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace DXVision
{
    public static class DXPhysicWorld
    {
        static readonly List<DXPhysicBody> bodies = new List<DXPhysicBody>();
        static readonly HashSet<(DXEntity, DXEntity)> contacts = new HashSet<(DXEntity, DXEntity)>();

        public static bool Enabled { get; set; } = true;
        public static double FactorTimeForInterpolation { get; set; }
        public static double LastGameTimeUpdatePhysics { get; set; }
        public static double TimeBodyPosition { get; set; }
        public static double TimeLastBodyPosition { get; set; }

        public static void Init(int iterationsPerStep)
        {
            Enabled = true;
            Engine_Clear();
        }
        /// <summary>Runs an action against the bodies (the physics runs on the game thread, so at once).</summary>
        public static void Invoke(Action action)
        {
            action?.Invoke();
        }
        public static List<T> EntitiesAt<T>(RectangleF area, uint mask, List<T> result = null) where T : DXEntity
        {
            result = result ?? new List<T>();
            lock (bodies)
                foreach (var b in bodies)
                    if (b.Entity is T e && (mask == uint.MaxValue || (b.CategoryMask & mask) != 0) && area.Contains(b.PhysicPosition))
                        result.Add(e);
            return result;
        }
        /// <summary>True when a body of the given radius can go straight between the points without crossing a cell with a mask bit.</summary>
        public static bool IsFreePath(PointF from, PointF to, float radius, uint mask)
        {
            if (!DXWorldGrid.IsPointVisibleFrom(from, to, mask, 1f))
                return false;
            if (radius <= 0f)
                return true;
            float dx = to.X - from.X, dy = to.Y - from.Y;
            float len = (float)Math.Sqrt(dx * dx + dy * dy);
            if (len < 0.0001f)
                return true;
            float nx = -dy / len * radius, ny = dx / len * radius;
            return DXWorldGrid.IsPointVisibleFrom(new PointF(from.X + nx, from.Y + ny), new PointF(to.X + nx, to.Y + ny), mask, 1f)
                && DXWorldGrid.IsPointVisibleFrom(new PointF(from.X - nx, from.Y - ny), new PointF(to.X - nx, to.Y - ny), mask, 1f);
        }

        internal static void Engine_Add(DXPhysicBody body)
        {
            lock (bodies)
                if (!bodies.Contains(body))
                    bodies.Add(body);
        }
        internal static void Engine_Remove(DXPhysicBody body)
        {
            lock (bodies)
                bodies.Remove(body);
        }
        internal static void Engine_Clear()
        {
            lock (bodies)
                bodies.Clear();
            contacts.Clear();
        }
        internal static float Engine_InterpolationFactor()
        {
            double span = TimeBodyPosition - TimeLastBodyPosition;
            if (span <= 0)
                return 1f;
            double now = DXGame.Current?.GameTimeInt ?? TimeBodyPosition;
            FactorTimeForInterpolation = Math.Max(0.0, Math.Min(1.0, (now - TimeBodyPosition) / span));
            return (float)FactorTimeForInterpolation;
        }

        /// <summary>One physics step over the game time elapsed since the last one.</summary>
        internal static void Engine_Step()
        {
            if (!Enabled)
                return;
            double now = DXGame.Current?.GameTimeInt ?? LastGameTimeUpdatePhysics + 1000.0 / 12.0;
            float dt = (float)((now - LastGameTimeUpdatePhysics) / 1000.0);
            if (dt <= 0f || dt > 0.5f)
                dt = 1f / 12f;
            TimeLastBodyPosition = TimeBodyPosition;
            TimeBodyPosition = now;
            LastGameTimeUpdatePhysics = now;

            List<DXPhysicBody> list;
            lock (bodies)
                list = bodies.ToList();

            foreach (var b in list)
            {
                var e = b.Entity;
                // Code that moves the entity moves its body too.
                if (e != null && e.Position != b.SyncedPosition)
                    b.PhysicPosition = e.Position;
                b.LastPhysicPosition = b.PhysicPosition;
                if (b.BodyType != DXBodyType.Dynamic && b.BodyType != DXBodyType.Kinematic && b.BodyType != DXBodyType.Free)
                {
                    b.PhysicForce = PointF.Empty;
                    b.SyncedPosition = b.PhysicPosition;
                    continue;
                }
                if (e != null && e.PhysicsDisabled)
                {
                    b.PhysicForce = PointF.Empty;
                    b.PhysicVelocity = PointF.Empty;
                    b.SyncedPosition = b.PhysicPosition;
                    continue;
                }
                float m = b.PhysicMass > 0f ? b.PhysicMass : 1f;
                var v = b.PhysicVelocity;
                if (b.BodyType == DXBodyType.Dynamic || b.BodyType == DXBodyType.Free)
                    v = new PointF(v.X + b.PhysicForce.X / m * dt, v.Y + b.PhysicForce.Y / m * dt);
                b.PhysicVelocity = v;
                b.PhysicForce = PointF.Empty;
                b.PhysicPosition = new PointF(b.PhysicPosition.X + v.X * dt, b.PhysicPosition.Y + v.Y * dt);
            }

            Separate(list);

            foreach (var b in list)
            {
                if (b.Entity == null || b.BodyType == DXBodyType.Static)
                    continue;
                b.Entity.Position = b.PhysicPosition;
                b.SyncedPosition = b.PhysicPosition;
            }
        }

        /// <summary>Pushes apart overlapping circle bodies whose masks collide; reports new contacts and separations.</summary>
        static void Separate(List<DXPhysicBody> list)
        {
            var now = new HashSet<(DXEntity, DXEntity)>();
            var cells = new Dictionary<Point, List<DXPhysicBody>>();
            foreach (var b in list)
            {
                var c = new Point((int)Math.Floor(b.PhysicPosition.X / 2f), (int)Math.Floor(b.PhysicPosition.Y / 2f));
                if (!cells.TryGetValue(c, out var l))
                    cells[c] = l = new List<DXPhysicBody>();
                l.Add(b);
            }
            foreach (var a in list)
            {
                if (a.BodyType != DXBodyType.Dynamic || a.Entity == null || a.Entity.PhysicsDisabled)
                    continue;
                var c = new Point((int)Math.Floor(a.PhysicPosition.X / 2f), (int)Math.Floor(a.PhysicPosition.Y / 2f));
                for (int i = -1; i <= 1; i++)
                    for (int j = -1; j <= 1; j++)
                    {
                        if (!cells.TryGetValue(new Point(c.X + i, c.Y + j), out var l))
                            continue;
                        foreach (var b in l)
                        {
                            if (b == a || b.Entity == null)
                                continue;
                            if ((a.CollisionMask & b.CategoryMask) == 0)
                                continue;
                            if (!Overlap(a, b, out PointF push))
                                continue;
                            var key = (a.Entity, b.Entity);
                            now.Add(key);
                            if (!contacts.Contains(key) && a.Entity.BodyCollisionCallbackActive && !a.Entity.Engine_CollisionWith(b.Entity))
                                continue;
                            bool bMoves = b.BodyType == DXBodyType.Dynamic && (b.CollisionMask & a.CategoryMask) != 0;
                            float share = bMoves ? 0.5f : 1f;
                            a.PhysicPosition = new PointF(a.PhysicPosition.X + push.X * share, a.PhysicPosition.Y + push.Y * share);
                            if (bMoves)
                                b.PhysicPosition = new PointF(b.PhysicPosition.X - push.X * share, b.PhysicPosition.Y - push.Y * share);
                        }
                    }
            }
            foreach (var k in contacts)
                if (!now.Contains(k) && k.Item1.BodyCollisionCallbackActive)
                    k.Item1.Engine_SeparationWith(k.Item2);
            contacts.Clear();
            contacts.UnionWith(now);
        }
        static bool Overlap(DXPhysicBody a, DXPhysicBody b, out PointF push)
        {
            push = PointF.Empty;
            var pa = a.PhysicPosition;
            if (b.Rectangle.HasValue)
            {
                var r = b.Rectangle.Value;
                float cx = Math.Max(r.Left, Math.Min(pa.X, r.Right)), cy = Math.Max(r.Top, Math.Min(pa.Y, r.Bottom));
                float dx = pa.X - cx, dy = pa.Y - cy;
                float d2 = dx * dx + dy * dy;
                if (d2 >= a.Radius * a.Radius)
                    return false;
                float d = (float)Math.Sqrt(d2);
                if (d < 0.0001f)
                {
                    push = new PointF(0f, a.Radius);
                    return true;
                }
                push = new PointF(dx / d * (a.Radius - d), dy / d * (a.Radius - d));
                return true;
            }
            float ex = pa.X - b.PhysicPosition.X, ey = pa.Y - b.PhysicPosition.Y;
            float rr = a.Radius + b.Radius;
            float e2 = ex * ex + ey * ey;
            if (e2 >= rr * rr || rr <= 0f)
                return false;
            float dist = (float)Math.Sqrt(e2);
            if (dist < 0.0001f)
            {
                push = new PointF(rr * 0.5f, 0f);
                return true;
            }
            push = new PointF(ex / dist * (rr - dist), ey / dist * (rr - dist));
            return true;
        }
    }
}
