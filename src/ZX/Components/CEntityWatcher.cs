/*
 * Chooses and keeps the attack target of an entity. RefreshTarget scans for visible hostiles that
 * match the mask taken from the entity when it enters the scene. It picks one by the entity's
 * target priority (nearest, strongest or weakest), can skip targets that are about to die, and
 * prefers targets within attack range. An attack reported through OnAttacked lets the current
 * target survive a scan that finds nothing. For zombies that cannot jump, the choice is then
 * redirected to a defensive structure that FindDefensiveStructureInWay finds between the zombie
 * and its target or path.
 */
namespace ZX.Components
{
    using DXVision;
    using System;
    using System.Drawing;
    using ZX.Commands;
    using ZX.Entities;
    using System.Linq;

    /// <summary>
    /// Ability to see for distant targets, then attack.With those which this class sees, only those defeat.
    /// </summary>
    internal sealed class CEntityWatcher : ZXComponent
    {
        public static float DefaultScale = 1.0f;

        public override string Description =>
                        StringTable.Lookup(-474408576);

        public CEntityWatcher()
        {
        }

        public override int Order => 2;

        public override DXTypeOfComponentAvailability Availability => DXTypeOfComponentAvailability.OnlyInInstances;

        public TTemplateConfiguration GetTemplateConfiguration()
        {
            return base.TemplateConfiguration as TTemplateConfiguration;
        }

        /// <summary>
        /// Hostile body mask copied from the entity in OnSceneAdded; while it is zero,
        /// RefreshTarget returns without changing anything.
        /// </summary>
        internal uint HostileMask;

        /// <summary>
        /// Set by OnAttacked and cleared near the end of RefreshTarget, so it affects only the next
        /// scan.
        /// </summary>
        public bool WasAttacked
        {
            get
            {
                return wasAttacked;
            }
            set
            {
                wasAttacked = value;
            }
        }

        public ZXEntity GetTarget()
        {
            return target;
        }

        public void SetTarget(ZXEntity newTarget)
        {
            target = newTarget;
        }

        private bool wasAttacked;

        private ZXEntity target;

        /// <summary>
        /// Reading gives the ID of the resolved target, or 0 when there is none. Writing only
        /// stores a pending ID that ResolveTarget looks up later, so a value just written still
        /// reads back as the current target's ID, or as 0, until it is resolved.
        /// </summary>
        public ulong IDNearestEntityEnemy
        {
            get
            {
                if (GetTarget() != null)
                {
                    return GetTarget().ID;
                }
                return 0ul;
            }
            set
            {
                pendingTargetID = value;
            }
        }

        protected override void OnReset()
        {
            base.OnReset();
            pendingTargetID = 0ul;
            HostileMask = 0u;
            WasAttacked = false;
            SetTarget(null);
        }

        protected override void OnEntityAttached()
        {
        }

        public void ClearTarget()
        {
            SetTarget(null);
        }

        /// <summary>
        /// Returns the current target. When none is set, a pending ID is looked up once through
        /// DXGame and then cleared; if the lookup or the cast yields null, the target stays null
        /// and the pending ID is still dropped.
        /// </summary>
        public ZXEntity ResolveTarget()
        {
            if (GetTarget() != null)
            {
                return GetTarget();
            }
            if (pendingTargetID != 0ul)
            {
                SetTarget(DXGame.Current.GetEntityByID(pendingTargetID) as ZXEntity);
                pendingTargetID = 0ul;
            }
            return GetTarget();
        }

        /// <summary>
        /// ID stored by the IDNearestEntityEnemy setter; 0 means nothing is pending.
        /// </summary>
        ulong pendingTargetID;

        protected override void OnSceneAdded()
        {
            // The mask must be set before the first scan, because RefreshTarget returns at once
            // when it is 0.
            HostileMask = (base.Entity as ZXEntity).GetHostileBodyMask();
            RefreshTarget(false);
        }

        public void RefreshTarget(bool doIAImmediatlyNoMatterWhat)
        {
            if (HostileMask == 0u)
            {
                return;
            }
            // Default collision flags for the visibility tests; they are replaced by 6146 below
            // when the current attack cannot be used through walls.
            uint collisionFlags = 2u;
            var owner = (base.Entity as ZXEntity);

            // The scan radius is the watch range plus the bonus. Example: WatchRange 8, RangeBonus
            // 1 and ActionRange 3 give maxRange 9 and actionRange 4, and an immediate refresh
            // narrows maxRange to 4. Without an attack command, actionRange and minDistance stay
            // 0.
            float maxRange = Params.WatchRange + owner.RangeBonus;
            float actionRange = 0;
            float minDistance = 0;

            var currentAttackCommand = owner.CurrentAttackCommand;
            if (currentAttackCommand != null)
            {
                ZXCommandDefaultParams parameters = currentAttackCommand.GetDefaultParams();
                actionRange = parameters.ActionRange + owner.RangeBonus;
                if (doIAImmediatlyNoMatterWhat)
                {
                    maxRange = actionRange;
                }

                minDistance = parameters.MinTargetDistance;
                if (!parameters.UsabeThroughWalls)
                {
                    collisionFlags = 6146u;
                }
            }

            ZXEntity raw = null;

            Point originCell = base.Entity.Cell;

            // Nearest: the grid returns the closest visible hostile and honours minDistance when
            // it is positive.
            if (owner.TargetPriority == ZXTargetPriorityType.Nearest)
            {
                if (minDistance > 0)
                {
                    raw = DXWorldGrid.GetNearestVisibleEntityAtPoint(Entity.Position, maxRange, HostileMask, collisionFlags, minDistance) as ZXEntity;
                }
                else
                {
                    raw = DXWorldGrid.GetNearestVisibleEntityAtPoint(Entity.Position, maxRange, HostileMask, collisionFlags, 0f) as ZXEntity;
                }

                // Overkill avoidance: if the nearest target is about to die, the visible hostiles
                // are sorted by DistanceFast and the closest one not about to die replaces it; if
                // all of them are about to die, the nearest stays.
                if (Params.CanAvoidOverkill && raw != null)
                {
                    if (raw.GetLife().IsAboutToDie)
                    {
                        // This circle uses maxRange truncated, so 4.5 gives 4, while the circle in
                        // the other priority branch rounds up to 5.
                        var entitiesInRange = DXWorldGrid.GetVisibleEntitiesInCircle(originCell, (int)maxRange, HostileMask, collisionFlags, null);
                        entitiesInRange.Sort((a, b) => a.Cell.DistanceFast(originCell) - b.Cell.DistanceFast(originCell));

                        for (int i = 0; i < entitiesInRange.Count; i++)
                        {
                            var entity = entitiesInRange[i] as ZXEntity;
                            if (!entity.GetLife().IsAboutToDie)
                            {
                                raw = entity;
                                break;
                            }
                        }
                    }
                }
            }
            else
            {
                // The other priorities sort the visible hostiles with a comparison whose main key
                // is multiplied by 10000, so distance only breaks ties as long as distance
                // differences stay below that factor.
                Comparison<DXEntity> comparison = null;

                if (owner.TargetPriority == ZXTargetPriorityType.Strongest)
                {
                    // Strongest: higher Power comes first. Example: a with Power 5 and b with
                    // Power 3 give (3 - 5) * 10000 = -20000 plus the distance difference, so a
                    // sorts before b.
                    comparison = (a, b) => ((b as ZXEntity).GetDefaultParams().Power - (a as ZXEntity).GetDefaultParams().Power) * 10000 + a.Cell.DistanceFast(originCell) - b.Cell.DistanceFast(originCell);
                }
                else if (owner.TargetPriority == ZXTargetPriorityType.Weakest)
                {
                    // Weakest: lower Life comes first, and the nearer one comes first when Life is
                    // equal.
                    comparison = (a, b) => ((a as ZXEntity).GetLife().Life - (b as ZXEntity).GetLife().Life) * 10000 + a.Cell.DistanceFast(originCell) - b.Cell.DistanceFast(originCell);
                }

                var entitiesInRange = DXWorldGrid.GetVisibleEntitiesInCircle(originCell, (int)Math.Ceiling(maxRange), HostileMask, collisionFlags, null);
                // With zero or one candidate there is no sort and no range check, so a single
                // candidate is taken even when it is outside attack range.
                if (entitiesInRange.Count == 0)
                {
                    raw = null;
                }
                else if (entitiesInRange.Count == 1)
                {
                    raw = entitiesInRange[0] as ZXEntity;
                }
                else
                {
                    entitiesInRange.Sort(comparison);

                    // Immediate mode takes the first sorted candidate inside the owner's attack
                    // range, or null if there is none. With overkill avoidance, the first
                    // candidate that is both in range and not about to die replaces it when one
                    // exists.
                    if (doIAImmediatlyNoMatterWhat)
                    {
                        raw = entitiesInRange.FirstOrDefault(a => owner.IsInAttackRange(a)) as ZXEntity;
                        if (raw != null)
                        {
                            if (Params.CanAvoidOverkill)
                            {
                                if (raw.GetLife().IsAboutToDie)
                                {
                                    for (int i = 0; i < entitiesInRange.Count; i++)
                                    {
                                        var entity = entitiesInRange[i] as ZXEntity;
                                        if (!entity.GetLife().IsAboutToDie)
                                        {
                                            if (owner.IsInAttackRange(entity))
                                            {
                                                raw = entity;
                                                break;
                                            }
                                        }

                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // Otherwise candidates inside actionRange are preferred, and the first one
                        // not about to die wins. When none qualifies, the fallback order is the
                        // first in range but about to die, then the first out of range and not
                        // about to die, then candidatInRangeF, which holds the first out of range
                        // and about to die.
                        if (Params.CanAvoidOverkill)
                        {
                            ZXEntity candidatInRange = null;

                            ZXEntity candidatInRangeF = null;

                            //Candidate for not aboutToDie
                            ZXEntity candidatNotInRange = null;

                            raw = null;
                            for (int i = 0; i < entitiesInRange.Count; i++)
                            {
                                var entity = entitiesInRange[i] as ZXEntity;
                                if (entity.Position.InRange(Entity.Position, actionRange))
                                {
                                    if (!entity.GetLife().IsAboutToDie)
                                    {
                                        raw = entity;
                                        break;
                                    }
                                    else if (candidatInRange == null)
                                    {
                                        candidatInRange = entity;
                                    }
                                }
                                else
                                {
                                    if (entity.GetLife().IsAboutToDie)
                                    {
                                        if (candidatInRangeF == null)
                                        {
                                            candidatInRangeF = entity;
                                        }
                                    }
                                    else if (candidatNotInRange == null)
                                    {
                                        candidatNotInRange = entity;
                                    }
                                }
                            }

                            if (raw == null)
                            {
                                if (candidatInRange != null)
                                {
                                    raw = candidatInRange;
                                }
                                else if (candidatNotInRange != null)
                                {
                                    raw = candidatNotInRange;
                                }
                                else
                                {
                                    raw = candidatInRangeF;
                                }
                            }
                        }
                        else
                        {
                            // Without overkill avoidance: the first candidate inside actionRange,
                            // or else the first in sorted order.
                            ZXEntity candidatNotInRange = null;
                            raw = null;
                            for (int i = 0; i < entitiesInRange.Count; i++)
                            {
                                var entity = entitiesInRange[i] as ZXEntity;
                                if (entity.Position.InRange(Entity.Position, actionRange))
                                {
                                    raw = entity;
                                    break;
                                }
                                else if (candidatNotInRange == null)
                                {
                                    candidatNotInRange = entity;
                                }
                            }

                            if (raw == null)
                            {
                                raw = candidatNotInRange;
                            }
                        }
                    }
                }
            }

            // A chosen target that has left the scene or is dead clears the target; this return
            // also skips the WasAttacked reset and the zombie handling below.
            if (raw != null)
            {
                if (raw.SceneObject.Scene == null || !raw.GetLife().IsAlive)
                {
                    SetTarget(null);
                    return;
                }
            }

            // The scan found nothing but the entity was attacked since the last refresh: the
            // current target is kept if its position is still visible with the same collision
            // flags, and is cleared otherwise.
            if (raw == null && WasAttacked)
            {
                if (GetTarget() != null)
                {
                    if (!DXWorldGrid.IsPointVisibleFrom(base.Entity.Position, GetTarget().Position, collisionFlags, 1f))
                    {
                        SetTarget(null);
                    }
                }

                raw = GetTarget();
            }

            // The previous target is captured before it is overwritten, because the Wall case
            // below needs it.
            var target = GetTarget();

            SetTarget(raw);

            WasAttacked = false;

            // Zombies that cannot jump are redirected to defensive structures that block their
            // way.
            if (Entity is Zombie && !Params.CanJump)
            {
                if (GetTarget() != null)
                {
                    // Target farther than 0.5: a square of half-size Width + 3 cells around the
                    // zombie is searched for a structure that crosses the line to the target.
                    // Example: width 1 gives range 4, a square of 9 by 9 cells.
                    if (!Entity.Position.InRange(GetTarget().Position, 0.5f))
                    {
                        DeffensiveStructure deffensiveStructure = FindDefensiveStructureInWay(GetTarget().Position, (int)Entity.Width + 3);
                        if (deffensiveStructure != null)
                        {
                            SetTarget(deffensiveStructure);
                        }
                    }
                }
                else if (target is Wall && (target as Wall).GetLife().IsAlive)
                {
                    // There is no new target, but the previous one was a living Wall, so it stays
                    // the target.
                    SetTarget(target);
                }
                else
                {
                    // Zombies heading for the command center, or with a cell activity, look for a
                    // blocking structure within one cell toward the centre of their first path
                    // cell, or toward the movement target when there is no path cell.
                    if ((Entity as Zombie).AttackCommandCenter || (Entity as Zombie).GetBehaviour().Behaviour.Data.CellActivity.HasValue)
                    {
                        var moveComponent = (Entity as ZXEntity).GetMovable();

                        var targetPosition = moveComponent.TargetPosition;
                        if (targetPosition.HasValue)
                        {
                            var destination = targetPosition.Value;
                            var cell = moveComponent.GetFirstPathCell();
                            if (cell.HasValue)
                            {
                                destination = DXWorldGrid.PointFromCell_Center(cell.Value);
                            }
                            var deffensiveStructure = FindDefensiveStructureInWay(destination, 1);
                            if (deffensiveStructure != null)
                            {
                                SetTarget(deffensiveStructure);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Finds a defensive structure (mask 8192) between this entity and point v. It first
        /// returns one already at the entity's cell, or in its area grown by one cell when the
        /// entity is wider than one cell. Next comes a diagonal step squeezed between two blocked
        /// cells, where one of the two cells is picked by HashCode parity. Last, among the
        /// structures in the search square, it takes the one nearest by squared distance whose cell
        /// area the segment to v crosses. Exceptions give null unless a debugger is attached.
        /// </summary>
        private DeffensiveStructure FindDefensiveStructureInWay(PointF v, int range)
        {
            try
            {
                Point pt = this.Entity.Cell;
                DeffensiveStructure deffensiveStructure = null;

                if (base.Entity.Width > 1)
                {
                    deffensiveStructure = DXWorldGrid.FirstEntityAtCellArea(base.Entity.CellArea.Enlarge(1, 1), 8192u) as DeffensiveStructure;
                }
                else
                {
                    deffensiveStructure = DXWorldGrid.FirstEntityAtCell(pt, 8192u) as DeffensiveStructure;
                }

                if (deffensiveStructure != null)
                {
                    return deffensiveStructure;
                }

                var target = Point.Truncate(v);

                if (pt.IsInDiagonalWith(target))
                {
                    // Both orthogonal neighbours of the diagonal step are blocked; an even
                    // HashCode checks (pt.X, target.Y) and an odd one checks (target.X, pt.Y).
                    if (CWall.BlockedCells[pt.X, target.Y] && CWall.BlockedCells[target.X, pt.Y])
                    {
                        var halfDeffensiveStructure = base.Entity.HashCode % 2 == 0 ? DXWorldGrid.FirstEntityAtCell(pt.X, target.Y, 8192u) : DXWorldGrid.FirstEntityAtCell(target.X, pt.Y, 8192u);
                        if (halfDeffensiveStructure != null)
                        {
                            return halfDeffensiveStructure as DeffensiveStructure;
                        }
                    }
                }
                Rectangle rectangle;
                if (range == 0)
                {
                    // If we are looking for a target in a specific direction.
                    rectangle = DXHelper_Rectangle.RectContaining(new Point[] { pt, target });
                }
                else
                {
                    // If we are looking arround us.
                    rectangle = new Rectangle(pt.X - range, pt.Y - range, 2 * range + 1, 2 * range + 1);
                }
                // The square is 2 * range + 1 cells wide and centred on pt, so range 1 gives 3 by
                // 3 cells.
                var entitiesAtCellArea = DXWorldGrid.EntitiesAtCellArea(rectangle, 8192u);
                var minDist = 1000.0f;
                var minIndex = -1;
                var pos = base.Entity.Position;
                for (int i = 0; i < entitiesAtCellArea.Count; i++)
                {
                    var dist = entitiesAtCellArea[i].Position.Distance2To(pos);
                    // minIndex < 0 lets the first candidate be tested whatever minDist holds, and
                    // only candidates whose area the segment crosses become the best.
                    if (minIndex < 0 || dist < minDist)
                    {
                        if (DXHelper_Rectangle.IntersectWithSegment(entitiesAtCellArea[i].CellArea, base.Entity.Position, v))
                        {
                            minDist = dist;
                            minIndex = i;
                        }
                    }
                }

                if (minIndex >= 0)
                {
                    return entitiesAtCellArea[minIndex] as DeffensiveStructure;
                }
                return null;
            }
            catch (Exception) when (!DXGame.IsDebuggerAttached)
            {
                return null;
            }
        }

        /// <summary>
        /// Attackers without a hostile nature are ignored. Otherwise the attack is flagged and the
        /// attacker becomes the target, which the next RefreshTarget keeps if it finds nothing else
        /// and the attacker is still visible.
        /// </summary>
        public void OnAttacked(ZXEntity attacker)
        {
            if (!attacker.IsHostileNature(base.Entity as ZXEntity))
            {
                return;
            }

            if (base.Entity.Position.Distance2To(attacker.Position) > 1)
            {
                var deffensiveStructure = FindDefensiveStructureInWay(attacker.Position, 1);
                if (deffensiveStructure != null)
                {
                    SetTarget(deffensiveStructure);
                }
            }

            WasAttacked = true;
            SetTarget(attacker);
        }

        public sealed class TTemplateConfiguration : DXTemplateConfiguration
        {
            public TTemplateConfiguration() { }
        }
    }
}
