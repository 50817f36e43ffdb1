/*
 * Builds the behaviour trees that drive game entities. Leaf nodes read and write a per-entity
 * BData record: target position, target entity, target angle, patrol index, wait duration,
 * prepared flag, last enemy position and activity cell. Composite nodes join the leaves with the
 * &, | and ! operators and with helpers such as FullSequence, MemSequence, UntilFail and
 * RandomWithWeights. The public fields RootBehaviour, CombatRootBehaviour, ColonistRootBehaviour
 * and the colonist, bird and guard nodes are the entry points. Every node is a static field, so
 * one tree is shared by all entities and all per-entity state lives in BData. Static initialisers
 * run in textual order, so a composite can only use nodes declared above it; a later one would
 * still be null.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Drawing;
using DXVision;

using ZX.Systems;
using ZX.Entities;
using ZX.Commands;
using ZX.Components;


namespace ZX.Behaviours
{
    /// <summary>
    /// Abstract base for the concrete behaviours. It has no instance fields of its own, so a
    /// subclass gets the shared static trees and ticks them through Run.
    /// </summary>
    internal abstract class ZXBehaviour : DXBehaviour<BData>
    {
        protected ZXBehaviour() { }

        #region Monitor BData

        /// <summary>
        /// Picks a random place to roam to, using the delegate in the second slot of New instead of
        /// a tick function. If the entity stands on a cell that is unavailable or unplayable, it
        /// first heads for the nearest good cell. Otherwise it makes up to 20 random tries. Every
        /// failure path leaves TargetPosition null, so a MoveToTarget after it finishes at once.
        /// </summary>
        private static DXNode<BData> GetRandomAvailableRoamingPosition = New(StringTable.Lookup(-474406842), null, data =>
        {
            try
            {
                if (!DXWorldGrid.IsCellAvailableAndPlayable(data.GetEntity().Cell))
                {
                    // The search limit of 10000 is passed straight to the grid helper; a null
                    // result leaves TargetPosition null.
                    data.TargetPosition = DXWorldGrid.GetNearestAvailableAndPlayableCell(data.GetEntity().Cell, true, 10000);
                    // Shifts the chosen cell from its integer coordinates by half a cell on each
                    // axis, e.g. cell (4,7) becomes (4.5,7.5).
                    if (data.TargetPosition != null) data.TargetPosition = DXExtensions_Point.Add(data.TargetPosition.Value, 0.5f, 0.5f);
                    return;
                }

                // Each try offsets both axes on their own, so a candidate can land in any of the
                // four diagonal quadrants around the entity.
                for (int i = 0; i < 20; i++)
                {
                    // The magnitude is drawn between MinRoamingDistance and MaxRoamingDistance + 1
                    // and the sign is random. For example, with Min 2 and Max 4 an entity at
                    // (10,10) may pick (7.3,14.6).
                    var newX = DXRandom.Global.NextSign() * DXRandom.Global.NextFloat(data.GetEntity().GetDefaultParams().MinRoamingDistance, data.GetEntity().GetDefaultParams().MaxRoamingDistance + 1f);
                    var newY = DXRandom.Global.NextSign() * DXRandom.Global.NextFloat(data.GetEntity().GetDefaultParams().MinRoamingDistance, data.GetEntity().GetDefaultParams().MaxRoamingDistance + 1f);

                    // The candidate is the current position plus the offsets, so the roaming
                    // radius is measured from where the entity is now, not from a fixed home.
                    var target = DXExtensions_Point.Add(data.GetEntity().Position, newX, newY);

                    // Truncation turns the floating-point target into the cell index that the grid
                    // and the terrain map are queried with.
                    var npoint = Point.Truncate(target);
                    // Rejects cells that are unavailable, outside the playable area, or marked
                    // Railway in the terrain resource map.
                    if (DXWorldGrid.IsCellAvailableAndPlayable(npoint) && TerrainResourceMap.GetCurrent()[npoint.X, npoint.Y] != ZXTerrainResourceType.Railway)
                    {
                        // Only Unit entities take part in the command-center distance rule; other
                        // entities accept the first good cell.
                        Unit unit = data.GetEntity() as Unit;
                        // A CellsAwayCommandCenterWhenRoaming of zero or less turns the distance
                        // rule off.
                        if (unit != null && unit.CellsAwayCommandCenterWhenRoaming > 0)
                        {
                            // The current command-center cell comes from the level state and may
                            // be null, in which case the rule is skipped.
                            var CommandCenter = ZXLevelState.GetCurrent().CurrentCommandCenterCell;
                            // Rejects a candidate only when the unit is currently outside the
                            // radius and the candidate lies inside it, so a unit already near the
                            // command center may keep roaming inside that zone.
                            if (CommandCenter != null)
                                if (!DXExtensions_Point.InRange(data.GetEntity().Cell, CommandCenter.Value, unit.CellsAwayCommandCenterWhenRoaming) &&
                                    DXExtensions_Point.InRange(npoint, CommandCenter.Value, unit.CellsAwayCommandCenterWhenRoaming))
                                    continue;
                        }
                        // The first candidate that passes every check wins; later tries are not
                        // made.
                        data.TargetPosition = target;
                        return;
                    }
                }

                // All 20 tries failed, so no roaming target is produced for this pass.
                data.TargetPosition = null;
            }
            catch
            {
                // Any exception from the grid or terrain lookups clears the target instead of
                // breaking the tree tick.
                data.TargetPosition = null;
            }
        }, null);

        /// <summary>
        /// Succeeds while the entity itself is enabled; DisabledOrWaitNode negates it.
        /// </summary>
        private static DXNode<BData> CheckIsEnabled = New(StringTable.Lookup(-474406815), (data) => data.GetEntity().Enabled ? IARes.Succeeded : IARes.Failed);

        /// <summary>
        /// Fails when the target entity is not a Building at all, as well as when it is a disabled
        /// Building.
        /// </summary>
        private static DXNode<BData> CheckTargetBuildingEnabled = New(StringTable.Lookup(-474406895), (data) =>
        {
            Building building = data.TargetEntity.Entity as Building;
            return (building == null || !building.Enabled) ? IARes.Failed : IARes.Succeeded;
        });

        /// <summary>
        /// Succeeds only for a Building target whose Infected flag is set; DeployUntilWaitNode
        /// negates it, so deployment goes ahead only to a building that is not infected.
        /// </summary>
        private static DXNode<BData> CheckTargetBuildingInfected = New(StringTable.Lookup(-474406903), (data) =>
        {
            Building building = data.TargetEntity.Entity as Building;
            return (building == null || !building.Infected) ? IARes.Failed : IARes.Succeeded;
        });

        /// <summary>
        /// The result is inverted: the node succeeds when the life component reports the entity is
        /// no longer alive, which starts DeathSequence.
        /// </summary>
        private static DXNode<BData> CheckIsDead = New(StringTable.Lookup(-474406874), (data) => data.GetEntity().GetLife().IsAlive ? IARes.Failed : IARes.Succeeded);
        /// <summary>
        /// Succeeds only for a Human that carries an entity; any other entity type yields null
        /// through the ?. chain and fails.
        /// </summary>
        private static DXNode<BData> CheckIsWorking = New(StringTable.Lookup(-474406874), (data) => (data.GetEntity() as Human)?.GetCarriedEntity() == null ? IARes.Failed : IARes.Succeeded);
        /// <summary>
        /// Succeeds only for entities on the Independent team, letting ColonistRootBehaviour put
        /// them straight into HoldSequence.
        /// </summary>
        private static DXNode<BData> CheckIndependentTeam = New(StringTable.Lookup(-474406445), (data) => data.GetEntity().Team != ZXTeamType.Independent ? IARes.Failed : IARes.Succeeded);

        /// <summary>
        /// Gate for CommandSequence. The command-type checks after it call GetCommandable() without
        /// a null check, so they depend on this node passing first.
        /// </summary>
        private static DXNode<BData> CheckHasCommands = New(StringTable.Lookup(-474406457), (data) =>
        {
            return data.GetEntity().GetCommandable() == null ? IARes.Failed : IARes.Succeeded;
        });

        /// <summary>
        /// Fails when there is no command queue as well as when the current command is not a Stop.
        /// </summary>
        private static DXNode<BData> CheckIsStopped = New(StringTable.Lookup(-474406405), (data) =>
        {
            if (data.GetEntity().GetCommandable() == null || !(data.GetEntity().GetCommandable().GetCurrentCommand() is Stop)) return IARes.Failed;
            return IARes.Succeeded;
        });

        /// <summary>
        /// Always succeeds. It is used at the end of command branches and as the fallback in "X |
        /// UpdateCommandsState", so a finished or failed branch still moves the queue on to its
        /// next order.
        /// </summary>
        private static DXNode<BData> UpdateCommandsState = New(StringTable.Lookup(-474406509), (data) =>
        {
            if (data.GetEntity().GetCommandable() != null) data.GetEntity().GetCommandable().IssueNextOrder();
            return IARes.Succeeded;
        });

        /// <summary>
        /// Like the other command-type checks below, this dereferences GetCommandable() directly
        /// and must run after CheckHasCommands.
        /// </summary>
        private static DXNode<BData> CheckIsThrowing = New(StringTable.Lookup(-474406517), (data) => data.GetEntity().GetCommandable().GetCurrentCommand() is Throw ? IARes.Succeeded : IARes.Failed);
        private static DXNode<BData> CheckIsInteracting = New(StringTable.Lookup(-474406467), (data) => data.GetEntity().GetCommandable().GetCurrentCommand() is Interact ? IARes.Succeeded : IARes.Failed);

        /// <summary>
        /// Type tests on the current command are the only way CommandSequence chooses a branch, so
        /// a new command class needs its own check here and a branch there.
        /// </summary>
        private static DXNode<BData> CheckIsTraveling = New(StringTable.Lookup(-474406566), (data) => data.GetEntity().GetCommandable().GetCurrentCommand() is Travel ? IARes.Succeeded : IARes.Failed);
        private static DXNode<BData> CheckIsPatrolling = New(StringTable.Lookup(-474406579), (data) => data.GetEntity().GetCommandable().GetCurrentCommand() is Patrol ? IARes.Succeeded : IARes.Failed);
        private static DXNode<BData> CheckIsAttacking = New(StringTable.Lookup(-474406556), (data) => data.GetEntity().GetCommandable().GetCurrentCommand() is Attack ? IARes.Succeeded : IARes.Failed);
        private static DXNode<BData> CheckIsHolding = New(StringTable.Lookup(-474406625), (data) => data.GetEntity().GetCommandable().GetCurrentCommand() is Hold ? IARes.Succeeded : IARes.Failed);
        private static DXNode<BData> CheckIsChasing = New(StringTable.Lookup(-474406608), (data) => data.GetEntity().GetCommandable().GetCurrentCommand() is Chase ? IARes.Succeeded : IARes.Failed);
        private static DXNode<BData> CheckIsPlacingCarried = New(StringTable.Lookup(-474406614), (data) => data.GetEntity().GetCommandable().GetCurrentCommand() is ZX.Commands.PlaceCarriedObject ? IARes.Succeeded : IARes.Failed);

        /// <summary>
        /// Fails for any non-Unit entity, so only units with AttackCommandCenter set take the
        /// infected-destiny branch of the root trees.
        /// </summary>
        private static DXNode<BData> CheckAttacksCommandCenter = New(StringTable.Lookup(-474399031), (data) =>
        {
            if (!(data.GetEntity() is Unit) || !(data.GetEntity() as Unit).AttackCommandCenter) return IARes.Failed;
            return IARes.Succeeded;
        });

        /// <summary>
        /// Succeeds when the target entity carries a CUnitsHolder and TargetPosition lies within 3
        /// of that holder's position. TargetPosition must already hold a value, as GetPatrolPoint
        /// guarantees before it in TravelSequence.
        /// </summary>
        private static DXNode<BData> CheckNearUnitsHolder = New(StringTable.Lookup(-474398995), (data) =>
        {
            if (data.TargetEntity.Entity?.HasComponent<CUnitsHolder>() == true &&
                DXExtensions_Point.InRange(data.TargetPosition.Value, data.TargetEntity.Entity.Position, 3f))
                return IARes.Succeeded;
            return IARes.Failed;
        });

        /// <summary>
        /// Reads the holder's HasFreeSlots without checking that the target or the component
        /// exists.
        /// </summary>
        private static DXNode<BData> CheckHolderHasFreeSlots = New(StringTable.Lookup(-474399092), (data) => data.TargetEntity.Entity.GetComponent<CUnitsHolder>().HasFreeSlots ? IARes.Succeeded : IARes.Failed);

        /// <summary>
        /// Chooses run over walk in RunToTarget: an entity whose TimeAniRun is 0 or less falls
        /// through to AnimationWalk.
        /// </summary>
        private static DXNode<BData> CheckWaitUntilAnimation = New(StringTable.Lookup(-474399150), (data) => data.GetEntity().GetDefaultParams().TimeAniRun > 0 ? IARes.Succeeded : IARes.Failed);

        /// <summary>
        /// Overwrites TargetEntity with the command's target even when that target is empty, so a
        /// failed check also clears any earlier target.
        /// </summary>
        private static DXNode<BData> CheckHasEnemy = New(StringTable.Lookup(-474399137), (data) =>
        {
            data.TargetEntity = data.GetEntity().GetCommandable().Target.TargetEntity;
            return data.TargetEntity.Entity != null ? IARes.Succeeded : IARes.Failed;
        });

        /// <summary>
        /// Always succeeds; the copied position may be null, and later nodes such as MoveToTarget
        /// treat that as nothing to do.
        /// </summary>
        private static DXNode<BData> GetTargetPosition = New(StringTable.Lookup(-474399114), (data) =>
        {
            data.TargetPosition = data.GetEntity().GetCommandable().Target.TargetPosition;
            return IARes.Succeeded;
        });

        /// <summary>
        /// Resyncs only when the command's target position differs from the cached one or none is
        /// cached, and then pushes it to the movable component. Any exception clears the cache and
        /// fails the node.
        /// </summary>
        private static DXNode<BData> CheckTargetPosition = New(StringTable.Lookup(-474399121), (data) =>
        {
            try
            {
                if (data.TargetPosition == null || data.TargetPosition != data.GetEntity().GetCommandable().Target.TargetPosition)
                {
                    data.TargetPosition = data.GetEntity().GetCommandable().Target.TargetPosition;
                    data.GetEntity().GetMovable().TargetPosition = data.TargetPosition;
                    return IARes.Succeeded;
                }
                return IARes.Succeeded;
            }
            catch { data.TargetPosition = null; return IARes.Failed; }

        });

        /// <summary>
        /// Clears both the blackboard index and the rally-point path. Unlike the patrol nodes
        /// below, it calls ClearPath without a null-conditional, so the entity must carry a
        /// CRallyPoint.
        /// </summary>
        private static DXNode<BData> ResetNPatrolPoints = New(StringTable.Lookup(-474399218), (data) => { data.NPathPoint = null; data.GetEntity().GetComponent<CRallyPoint>().ClearPath(); return IARes.Succeeded; });
        /// <summary>
        /// PatrolSequence uses this as its start delegate, so patrols begin at index 1.
        /// </summary>
        private static DXNode<BData> FirstPatrolPoint = New(StringTable.Lookup(-474399192), (data) => { data.NPathPoint = 1; return IARes.Succeeded; });
        /// <summary>
        /// TravelSequence and AttackCommandSequence start from index 0 and then step with
        /// PreviousPatrolPoint.
        /// </summary>
        private static DXNode<BData> LastPatrolPoint = New(StringTable.Lookup(-474398779), (data) => { data.NPathPoint = 0; return IARes.Succeeded; });

        /// <summary>
        /// A null index fails at once. Otherwise the rally point supplies the next index; a null
        /// answer, or a missing CRallyPoint, also fails, which ends the UntilFail loop around it.
        /// </summary>
        private static DXNode<BData> NextPatrolPoint = New(StringTable.Lookup(-474398746), (data) => { if (data.NPathPoint == null) return IARes.Failed; data.NPathPoint = data.GetEntity().GetComponent<CRallyPoint>()?.GetNextIndex(data.NPathPoint.Value); return data.NPathPoint != null ? IARes.Succeeded : IARes.Failed; });
        /// <summary>
        /// Same contract as NextPatrolPoint, but the new index comes from the rally point's
        /// AdvanceIndex.
        /// </summary>
        private static DXNode<BData> PreviousPatrolPoint = New(StringTable.Lookup(-474398847), (data) => { if (data.NPathPoint == null) return IARes.Failed; data.NPathPoint = data.GetEntity().GetComponent<CRallyPoint>()?.AdvanceIndex(data.NPathPoint.Value); return data.NPathPoint != null ? IARes.Succeeded : IARes.Failed; });

        /// <summary>
        /// Resolves the current index through GetPointAt; a missing index, component or point fails
        /// and leaves TargetPosition null.
        /// </summary>
        private static DXNode<BData> GetPatrolPointAt = New(StringTable.Lookup(-474398816), (data) =>
        {
            if (data.NPathPoint == null) return IARes.Failed;
            data.TargetPosition = data.GetEntity().GetComponent<CRallyPoint>()?.GetPointAt(data.NPathPoint.Value);
            return data.TargetPosition != null ? IARes.Succeeded : IARes.Failed;
        });

        /// <summary>
        /// Same as GetPatrolPointAt except that the point comes from GetPointFromEntity; the travel
        /// and attack-command loops use this variant.
        /// </summary>
        private static DXNode<BData> GetPatrolPoint = New(StringTable.Lookup(-474398884), (data) =>
        {
            if (data.NPathPoint == null) return IARes.Failed;
            data.TargetPosition = data.GetEntity().GetComponent<CRallyPoint>()?.GetPointFromEntity(data.NPathPoint.Value);
            return data.TargetPosition != null ? IARes.Succeeded : IARes.Failed;
        });

        /// <summary>
        /// Copies the command target's TargetOrigin rather than its current position and always
        /// succeeds.
        /// </summary>
        private static DXNode<BData> GetLastChaseTargetPosition = New(StringTable.Lookup(-474398856), (data) => { data.TargetPosition = data.GetEntity().GetCommandable().Target.TargetOrigin; return IARes.Succeeded; });

        /// <summary>
        /// Plays the None clip for 1000 with both the third and the fourth flags set; it leaves the
        /// movement mode and WaitDuration alone.
        /// </summary>
        private static DXNode<BData> AnimationNone = New(StringTable.Lookup(-474398957), (data) => { data.GetEntity().GetSprite().PlayAnimation(new SpriteAnimation(ZXAnimationType.None, 1000, true, false, false), true); return IARes.Succeeded; });
        /// <summary>
        /// Each movement animation also sets the movable's mode, so the animation and the movement
        /// speed change together; this one pairs Run with TimeAniRun.
        /// </summary>
        private static DXNode<BData> AnimationRun = New(StringTable.Lookup(-474398966), (data) => { data.GetEntity().GetMovable().MovementMode = CMovable.TMovementMode.Run; data.GetEntity().GetSprite().PlayAnimation(new SpriteAnimation(ZXAnimationType.Run, data.GetEntity().GetDefaultParams().TimeAniRun, true, false, false), false); return IARes.Succeeded; });
        /// <summary>
        /// Flying reuses the Run movement mode and only changes the clip to Fly, timed by
        /// TimeAniFly.
        /// </summary>
        private static DXNode<BData> AnimationFly = New(StringTable.Lookup(-474398916), (data) => { data.GetEntity().GetMovable().MovementMode = CMovable.TMovementMode.Run; data.GetEntity().GetSprite().PlayAnimation(new SpriteAnimation(ZXAnimationType.Fly, data.GetEntity().GetDefaultParams().TimeAniFly, true, false, false), false); return IARes.Succeeded; });
        /// <summary>
        /// Plays PrepareFly once and sets WaitDuration to the same time, so the Wait() that follows
        /// holds the bird until take-off ends.
        /// </summary>
        private static DXNode<BData> AnimationPrepareFly = New(StringTable.Lookup(-474399530), (data) => { data.GetEntity().GetMovable().MovementMode = CMovable.TMovementMode.Run; data.GetEntity().GetSprite().PlayAnimation(new SpriteAnimation(ZXAnimationType.PrepareFly, data.GetEntity().GetDefaultParams().TimeAniPrepareFly, false, false, false), true); data.WaitDuration = data.GetEntity().GetDefaultParams().TimeAniPrepareFly; return IARes.Succeeded; });
        /// <summary>
        /// Uses the same PrepareFly clip with the fourth flag set, the slot that
        /// PrepareCommandUnload fills from UnLoadReverse. Landing therefore reuses the take-off
        /// clip and waits the same time.
        /// </summary>
        private static DXNode<BData> AnimationLand = New(StringTable.Lookup(-474399501), (data) => { data.GetEntity().GetMovable().MovementMode = CMovable.TMovementMode.Run; data.GetEntity().GetSprite().PlayAnimation(new SpriteAnimation(ZXAnimationType.PrepareFly, data.GetEntity().GetDefaultParams().TimeAniPrepareFly, false, true, false), true); data.WaitDuration = data.GetEntity().GetDefaultParams().TimeAniPrepareFly; return IARes.Succeeded; });
        /// <summary>
        /// Walk mode paired with the Walk clip at TimeAniWalk.
        /// </summary>
        private static DXNode<BData> AnimationWalk = New(StringTable.Lookup(-474399598), (data) => { data.GetEntity().GetMovable().MovementMode = CMovable.TMovementMode.Walk; data.GetEntity().GetSprite().PlayAnimation(new SpriteAnimation(ZXAnimationType.Walk, data.GetEntity().GetDefaultParams().TimeAniWalk, true, false, false), false); return IARes.Succeeded; });
        /// <summary>
        /// The WalkFast clip runs at half of TimeAniWalk, e.g. 800 becomes 400; integer division
        /// rounds an odd value down.
        /// </summary>
        private static DXNode<BData> AnimationRunFast = New(StringTable.Lookup(-474399611), (data) => { data.GetEntity().GetMovable().MovementMode = CMovable.TMovementMode.WalkFast; data.GetEntity().GetSprite().PlayAnimation(new SpriteAnimation(ZXAnimationType.WalkFast, data.GetEntity().GetDefaultParams().TimeAniWalk / 2, true, false, false), false); return IARes.Succeeded; });
        /// <summary>
        /// Same Walk movement mode as AnimationWalk, but with the WalkCarry clip.
        /// </summary>
        private static DXNode<BData> AnimationWalkCarry = New(StringTable.Lookup(-474399584), (data) => { data.GetEntity().GetMovable().MovementMode = CMovable.TMovementMode.Walk; data.GetEntity().GetSprite().PlayAnimation(new SpriteAnimation(ZXAnimationType.WalkCarry, data.GetEntity().GetDefaultParams().TimeAniWalk, true, false, false), false); return IARes.Succeeded; });
        /// <summary>
        /// The throw clip sets no WaitDuration; AnimationThrow0 and AnimationThrow1 supply the two
        /// waits around the release.
        /// </summary>
        private static DXNode<BData> AnimationThrow = New(StringTable.Lookup(-474399652), (data) => { data.GetEntity().GetSprite().PlayAnimation(new SpriteAnimation(ZXAnimationType.Throw, data.GetEntity().GetDefaultParams().TimeAniThrow, false, false, false), false); return IARes.Succeeded; });
        private static DXNode<BData> AnimationInteract = New(StringTable.Lookup(-474399628), (data) => { data.GetEntity().GetSprite().PlayAnimation(new SpriteAnimation(ZXAnimationType.Interact, data.GetEntity().GetDefaultParams().TimeAniInteract, false, false, false), false); return IARes.Succeeded; });
        /// <summary>
        /// Splits TimeAniThrow 30/70 around PerformCurrentCommand in ThrowSequence; 1000 gives
        /// waits of 300 and 700. The int cast truncates, e.g. 333 gives 99.
        /// </summary>
        private static DXNode<BData> AnimationThrow0 = New(StringTable.Lookup(-474399725), (data) => { data.WaitDuration = (int)(data.GetEntity().GetDefaultParams().TimeAniThrow * 0.3f); return IARes.Succeeded; });
        private static DXNode<BData> AnimationThrow1 = New(StringTable.Lookup(-474399733), (data) => { data.WaitDuration = (int)(data.GetEntity().GetDefaultParams().TimeAniThrow * 0.7f); return IARes.Succeeded; });
        /// <summary>
        /// The interact clip is split 50/50 around UseInteractive in InteractSequence, e.g. 900
        /// gives 450 and 450.
        /// </summary>
        private static DXNode<BData> AnimationInteract0 = New(StringTable.Lookup(-474399712), (data) => { data.WaitDuration = (int)(data.GetEntity().GetDefaultParams().TimeAniInteract * 0.5f); return IARes.Succeeded; });
        private static DXNode<BData> AnimationInteract1 = New(StringTable.Lookup(-474399265), (data) => { data.WaitDuration = (int)(data.GetEntity().GetDefaultParams().TimeAniInteract * 0.5f); return IARes.Succeeded; });

        /// <summary>
        /// Restarts the Normal clip only when another clip is playing, so repeated idle ticks do
        /// not reset it. WaitDuration is set only on a restart; otherwise a following Wait() reuses
        /// whatever value is already stored.
        /// </summary>
        private static DXNode<BData> AnimationIdle = New(StringTable.Lookup(-474399237), (data) =>
        {
            if (data.GetEntity().GetSprite().CurrentAnimation.Action != ZXAnimationType.Normal)
            {
                data.GetEntity().GetSprite().PlayAnimation(new SpriteAnimation(ZXAnimationType.Normal, data.GetEntity().GetDefaultParams().TimeAniNormal, true, false, data.GetEntity().GetDefaultParams().ReverseAniNormal), false);
                data.WaitDuration = data.GetEntity().GetDefaultParams().TimeAniNormal;
            }
            return IARes.Succeeded;
        });

        /// <summary>
        /// Plays Normal with a duration of 100000000 and sets no WaitDuration. IdleAnimations uses
        /// it for a Human that is carrying something.
        /// </summary>
        private static DXNode<BData> AnimationNormal = New(StringTable.Lookup(-474399344), (data) => { data.GetEntity().GetSprite().PlayAnimation(new SpriteAnimation(ZXAnimationType.Normal, 100000000, true, false, false), false); return IARes.Succeeded; });
        /// <summary>
        /// Plays Special once, with the ReverseAniSpecial parameter in the fifth slot, and waits
        /// its full length.
        /// </summary>
        private static DXNode<BData> AnimationSpecial = New(StringTable.Lookup(-474399355), (data) => { data.GetEntity().GetSprite().PlayAnimation(new SpriteAnimation(ZXAnimationType.Special, data.GetEntity().GetDefaultParams().TimeAniSpecial, false, false, data.GetEntity().GetDefaultParams().ReverseAniSpecial), true); data.WaitDuration = data.GetEntity().GetDefaultParams().TimeAniSpecial; return IARes.Succeeded; });

        /// <summary>
        /// Plays the jump clip and waits its full length; CheckIsJumping reads the same clip type
        /// to keep RunToTarget from replacing it mid-jump.
        /// </summary>
        private static DXNode<BData> AnimationJump = New(StringTable.Lookup(-474399325), (data) => { data.GetEntity().GetSprite().PlayAnimation(new SpriteAnimation(ZXAnimationType.Jump, data.GetEntity().GetDefaultParams().TimeAniJump, false, false, false), true); data.WaitDuration = data.GetEntity().GetDefaultParams().TimeAniJump; return IARes.Succeeded; });

        /// <summary>
        /// The Die clip starts only once, so calling this again does not restart it, but
        /// WaitDuration is refreshed on every call.
        /// </summary>
        private static DXNode<BData> AnimationDie = New(StringTable.Lookup(-474399398), (data) => { if (data.GetEntity().GetSprite().CurrentAnimation.Action != ZXAnimationType.Die) data.GetEntity().GetSprite().PlayAnimation(new SpriteAnimation(ZXAnimationType.Die, data.GetEntity().GetDefaultParams().TimeAniDie, false, false, false), false); data.WaitDuration = data.GetEntity().GetDefaultParams().TimeAniDie; return IARes.Succeeded; });

        /// <summary>
        /// Starts the looping cut clip and its activity sound, both for TimeAniWork, and sets the
        /// wait to match.
        /// </summary>
        private static DXNode<BData> ActionCut = New(StringTable.Lookup(-474399412), (data) =>
        {
            // The sound key comes from a string-table lookup and is started on the entity after
            // the clip.
            data.GetEntity().GetSprite().PlayAnimation(new SpriteAnimation(ZXAnimationType.Cut, data.GetEntity().GetDefaultParams().TimeAniWork, true, false, false), true);
            data.WaitDuration = data.GetEntity().GetDefaultParams().TimeAniWork;
            CActivitySound.StartOn(data.GetEntity(), ZXAnimationType.Cut, StringTable.Lookup(-474406755), data.GetEntity().GetDefaultParams().TimeAniWork);
            return IARes.Succeeded;
        });

        /// <summary>
        /// IdleWoodNode order: PrepareAnimationCut and Wait, ActionCut and Wait(10000), then
        /// FinishAnimationCut and Wait.
        /// </summary>
        private static DXNode<BData> PrepareAnimationCut = New(StringTable.Lookup(-474399386), (data) => { data.GetEntity().GetSprite().PlayAnimation(new SpriteAnimation(ZXAnimationType.PrepareCut, data.GetEntity().GetDefaultParams().TimeAniPrepareWork, false, false, false), true); data.WaitDuration = data.GetEntity().GetDefaultParams().TimeAniPrepareWork; return IARes.Succeeded; });
        /// <summary>
        /// Replays PrepareCut with the fourth flag set, the clip from PrepareAnimationCut, but
        /// takes its wait from TimeAniWork rather than TimeAniPrepareWork.
        /// </summary>
        private static DXNode<BData> FinishAnimationCut = New(StringTable.Lookup(-474399485), (data) => { data.GetEntity().GetSprite().PlayAnimation(new SpriteAnimation(ZXAnimationType.PrepareCut, data.GetEntity().GetDefaultParams().TimeAniPrepareWork, false, true, false), true); data.WaitDuration = data.GetEntity().GetDefaultParams().TimeAniWork; return IARes.Succeeded; });

        /// <summary>
        /// IdleFarmNode order: PrepareAnimationHarvest, Action2Harvest with its looping clip and
        /// sound, WaitSeconds(10), then ActionHarvest.
        /// </summary>
        private static DXNode<BData> Action2Harvest = New(StringTable.Lookup(-474399454), (data) => { CActivitySound.StartOn(data.GetEntity(), ZXAnimationType.Harvest, StringTable.Lookup(-474406734), data.GetEntity().GetDefaultParams().TimeAniWork); data.GetEntity().GetSprite().PlayAnimation(new SpriteAnimation(ZXAnimationType.Harvest, data.GetEntity().GetDefaultParams().TimeAniWork, true, false, false), true); data.WaitDuration = data.GetEntity().GetDefaultParams().TimeAniWork; return IARes.Succeeded; });
        private static DXNode<BData> PrepareAnimationHarvest = New(StringTable.Lookup(-474400040), (data) => { data.GetEntity().GetSprite().PlayAnimation(new SpriteAnimation(ZXAnimationType.PrepareHarvest, data.GetEntity().GetDefaultParams().TimeAniPrepareWork, false, false, false), true); data.WaitDuration = data.GetEntity().GetDefaultParams().TimeAniPrepareWork; return IARes.Succeeded; });
        /// <summary>
        /// Replays PrepareHarvest with the fourth flag set and waits TimeAniWork, closing the
        /// harvest started by PrepareAnimationHarvest.
        /// </summary>
        private static DXNode<BData> ActionHarvest = New(StringTable.Lookup(-474400007), (data) => { data.GetEntity().GetSprite().PlayAnimation(new SpriteAnimation(ZXAnimationType.PrepareHarvest, data.GetEntity().GetDefaultParams().TimeAniPrepareWork, false, true, false), true); data.WaitDuration = data.GetEntity().GetDefaultParams().TimeAniWork; return IARes.Succeeded; });

        /// <summary>
        /// In IdleMoveNode this runs second, after StartAnimationPick. It starts the looping Pick
        /// clip and its sound for TimeAniWork.
        /// </summary>
        private static DXNode<BData> PrepareAnimationPick = New(StringTable.Lookup(-474400100), (data) => { CActivitySound.StartOn(data.GetEntity(), ZXAnimationType.Pick, StringTable.Lookup(-474406745), data.GetEntity().GetDefaultParams().TimeAniWork); data.GetEntity().GetSprite().PlayAnimation(new SpriteAnimation(ZXAnimationType.Pick, data.GetEntity().GetDefaultParams().TimeAniWork, true, false, false), true); data.WaitDuration = data.GetEntity().GetDefaultParams().TimeAniWork; return IARes.Succeeded; });
        /// <summary>
        /// Runs first in the pick cycle, playing PreparePick once for TimeAniPrepareWork.
        /// </summary>
        private static DXNode<BData> StartAnimationPick = New(StringTable.Lookup(-474400073), (data) => { data.GetEntity().GetSprite().PlayAnimation(new SpriteAnimation(ZXAnimationType.PreparePick, data.GetEntity().GetDefaultParams().TimeAniPrepareWork, false, false, false), true); data.WaitDuration = data.GetEntity().GetDefaultParams().TimeAniPrepareWork; return IARes.Succeeded; });
        /// <summary>
        /// Ends the pick cycle by replaying PreparePick with the fourth flag set, waiting
        /// TimeAniWork.
        /// </summary>
        private static DXNode<BData> ActionPreparePick = New(StringTable.Lookup(-474400175), (data) => { data.GetEntity().GetSprite().PlayAnimation(new SpriteAnimation(ZXAnimationType.PreparePick, data.GetEntity().GetDefaultParams().TimeAniPrepareWork, false, true, false), true); data.WaitDuration = data.GetEntity().GetDefaultParams().TimeAniWork; return IARes.Succeeded; });

        /// <summary>
        /// Fails for non-Humans and for Humans carrying nothing. Otherwise it drops the carried
        /// entity at the cell of TargetPosition, or at the entity's own cell when there is none.
        /// </summary>
        private static DXNode<BData> DropCarriedObject = New(StringTable.Lookup(-474400143), (data) =>
        {
            Human human = data.GetEntity() as Human;
            if (human == null) return IARes.Failed;

            if (human.GetCarriedEntity() == null) return IARes.Failed;

            Point targetcell;

            if (data.TargetPosition == null) targetcell = data.GetEntity().Cell;
            else targetcell = DXWorldGrid.CellFromPoint(data.TargetPosition.Value);

            // The drop is deferred through InvokeOnStartFrame, while the target entity is cleared
            // at once, so the node succeeds before the drop itself happens.
            DXGame.Current.InvokeOnStartFrame(() => human.CCarriedObject?.DropCarriedObject(targetcell));

            data.TargetEntity.Entity = null;
            return IARes.Succeeded;
        });

        /// <summary>
        /// Gathers every CommandCenter, WareHouse and Market and picks the one whose cell is
        /// nearest by DistanceFast. With no such building it clears the target and fails.
        /// </summary>
        private static DXNode<BData> GetNearestStorageBuilding = New(StringTable.Lookup(-474400229), (data) =>
        {
            List<Building> buildings = new List<Building>();
            buildings.AddRange(GameMain.GetInstance().EntitiesOfType<CommandCenter>());
            buildings.AddRange(GameMain.GetInstance().EntitiesOfType<WareHouse>());
            buildings.AddRange(GameMain.GetInstance().EntitiesOfType<Market>());

            if (buildings.Count == 0)
            {
                data.TargetEntity = (ZXEntity)null;
                return IARes.Failed;
            }

            // MinBy compares cell distances, so buildings of different size are judged by their
            // cell only, not by their footprint.
            data.TargetEntity = DXLinq.MinBy(buildings, b => DXExtensions_Point.DistanceFast(b.Cell, data.GetEntity().Cell));
            return IARes.Succeeded;
        });

        /// <summary>
        /// Spawns the death units during DeathSequence, after AnimationDie has started and before
        /// the node that waits for scene removal.
        /// </summary>
        private static DXNode<BData> ResetUnit = New(StringTable.Lookup(-474400243), (data) =>
        {
            data.GetEntity().SpawnDeathUnits();
            return IARes.Succeeded;
        });

        /// <summary>
        /// Counts entities in the entity's own cell, filtered by the grid mask, that are Zombies
        /// with AttackCommandCenter set and a Level at least equal to this entity's. The entity
        /// counts itself when it qualifies.
        /// </summary>
        private static DXNode<BData> CheckZombieGroup = New(StringTable.Lookup(-474400224), (data) =>
        {
            List<DXEntity> lstZ = DXWorldGrid.EntitiesAtCell(data.GetEntity().Cell, 2097152u);
            int actual = data.GetEntity().GetDefaultParams().Level;
            int ZInGroup = 0;

            for (int i = 0; i < lstZ.Count; i++)
            {
                ZX.Entities.Zombie zombie = lstZ[i] as ZX.Entities.Zombie;
                if (zombie != null && zombie.AttackCommandCenter && zombie.GetDefaultParams().Level >= actual)
                    ZInGroup++;
            }

            // Three or more qualifying zombies flag this one as well. For example, at level 2 with
            // three flagged zombies of levels 2, 3 and 1 in the cell the count is 2 and the node
            // fails. The cast below assumes the entity is a Zombie.
            if (ZInGroup >= 3)
            {
                if ((data.GetEntity() as ZX.Entities.Zombie).AttackCommandCenter == false)
                    (data.GetEntity() as ZX.Entities.Zombie).AttackCommandCenter = true;
                return IARes.Succeeded;
            }

            return IARes.Failed;
        });

        /// <summary>
        /// Executes the command against ActionTarget and waits only the first part of the action,
        /// round(TimeAction × TimeFactorAction). For example, 1000 × 0.4 waits 400 before
        /// PrepareCommandDestroy runs Perform. Math.Round rounds halves to even, so 502.5 becomes
        /// 502.
        /// </summary>
        private static DXNode<BData> PrepareCommandAttack = New(StringTable.Lookup(-474399796), data =>
        {
            data.GetCommand().Execute(data.GetEntity(), data.ActionTarget);
            ZXCommandDefaultParams stat = data.GetCommand().GetDefaultParams();

            int actionT = stat.TimeAction;
            data.WaitDuration = (int)Math.Round(actionT * stat.TimeFactorAction);

            // Commands without an action animation still set the wait, so the timing split holds
            // even with nothing shown.
            if (stat.AniAction == ZXAnimationType.None)
                return IARes.Succeeded;

            // A looping action clip is started only when a different clip is playing, so attack
            // after attack keeps one unbroken loop.
            if (stat.TimeLoopAction > 0)
            {
                if (data.GetEntity().GetSprite().CurrentAnimationType != stat.AniAction)
                    data.GetEntity().GetSprite().PlayAnimation(new SpriteAnimation(stat.AniAction, stat.TimeLoopAction, true, false, stat.AniActionReverse), true);
            }
            else
            {
                // A one-shot action plays for the whole TimeAction, so it runs on through the
                // PrepareCommandDestroy wait.
                data.GetEntity().GetSprite().PlayAnimation(new SpriteAnimation(stat.AniAction, actionT, false, false, stat.AniActionReverse), true);
            }
            return IARes.Succeeded;
        });

        /// <summary>
        /// Sets the pause before the attack from the command's TimePreAction; AttackSequence places
        /// this before its first Wait().
        /// </summary>
        private static DXNode<BData> WaitPreAction = New(StringTable.Lookup(-474399771), data =>
        {
            data.WaitDuration = data.GetCommand().GetDefaultParams().TimePreAction;
            return IARes.Succeeded;
        });

        /// <summary>
        /// Plays the command's load clip once for TimeLoad and waits the same time; LoadIfNeeded
        /// then sets ActionPrepared to true.
        /// </summary>
        private static DXNode<BData> PrepareCommandLoad = New(StringTable.Lookup(-474399844), data =>
        {
            ZXCommandDefaultParams stat = data.GetCommand().GetDefaultParams();

            data.WaitDuration = stat.TimeLoad;
            data.GetEntity().GetSprite().PlayAnimation(new SpriteAnimation(stat.AniLoad, stat.TimeLoad, false, false, false), true);

            return IARes.Succeeded;
        });

        /// <summary>
        /// Unload reuses AniLoad timed by TimeUnload, with UnLoadReverse in the fourth slot. The
        /// sprite is null-conditional here, unlike in the load node.
        /// </summary>
        private static DXNode<BData> PrepareCommandUnload = New(StringTable.Lookup(-474399812), data =>
        {
            ZXCommandDefaultParams stat = data.GetCommand().GetDefaultParams();

            data.WaitDuration = stat.TimeUnload;
            data.GetEntity().GetSprite()?.PlayAnimation(new SpriteAnimation(stat.AniLoad, stat.TimeUnload, false, stat.UnLoadReverse, false), true);

            return IARes.Succeeded;
        });

        /// <summary>
        /// A null command or one whose AniLoad is None fails, and LoadIfNeeded and UnloadIfNeeded
        /// negate that to skip all load handling.
        /// </summary>
        private static DXNode<BData> CheckCommandHasLoad = New(StringTable.Lookup(-474399934), data =>
        {
            ZXCommand com = data.GetCommand();

            if (com == null || com.GetDefaultParams().AniLoad == ZXAnimationType.None)
                return IARes.Failed;

            return IARes.Succeeded;
        });

        /// <summary>
        /// Performs the command and waits the rest of the action plus the post-action time,
        /// round(TimeAction × (1 − TimeFactorAction) + TimePostAction). With 1000, 0.4 and 200 this
        /// is 800.
        /// </summary>
        private static DXNode<BData> PrepareCommandDestroy = New(StringTable.Lookup(-474399880), data =>
        {
            ZXCommandDefaultParams stat = data.GetCommand().GetDefaultParams();

            data.WaitDuration = (int)Math.Round(stat.TimeAction * (1f - stat.TimeFactorAction) + stat.TimePostAction);
            data.GetCommand().Perform(data.GetEntity(), data.ActionTarget);

            return IARes.Succeeded;
        });

        /// <summary>
        /// Returns Running while the entity still has a scene object in a scene, and Succeeded once
        /// either is gone, so DeathSequence stays here until the entity is removed.
        /// </summary>
        private static DXNode<BData> CheckAnimationInCourse = New(StringTable.Lookup(-474399978), data =>
        {
            if (data.GetEntity().SceneObject == null || data.GetEntity().SceneObject.Scene == null)
                return IARes.Succeeded;

            return IARes.Running;
        }, data =>
        {
            // The start delegate handles the removal. Units get a deferred fade-out; any other
            // entity is disposed at once.
            if (data.GetEntity() is Unit)
            {
                DXGame.Current.InvokeOnStartFrame(() =>
                {
                    // An entity already without a scene object is disposed instead of faded.
                    if (data.GetEntity()?.SceneObject == null)
                    {
                        data.GetEntity()?.Dispose();
                        return;
                    }

                    // Selection is turned off first so a dying unit can no longer be picked while
                    // it fades.
                    if (data.GetEntity().GetSelectable() != null)
                        data.GetEntity().GetSelectable().Enabled = false;

                    DXAnimation animation = DXPool.New<DXAnimation>();
                    DXClip fadeClip = animation.NewClip(false, true);
                    // The fade waits delay and then takes 2 × delay to reach zero opacity, 4000 +
                    // 8000 for units. For Zombies it is 2000 + 4000, and their
                    // CInvisibleWhenNotWatched is also disabled.
                    int delay = 4000;

                    if (data.GetEntity() is Zombie)
                    {
                        CInvisibleWhenNotWatched invisible = data.GetEntity().GetComponent<CInvisibleWhenNotWatched>();
                        if (invisible != null)
                            invisible.Enabled = false;
                        delay = 2000;
                    }

                    fadeClip.Delay = delay;
                    fadeClip.NewTransition(delay * 2).RangeOpacity = new DXRange<float?>(0f);
                    // Lowering Z_Offset by 20 changes the dead body's Z ordering against the
                    // living entities.
                    data.GetEntity().Z_Offset -= 20;

                    // A separate clip lowers saturation and contrast to 0.5 over 2000, alongside
                    // the opacity fade.
                    DXTransition colorTransition = animation.NewClip(false, false).NewTransition(2000);
                    colorTransition.RangeSaturation = new DXRange<float?>(0.5f);
                    colorTransition.RangeContrast = new DXRange<float?>(0.5f);

                    CInflamable inflamable = data.GetEntity().GetComponent<CInflamable>();
                    // Burning units get a third clip that takes brightness to 0.8 and saturation
                    // to 0 over 300.
                    if (inflamable != null && inflamable.IsBurning)
                    {
                        DXTransition burnTransition = animation.NewClip(false, false).NewTransition(300);
                        burnTransition.RangeBrightness = new DXRange<float?>(0.8f);
                        burnTransition.RangeSaturation = new DXRange<float?>(0f);
                    }

                    // Any existing animation component is removed first. The new one's
                    // RemoveFromScene action on finish is what lets the main delegate return
                    // Succeeded.
                    data.GetEntity().RemoveComponent<DXComponentAnimation>();
                    data.GetEntity().AddComponent(new DXComponentAnimation(animation, DXComponentAnimation.ActionOnFinishType.RemoveFromScene));
                });
                return;
            }
            data.GetEntity()?.Dispose();
        }, null);

        /// <summary>
        /// Reads CanJump from the entity defaults.
        /// </summary>
        private static DXNode<BData> CheckCanJump = New(StringTable.Lookup(-474399990), data => data.GetEntity().GetDefaultParams().CanJump ? IARes.Succeeded : IARes.Failed);

        /// <summary>
        /// Requires both CanJump and a playing Jump clip; RunToTarget uses it to leave a jump
        /// untouched.
        /// </summary>
        private static DXNode<BData> CheckIsJumping = New(StringTable.Lookup(-474399948), data =>
        {
            if (!data.GetEntity().GetDefaultParams().CanJump || data.GetEntity().GetSprite().CurrentAnimation.Action != ZXAnimationType.Jump)
                return IARes.Failed;
            return IARes.Succeeded;
        });

        /// <summary>
        /// Tests the entity's own cell with the grid's default availability check; PlaceModeNode
        /// skips its reposition when this succeeds.
        /// </summary>
        private static DXNode<BData> CheckCellAvailable = New(StringTable.Lookup(-474399964), data => DXWorldGrid.IsCellAvailable(data.GetEntity().Cell) ? IARes.Succeeded : IARes.Failed);

        /// <summary>
        /// Disposes the target without a null check, so TargetEntity must be set.
        /// </summary>
        private static DXNode<BData> DisposeTarget = New(StringTable.Lookup(-474400575), (data) => { data.TargetEntity.Entity.Dispose(); return IARes.Succeeded; });

        /// <summary>
        /// Sets the target's life to 0 directly; the target must have a CLife component.
        /// </summary>
        private static DXNode<BData> SetLife0 = New(StringTable.Lookup(-474400513), (data) => { data.TargetEntity.Entity.GetComponent<CLife>().Life = 0; return IARes.Succeeded; });

        /// <summary>
        /// Decides in order whether the attack target no longer counts. It is gone when null or out
        /// of the scene, when a Zombie faces an infected Building, or when it has life and is dead.
        /// A target with no life component is gone when it has an inflammable component with an
        /// active Fire, or when it has neither component.
        /// </summary>
        private static DXNode<BData> CheckTargetGone = New(StringTable.Lookup(-474400618), (data) =>
        {
            ZXEntity target = data.TargetEntity.Entity;
            if (target == null)
                return IARes.Succeeded;

            if (!target.InScene)
                return IARes.Succeeded;

            if (data.GetEntity() is Zombie && target is Building && (target as Building).Infected)
                return IARes.Succeeded;

            if (target.GetLife() != null)
                return target.GetLife().IsAlive ? IARes.Failed : IARes.Succeeded;

            if (target.GetInflamable() != null)
                return target.GetInflamable().Fire == null ? IARes.Failed : IARes.Succeeded;

            return IARes.Succeeded;
        });

        /// <summary>
        /// Damage is booked with TryAccumulateDamage at the start of AttackSequence, before any
        /// animation; a damage of 0 or less books nothing.
        /// </summary>
        private static DXNode<BData> SetPreparedAttackDamage = New(StringTable.Lookup(-474400618), (data) => {

            int damage = data.GetCommand().GetDefaultParams().Damage;

            if (damage > 0)
                data.TargetEntity.Entity?.GetLife()?.TryAccumulateDamage(damage, true);

            return IARes.Succeeded;
        });

        /// <summary>
        /// Succeeds only when the target entity is a Wall; both root trees start their wall branch
        /// with it.
        /// </summary>
        private static DXNode<BData> CheckTargetIsWall = New(StringTable.Lookup(-474400636), (data) => {

            if (!(data.TargetEntity.Entity is Wall))
                return IARes.Failed;

            return IARes.Succeeded;
        });

        /// <summary>
        /// Clears TargetPosition, LastEnemyPosition and the movable's target together, so no later
        /// node resumes an old move.
        /// </summary>
        private static DXNode<BData> ClearCommandTarget = New(StringTable.Lookup(-474400584), (data) =>
        {
            data.TargetPosition = null;
            data.LastEnemyPosition = null;
            data.GetEntity().GetMovable()?.ClearTarget();
            return IARes.Succeeded;
        });

        /// <summary>
        /// Used with ResumeMovement around the special animation in CombatRootBehaviour; both are
        /// null-conditional for entities without a movable.
        /// </summary>
        private static DXNode<BData> StopMovement = New(StringTable.Lookup(-474400593), (data) => { data.GetEntity().GetMovable()?.DisableMovement(); return IARes.Succeeded; });
        private static DXNode<BData> ResumeMovement = New(StringTable.Lookup(-474400701), (data) => { data.GetEntity().GetMovable()?.EnableMovement(); return IARes.Succeeded; });

        /// <summary>
        /// The two nodes differ only in the flag passed to RefreshTarget; SetReUseTarget, with
        /// true, is used when a long-range attacker retargets.
        /// </summary>
        private static DXNode<BData> ClearReUseTarget = New(StringTable.Lookup(-474400652), (data) => { data.GetEntity().GetEntityWatcher().RefreshTarget(false); return IARes.Succeeded; });
        private static DXNode<BData> SetReUseTarget = New(StringTable.Lookup(-474400749), (data) => { data.GetEntity().GetEntityWatcher().RefreshTarget(true); return IARes.Succeeded; });

        /// <summary>
        /// Takes the watcher's resolved target when there is one. Otherwise it records the last
        /// position of the old target, if that target is alive or has no life component, and clears
        /// the target for Units. It succeeds only when a new target was resolved.
        /// </summary>
        private static DXNode<BData> CheckReUseTargetEntity = New(StringTable.Lookup(-474400715), (data) =>
        {
            try
            {
                var target = data.GetEntity().GetEntityWatcher().ResolveTarget();

                if (target != null)
                {
                    data.TargetEntity = target;
                }
                else
                {
                    var En = data.TargetEntity.Entity;
                    if (En != null)
                    {
                        if (En.GetLife() == null || En.GetLife().IsAlive == true)
                        {
                            data.LastEnemyPosition = En.Position;
                        }
                    }

                    if (data.GetEntity() is Unit)
                        data.TargetEntity.Entity = null;
                }

                return target != null ? IARes.Succeeded : IARes.Failed;
            }
            catch when (!DXGame.IsDebuggerAttached)
            {
                return IARes.Failed;
            }
        });

        /// <summary>
        /// Clears both the watcher's target and the blackboard target before a bird takes off.
        /// </summary>
        private static DXNode<BData> PlaceReUseTarget = New(StringTable.Lookup(-474400721), (data) => { data.GetEntity().GetEntityWatcher().ClearTarget(); data.TargetEntity = (ZXEntity)null; return IARes.Succeeded; });

        /// <summary>
        /// The result is inverted: it succeeds when the entity's own cell is not available under
        /// the given mask, which makes LeaveBlockedCell move it elsewhere.
        /// </summary>
        private static DXNode<BData> CheckBlockCell = New(StringTable.Lookup(-474400313), (data) => { return (DXWorldGrid.IsCellAvailable(data.GetEntity().Cell, 8192u)) ? IARes.Failed : IARes.Succeeded; });
        /// <summary>
        /// Succeeds only when the entity can see its target entity; the attack loops stop once
        /// sight is lost.
        /// </summary>
        private static DXNode<BData> CheckBlockCellTarget = New(StringTable.Lookup(-474400313), (data) => { return !data.GetEntity().CanSeeEntity(data.TargetEntity.Entity) ? IARes.Failed : IARes.Succeeded; });
        /// <summary>
        /// Fails without a target entity and never falls back to an existing position.
        /// </summary>
        private static DXNode<BData> GetTargetEntitiePosition = New(StringTable.Lookup(-474400286), (data) => { if (data.TargetEntity.Entity == null) return IARes.Failed; data.TargetPosition = data.TargetEntity.Entity.Position; return IARes.Succeeded; });
        /// <summary>
        /// Refreshes the position from the target entity when one exists; otherwise it keeps any
        /// TargetPosition already set, and fails only when both are missing.
        /// </summary>
        private static DXNode<BData> GetTargetEntitiePositionExternal = New(StringTable.Lookup(-474400358), (data) => { if (data.TargetEntity.Entity != null) { data.TargetPosition = data.TargetEntity.Entity.Position; return IARes.Succeeded; } else if (data.TargetPosition != null) return IARes.Succeeded; return IARes.Failed; });

        /// <summary>
        /// Treats a null, disposed or zero-position target as missing, since PointF.IsEmpty is true
        /// at (0,0). Static targets give the entity's nearest point on them; moving targets give
        /// their current position.
        /// </summary>
        private static DXNode<BData> GetNearestTargetPosition = New(StringTable.Lookup(-474400334), (data) =>
        {
            var e = data.TargetEntity.Entity;
            if (e == null || e.Disposed || e.Position.IsEmpty)
                return IARes.Failed;

            if (e.PhysicalType == DXBodyType.Static)
                data.TargetPosition = data.GetEntity().GetNearestPositionTo(e);
            else
                data.TargetPosition = e.Position;

            return IARes.Succeeded;
        });

        /// <summary>
        /// Chooses where to stand to attack. Ranged attackers (range above 1) that are at most 1
        /// wide look for a free spot within range R; a spot is used only if the target is visible
        /// from it, otherwise the target's own position is used.
        /// </summary>
        private static DXNode<BData> CheckAttackRangeOrGetNearest = New(StringTable.Lookup(-474400422), (data) =>
        {
            float R = data.GetEntity().CurrentAttackCommand.GetDefaultParams().ActionRange;

            var e = data.TargetEntity.Entity;
            if (e == null || e.Disposed)
            { data.TargetPosition = null; return IARes.Failed; }

            var TargetPosition = data.TargetEntity.Entity.Position;

            if (data.GetEntity().CurrentAttackCommand.GetDefaultParams().ActionRange > 1f && data.GetEntity().Width <= 1f)
            {
                // For example, with range 5 a narrow archer gets a free position up to 5 from the
                // target, sized by its movable radius.
                var position = DXWorldGrid.GetAvailablePositionInRange(data.GetEntity().GetMovable().GetRadiusCells(), data.GetEntity().Position, TargetPosition, R);

                if (position != null && DXWorldGrid.IsPointVisibleFrom(position.Value, TargetPosition, 2u, 1f))
                {
                    data.TargetPosition = position;
                }
                else
                {
                    data.TargetPosition = TargetPosition;
                }
            }
            else if (data.TargetEntity.Entity.PhysicalType == DXBodyType.Static)
            {
                if (DXWorldGrid.IsCellAvailable(Point.Truncate(data.GetEntity().GetNearestPositionTo(data.TargetEntity.Entity))))
                    data.TargetPosition = data.GetEntity().GetNearestPositionTo(data.TargetEntity.Entity);
                else
                    data.TargetPosition = TargetPosition;
            }
            else
            {
                data.TargetPosition = TargetPosition;
            }

            return data.TargetPosition != null ? IARes.Succeeded : IARes.Failed;
        });

        /// <summary>
        /// Walks the cells near the entity's cell over the grid's NCells extent and stops at the
        /// first cell that is neither revealed by fog of war nor outside the playable area. That
        /// cell's centre becomes the target; finding none fails.
        /// </summary>
        private static DXNode<BData> GetRandomTargetPosition = New(StringTable.Lookup(-474400385), data =>
        {
            data.TargetPosition = null;

            DXExtensions_Rectangle.ProcessNearPointsInArea(data.GetEntity().Cell, DXWorldGrid.NCells, false, (x, y) =>
            {
                bool r = FogOfWarSystem.Current.IsRevealed(x, y);

                if (r == false)
                {
                    if (DXWorldGrid.IsCellOnPlayableArea(x, y))
                    {
                        data.TargetPosition = DXWorldGrid.PointFromCell_Center(x, y);
                        // Returning false from the callback stops ProcessNearPointsInArea once a
                        // cell is picked.
                        return false;
                    }
                }
                return true;
            });

            return data.TargetPosition != null ? IARes.Succeeded : IARes.Failed;
        });

        /// <summary>
        /// Builds a chase destination. Team 0 entities look through the player selection groups and
        /// start from the cell of the first group member whose current command is Chase, which may
        /// be the entity itself.
        /// </summary>
        private static DXNode<BData> GetChaseTargetPosition = New(StringTable.Lookup(-474400510), data =>
        {
            ZXBodyMask mask = (ZXBodyMask)data.GetEntity().GetEntityWatcher().HostileMask;
            Point cell = data.GetEntity().Cell;

            try
            {
                if (data.GetEntity().Team == 0)
                {
                    List<ZXEntity> group = ZXLevelState.GetCurrent().GetPlayerSelectionGroups().FirstOrDefault(g => g.Contains(data.GetEntity()));
                    if (group != null)
                    {
                        foreach (ZXEntity member in group)
                        {
                            if (member.GetCommandable().GetCurrentCommand() is Chase)
                            {
                                cell = member.Cell;
                                break;
                            }
                        }
                    }
                }
            }
            catch
            {
                cell = data.GetEntity().Cell;
            }

            // The selection controller picks a cell near the start, filtered by the entity's
            // hostile mask; null ends the chase with Failed.
            Point? picked = SelectionController.GetInstance().PickCellNearPoint(cell, (ZXBodyMask)data.GetEntity().GetEntityWatcher().HostileMask);
            if (picked == null)
            {
                data.TargetPosition = null;
                return IARes.Failed;
            }

            // The playable area is shrunk by 2 on the Enlarge call, so the final target is kept
            // back from the map border.
            Rectangle playableArea = DXExtensions_Rectangle.Enlarge(Rectangle.Truncate(DXLevel.Current.PlayableArea), -2);
            // Takes the nearest hostile entity within 12 cells of the picked cell. Its cell is
            // turned into a scene point, clamped into the shrunken area and turned back into a
            // world point.
            DXEntity nearest = DXWorldGrid.GetNearestEntityAtCell(picked.Value, 12, (uint)mask, null);
            if (nearest == null)
            {
                data.TargetPosition = null;
                return IARes.Failed;
            }

            data.TargetPosition = DXWorldGrid.WorldPointFromScenePoint(DXHelper_Rectangle.GetNearestPointTo(playableArea, Point.Truncate(DXWorldGrid.ScenePointFromWorldCell(nearest.Cell))));
            return IARes.Succeeded;
        });

        /// <summary>
        /// The search for a free cell starts at the target entity's cell, or else at the cell of
        /// TargetPosition, or else at the entity's own cell. The result is a cell centre, and null
        /// when nothing turns up within the search limit of 100.
        /// </summary>
        private static DXNode<BData> GetNearestCellToDestiny = New(StringTable.Lookup(-474400478), (data) => {
            var searchStart = data.GetEntity().Cell;
            Point? cell;
            if (data.TargetEntity.Entity != null)
            {
                searchStart = data.TargetEntity.Entity.Cell;
            }
            else if (data.TargetPosition != null)
            {
                searchStart = DXWorldGrid.CellFromPoint(data.TargetPosition.Value);
            }

            cell = DXWorldGrid.GetNearestAvailableCellNearToDestiny(data.GetEntity().GetMovable().GetRadiusCells(), searchStart, data.GetEntity().Cell, 100, true);

            if (cell == null)
            { data.TargetPosition = null; return IARes.Failed; }

            data.TargetPosition = DXWorldGrid.PointFromCell_Center(cell.Value);
            return IARes.Succeeded;
        });

        /// <summary>
        /// Like GetNearestCellToDestiny but only for a target entity, and with the two cells
        /// swapped: the search starts at the entity's own cell with the target's cell as destiny.
        /// Moving targets simply give their position.
        /// </summary>
        private static DXNode<BData> GetNearestPositionToDestiny = New(StringTable.Lookup(-474401060), (data) =>
        {
            var e = data.TargetEntity.Entity;
            if (e == null || e.Disposed)
            { data.TargetPosition = null; return IARes.Failed; }

            if (e.PhysicalType == DXBodyType.Static)
            {
                var cell = DXWorldGrid.GetNearestAvailableCellNearToDestiny(data.GetEntity().GetMovable().GetRadiusCells(), data.GetEntity().Cell, e.Cell, 100, true);

                if (cell == null)
                { data.TargetPosition = null; return IARes.Failed; }

                data.TargetPosition = DXWorldGrid.PointFromCell_Center(cell.Value);
            }
            else
            {
                data.TargetPosition = e.Position;
            }

            return IARes.Succeeded;
        });

        /// <summary>
        /// Requires a target entity and stores the angle for RotateToTarget to turn towards.
        /// </summary>
        private static DXNode<BData> GetTargetAngle = New(StringTable.Lookup(-474401050), (data) =>
        {
            if (data.TargetEntity.Entity == null)
                return IARes.Failed;

            data.TargetAngle = data.GetEntity().AngleToLookAt(data.TargetEntity.Entity);
            return IARes.Succeeded;
        });

        /// <summary>
        /// Falls back from the target entity to TargetPosition, so throws and interactions can face
        /// a plain point.
        /// </summary>
        private static DXNode<BData> GetTargetAngleExternal = New(StringTable.Lookup(-474401123), (data) =>
        {
            if (data.TargetEntity.Entity != null)
            {
                data.TargetAngle = data.GetEntity().AngleToLookAt(data.TargetEntity.Entity);
                return IARes.Succeeded;
            }
            else if (data.TargetPosition.HasValue)
            {
                data.TargetAngle = data.GetEntity().AngleToLookAt(data.TargetPosition.Value);
                return IARes.Succeeded;
            }
            return IARes.Failed;
        });

        /// <summary>
        /// True between LoadIfNeeded and UnloadIfNeeded, meaning the load clip has played.
        /// </summary>
        private static DXNode<BData> CheckActionPrepared = New(StringTable.Lookup(-474401098), (data) => data.ActionPrepared ? IARes.Succeeded : IARes.Failed);
        /// <summary>
        /// Succeeds on the frames that IsIAFrameModule accepts for the entity's
        /// EntityWatchInterval.
        /// </summary>
        private static DXNode<BData> CheckWatchInterval = New(StringTable.Lookup(-474401111), (data) => data.GetEntity().IsIAFrameModule(data.GetEntity().GetDefaultParams().EntityWatchInterval) ? IARes.Succeeded : IARes.Failed);
        /// <summary>
        /// Compares the angles for exact equality, while RotateToTarget accepts a 4.5 margin.
        /// </summary>
        private static DXNode<BData> CheckAngleReached = New(StringTable.Lookup(-474401204), (data) => data.GetEntity().Angle != data.TargetAngle.Value ? IARes.Failed : IARes.Succeeded);

        /// <summary>
        /// Fails when no ExtraAttackCommand is configured, which stops the second branch of
        /// WatchAndAttack for such entities.
        /// </summary>
        private static DXNode<BData> EnableExtraAttack = New(StringTable.Lookup(-474401177), (data) =>
        {
            if (data.GetEntity().GetDefaultParams().ExtraAttackCommand == null)
                return IARes.Failed;
            data.GetEntity().UseExtraAttack = true;
            return IARes.Succeeded;
        });

        private static DXNode<BData> DisableExtraAttack = New(StringTable.Lookup(-474401249), (data) => { data.GetEntity().UseExtraAttack = false; return IARes.Succeeded; });

        /// <summary>
        /// Copies the current target into the action target and makes the entity's
        /// CurrentAttackCommand the active command; fails when there is none.
        /// </summary>
        private static DXNode<BData> GetCommandTargetToAttack = New(StringTable.Lookup(-474401228), (data) => { data.ActionTarget.TargetEntity = data.TargetEntity; data.SetCommand(data.GetEntity().CurrentAttackCommand); if (data.GetCommand() == null) return IARes.Failed; return IARes.Succeeded; });

        /// <summary>
        /// Keeps the previous activity cell when no new one is found and the level still reports
        /// activity above 0 there. Otherwise it replaces it, possibly with null.
        /// </summary>
        private static DXNode<BData> UpdateCellActivity = New(StringTable.Lookup(-474401234), (data) =>
        {
            Point? cell = data.GetEntity().FindWeightedActivityCell();
            if (!cell.HasValue && data.CellActivity.HasValue && ZXLevelState.GetCurrent().GetActivityAt(data.CellActivity.Value.X, data.CellActivity.Value.Y) > 0)
                return IARes.Succeeded;

            data.CellActivity = cell;
            return IARes.Succeeded;
        });

        /// <summary>
        /// SetInfectedDestiny and SetDefaultInfectedDestiny both read DefaultCellInfectedDestiny,
        /// turning the cell straight into a PointF without a half-cell offset.
        /// </summary>
        private static DXNode<BData> SetInfectedDestiny = New(StringTable.Lookup(-474400825), (data) => { data.TargetPosition = (PointF)ZXLevelState.GetCurrent().DefaultCellInfectedDestiny; return IARes.Succeeded; });

        /// <summary>
        /// Fails when there is no activity cell or it lies within 2 cells of the entity, so
        /// ActivitySequence does not move for nearby activity.
        /// </summary>
        private static DXNode<BData> GetCellActivityPosition = New(StringTable.Lookup(-474400791), (data) =>
        {
            if (!data.CellActivity.HasValue || DXExtensions_Point.InRange(data.CellActivity.Value, data.GetEntity().Cell, 2))
                return IARes.Failed;

            data.TargetPosition = (PointF)data.CellActivity.Value;
            return IARes.Succeeded;
        });

        private static DXNode<BData> SetDefaultInfectedDestiny = New(StringTable.Lookup(-474400885), (data) => { data.TargetPosition = (PointF)ZXLevelState.GetCurrent().DefaultCellInfectedDestiny; return IARes.Succeeded; });

        /// <summary>
        /// Targets the selection controller's current command center and fails when there is none.
        /// </summary>
        private static DXNode<BData> GetEnemyCommandCenter = New(StringTable.Lookup(-474400854), (data) => {
            data.TargetEntity.Entity = SelectionController.GetInstance().CurrentCommandCenter;
            if (data.TargetEntity.Entity == null)
                return IARes.Failed;
            return IARes.Succeeded;
        });

        /// <summary>
        /// Casts to Colonist without a null check, so only colonists may run this node.
        /// </summary>
        private static DXNode<BData> GetBuildingOwner = New(StringTable.Lookup(-474400955), (data) =>
        {
            data.TargetEntity.Entity = (data.GetEntity() as Colonist).RefBuildingOwner.Entity;
            if (data.TargetEntity.Entity == null)
                return IARes.Failed;
            return IARes.Succeeded;
        });

        /// <summary>
        /// Reads the owner building's position with no null checks on the cast, the reference or
        /// the entity.
        /// </summary>
        private static DXNode<BData> GetBuildingOwnerPosition = New(StringTable.Lookup(-474400924), (data) =>
        {
            data.TargetPosition = (data.GetEntity() as Colonist).RefBuildingOwner.Entity.Position;
            return IARes.Succeeded;
        });

        /// <summary>
        /// Next(100) &lt; 30 sends about 30% of calls to the command center and 70% to
        /// NextColonyBuilding. The node succeeds even when that target is null.
        /// </summary>
        private static DXNode<BData> GetRandomColonyBuilding = New(StringTable.Lookup(-474401017), (data) =>
        {
            if (DXRandom.Global.Next(100) < 30)
                data.TargetEntity = SelectionController.GetInstance().CurrentCommandCenter;
            else
                data.TargetEntity = SysColonists.GetInstance().NextColonyBuilding();
            return IARes.Succeeded;
        });

        /// <summary>
        /// Takes the nearest entity within 10 cells that matches the grid mask, or fails and clears
        /// the position.
        /// </summary>
        private static DXNode<BData> GetNearestEntityPosition = New(StringTable.Lookup(-474400978), data =>
        {
            DXEntity entity = DXWorldGrid.GetNearestEntityAtCell(data.GetEntity().Cell, 10, 4096u, null);
            if (entity == null)
            {
                data.TargetPosition = null;
                return IARes.Failed;
            }
            data.TargetPosition = entity.Position;
            return IARes.Succeeded;
        });

        /// <summary>
        /// Places the colonist's body at its owner building's position. The position is read before
        /// the physics call, and exceptions inside the physics invocation are swallowed.
        /// </summary>
        private static DXNode<BData> GetPositionOutOfHouse = New(StringTable.Lookup(-474401585), data => {
            var humanBody = data.GetEntity().Body;

            var Building = (data.GetEntity() as Colonist)?.RefBuildingOwner.Entity;
            if (Building == null)
                return IARes.Failed;

            var position = Building.Position;

            if (humanBody != null)
            {
                DXPhysicWorld.Invoke(() =>
                {
                    try
                    {
                        humanBody.PhysicPosition = position;
                    }
                    catch
                    {
                    }
                });
            }

            return IARes.Succeeded;
        });

        /// <summary>
        /// Succeeds when the colonist is within 0.3 of its owner building's position; it fails
        /// without an owner.
        /// </summary>
        private static DXNode<BData> CheckFinishOutOfHouse = New(StringTable.Lookup(-474401644), data => {
            var Building = (data.GetEntity() as Colonist)?.RefBuildingOwner.Entity;
            if (Building == null)
                return IARes.Failed;

            if (DXExtensions_Point.InRange(Building.Position, data.GetEntity().Position, 0.3f) == false)
                return IARes.Failed;

            return IARes.Succeeded;
        });

        /// <summary>
        /// Requires an owner building that is enabled; ColonistIdleSelectorNode negates it to send
        /// colonists back when the building is missing or disabled.
        /// </summary>
        private static DXNode<BData> CheckIsBuildingInside = New(StringTable.Lookup(-474401652), data => {
            var Building = (data.GetEntity() as Colonist)?.RefBuildingOwner.Entity;
            if (Building == null)
                return IARes.Failed;
            if (Building.Enabled == false)
                return IARes.Failed;

            return IARes.Succeeded;
        });

        /// <summary>
        /// Fails for no target or for a target whose ResourceCollectionType is 0, which picks the
        /// carry-to-storage branch in IdleSearchNode.
        /// </summary>
        private static DXNode<BData> CheckTargetCollectsResources = New(StringTable.Lookup(-474401623), data =>
        {
            ZXEntity target = data.TargetEntity.Entity;
            if (target == null)
                return IARes.Failed;
            if (target.GetDefaultParams().ResourceCollectionType == 0)
                return IARes.Failed;
            return IARes.Succeeded;
        });

        /// <summary>
        /// With no TargetPosition it succeeds at once. On a patrol, with NPathPoint set, reaching
        /// within 0.5 counts as arrival and clears the targets. Otherwise arrival is noticed when
        /// the movable's own target becomes null; that succeeds only if the movable stops on
        /// arrival, and fails if not.
        /// </summary>
        private static DXNode<BData> MoveToTarget = New(StringTable.Lookup(-474401714), data =>
        {
            if (!data.TargetPosition.HasValue)
                return IARes.Succeeded;

            if (data.NPathPoint.HasValue && DXExtensions_Point.InRange(data.GetEntity().Position, data.TargetPosition.Value, 0.5f))
            {
                data.TargetPosition = null;
                data.LastEnemyPosition = null;
                return IARes.Succeeded;
            }

            if (!data.GetEntity().GetMovable().TargetPosition.HasValue)
            {
                data.TargetPosition = null;
                data.LastEnemyPosition = null;
                return data.GetEntity().GetMovable().GetStopOnArrival() ? IARes.Succeeded : IARes.Failed;
            }

            // While travelling, the blackboard position is pushed to the movable every tick, so a
            // later change to TargetPosition redirects the entity.
            data.GetEntity().GetMovable().TargetPosition = data.TargetPosition;
            return IARes.Running;
        }, data =>
        {
            // The start delegate hands the target to the movable as soon as the node begins.
            data.GetEntity().GetMovable().TargetPosition = data.TargetPosition;
        }, data => { });

        private static DXNode<BData> CheckHasTargetPosition = New(StringTable.Lookup(-474401667), (data) => data.TargetPosition.HasValue ? IARes.Succeeded : IARes.Failed);

        /// <summary>
        /// Turns the remembered last enemy position into a new move target; RootBehaviour uses it
        /// to search where an enemy was last seen.
        /// </summary>
        private static DXNode<BData> GetLastEnemyPosition = New(StringTable.Lookup(-474401771), (data) =>
        {
            if (data.LastEnemyPosition.HasValue)
            {
                data.TargetPosition = data.LastEnemyPosition;
                return IARes.Succeeded;
            }
            return IARes.Failed;
        });

        private static DXNode<BData> CheckHasLastEnemyPosition = New(StringTable.Lookup(-474401744), (data) => data.LastEnemyPosition.HasValue ? IARes.Succeeded : IARes.Failed);

        /// <summary>
        /// Entities with a movable set its target angle and succeed once within 4.5, e.g. angle 90
        /// with target 94. Rotating buildings wait for TargetAngleReached, and anything else
        /// succeeds at once. TargetAngle must already be set, as .Value is read.
        /// </summary>
        private static DXNode<BData> RotateToTarget = New(StringTable.Lookup(-474401745), (data) =>
        {
            if (data.GetEntity().GetMovable() != null)
            {
                data.GetEntity().GetMovable().TargetAngle = data.TargetAngle.Value;
                if (Math.Abs(data.GetEntity().Angle - data.TargetAngle.Value) <= 4.5f)
                    return IARes.Succeeded;
                return IARes.Running;
            }

            CRotatingBuilding rotating = data.GetEntity().GetComponent<CRotatingBuilding>();
            if (rotating != null)
            {
                rotating.TargetAngle = data.TargetAngle.Value;
                if (!rotating.TargetAngleReached)
                    return IARes.Running;
                return IARes.Succeeded;
            }

            return IARes.Succeeded;
        });

        /// <summary>
        /// Needs both a TargetPosition and a target entity. It then takes the first CUnitsHolder
        /// whose entity area contains that position and replaces the target with it, clearing the
        /// target when none matches.
        /// </summary>
        private static DXNode<BData> FindUnitsHolderAtTarget = New(StringTable.Lookup(-474401315), (data) =>
        {
            if (!data.TargetPosition.HasValue)
            {
                data.TargetEntity = (ZXEntity)null;
                return IARes.Failed;
            }

            if (data.TargetEntity.Entity == null)
                return IARes.Failed;

            CUnitsHolder holder = DXGame.Current.ComponentsOfType<CUnitsHolder>().FirstOrDefault(h => h.Entity.Area.Contains(data.TargetPosition.Value));
            if (holder == null)
            {
                data.TargetEntity = (ZXEntity)null;
                return IARes.Failed;
            }

            data.TargetEntity = holder.Entity as ZXEntity;
            return IARes.Succeeded;
        });

        /// <summary>
        /// Refuses targets that still carry a CBuildable component, then asks the holder to take
        /// the entity in.
        /// </summary>
        private static DXNode<BData> EnterUnitsHolder = New(StringTable.Lookup(-474401288), (data) =>
        {
            ZXEntity target = data.TargetEntity.Entity;
            if (target == null)
                return IARes.Failed;
            if (target.HasComponent<CBuildable>())
                return IARes.Failed;
            if (!target.GetComponent<CUnitsHolder>().TryEnterBuilding(data.GetEntity()))
                return IARes.Failed;
            return IARes.Succeeded;
        });

        /// <summary>
        /// Enlarges the entity's cell area by 1 and asks whether any entity matching the mask is
        /// there.
        /// </summary>
        private static DXNode<BData> CheckEntityNearby = New(StringTable.Lookup(-474401392), (data) => DXWorldGrid.AnyEntityInCellArea(DXExtensions_Rectangle.Enlarge(data.GetEntity().CellArea, 1), 8192u) ? IARes.Succeeded : IARes.Failed);
        /// <summary>
        /// Attack ranges above 3 count as long range; only these retarget inside AttackSequence
        /// when the first target is gone.
        /// </summary>
        private static DXNode<BData> CheckHasLongRange = New(StringTable.Lookup(-474401399), (data) => data.GetEntity().CurrentAttackCommand.GetDefaultParams().ActionRange > 3f ? IARes.Succeeded : IARes.Failed);

        #endregion

        #region Sequences

        /// <summary>
        /// Skips loading when the command has no load clip or the action is already prepared.
        /// Otherwise it plays the load, waits, and sets ActionPrepared to true.
        /// </summary>
        private static DXNode<BData> LoadIfNeeded = New(StringTable.Lookup(-474401375), !CheckCommandHasLoad | CheckActionPrepared | PrepareCommandLoad & Wait() & PrepareAction(true));
        /// <summary>
        /// The mirror of LoadIfNeeded: it unloads only when a load clip exists and ActionPrepared
        /// is true, then clears the flag.
        /// </summary>
        private static DXNode<BData> UnloadIfNeeded = New(StringTable.Lookup(-474401451), !CheckCommandHasLoad | !CheckActionPrepared | PrepareCommandUnload & Wait() & PrepareAction(false));
        /// <summary>
        /// Unloads, advances the command queue and clears movement before idling.
        /// </summary>
        private static DXNode<BData> ResetToIdle = New(StringTable.Lookup(-474401457), UnloadIfNeeded & UpdateCommandsState & ClearCommandTarget & AnimationIdle);
        /// <summary>
        /// Same steps as ResetToIdle, minus the command-queue advance, with the target cleared
        /// before the unload.
        /// </summary>
        private static DXNode<BData> ClearAndIdle = New(StringTable.Lookup(-474401414), ClearCommandTarget & UnloadIfNeeded & AnimationIdle);
        private static DXNode<BData> WalkToTarget = New(StringTable.Lookup(-474401430), UnloadIfNeeded & AnimationWalk & MoveToTarget);
        private static DXNode<BData> WalkFastToTarget = New(StringTable.Lookup(-474401505), UnloadIfNeeded & AnimationRunFast & MoveToTarget);
        private static DXNode<BData> JumpAndWait = New(StringTable.Lookup(-474401484), AnimationJump & Wait());
        /// <summary>
        /// C# gives &amp; a higher precedence than |, so the middle reads as
        /// (CheckWaitUntilAnimation &amp; AnimationRun) | AnimationWalk. A jumping entity keeps its
        /// clip, one with a run time runs, and the rest walk.
        /// </summary>
        private static DXNode<BData> RunToTarget = New(StringTable.Lookup(-474401495), UnloadIfNeeded & (CheckIsJumping | (CheckWaitUntilAnimation & AnimationRun | AnimationWalk)) & MoveToTarget);
        /// <summary>
        /// Does nothing when the target is already visible. Otherwise it picks an attack position
        /// and runs there.
        /// </summary>
        private static DXNode<BData> ApproachAttackTarget = New(StringTable.Lookup(-474402083), FullSelector(CheckBlockCellTarget, FullSequence(CheckAttackRangeOrGetNearest, RunToTarget)));

        /// <summary>
        /// Uses the first ThrowGrenade command's range. The target is the target entity's position,
        /// or else TargetPosition. Within range and with a clear line it stops the movable and
        /// succeeds.
        /// </summary>
        private static DXNode<BData> CheckCanThrowGrenade = New(StringTable.Lookup(-474402052), (data) =>
        {
            float range = ZXCommand.FindFirstCommand<ThrowGrenade>().GetDefaultParams().ActionRange;
            PointF? target = null;
            if (data.TargetEntity.HasValue)
                target = data.TargetEntity.Entity.Position;
            else
                target = data.TargetPosition;

            if (!target.HasValue)
                return IARes.Failed;

            if (DXExtensions_Point.InRange(target.Value, data.GetEntity().Position, range) && DXWorldGrid.IsPointVisibleFrom(target.Value, data.GetEntity().Position, 2u, 1f))
            {
                data.GetEntity().GetMovable().TargetPosition = null;
                return IARes.Succeeded;
            }
            return IARes.Failed;
        });

        /// <summary>
        /// Does nothing when a throw is possible. Otherwise it takes the target position and runs
        /// towards it.
        /// </summary>
        private static DXNode<BData> ApproachThrowTarget = New(StringTable.Lookup(-474402149), FullSelector(CheckCanThrowGrenade, FullSequence(GetTargetEntitiePositionExternal, RunToTarget)));

        /// <summary>
        /// One attack: book the damage, turn, load and wait the pre-action time. If the target is
        /// gone, only long-range attackers retarget and turn; short-range attackers fail here. The
        /// command is then executed, with a wait, performed, with a final wait;
        /// PrepareCommandAttack and PrepareCommandDestroy split the time.
        /// </summary>
        private static DXNode<BData> AttackSequence = New(StringTable.Lookup(-474402118), ClearCommandTarget & SetPreparedAttackDamage & FullSequence(GetTargetAngle, RotateToTarget) & LoadIfNeeded & WaitPreAction & Wait() &
            (!CheckTargetGone | CheckHasLongRange & SetReUseTarget & CheckReUseTargetEntity & FullSequence(GetTargetAngle, RotateToTarget) & GetCommandTargetToAttack) &
            PrepareCommandAttack & Wait() & PrepareCommandDestroy & Wait());

        /// <summary>
        /// Repeats attacks while the target is present and visible; GetCommandTargetToAttack
        /// re-arms the command before each AttackSequence.
        /// </summary>
        private static DXNode<BData> AttackLoop = New(StringTable.Lookup(-474402223), UntilFail(MemSequence(!CheckTargetGone, CheckBlockCellTarget, GetCommandTargetToAttack & AttackSequence)));

        /// <summary>
        /// The first branch refreshes the target and attacks with the normal command. If it fails,
        /// the second tries again with the extra attack, which only entities with an
        /// ExtraAttackCommand can take.
        /// </summary>
        private static DXNode<BData> WatchAndAttack = New(StringTable.Lookup(-474402226), UntilFail(
            DisableExtraAttack & CheckRandomWatchForCommand(1, true) & CheckReUseTargetEntity & CheckBlockCellTarget & AttackLoop |
            EnableExtraAttack & CheckRandomWatchForCommand(1, true) & CheckReUseTargetEntity & CheckBlockCellTarget & AttackLoop));

        /// <summary>
        /// Attacks whatever is in sight first and only moves when nothing is; WatchThenRun below
        /// differs only in running instead of walking fast.
        /// </summary>
        private static DXNode<BData> WatchThenWalkFast = New(StringTable.Lookup(-474402203), FullSequence(WatchAndAttack, UnloadIfNeeded & WalkFastToTarget));
        private static DXNode<BData> WatchThenRun = New(StringTable.Lookup(-474402293), FullSequence(WatchAndAttack, UnloadIfNeeded & RunToTarget));

        /// <summary>
        /// One hunting pass. With a target already held it refreshes every 2 watch intervals,
        /// otherwise every interval. It then approaches and attacks, and refreshes at once
        /// afterwards because value 0 bypasses the frame gate. The root trees use it negated.
        /// </summary>
        private static DXNode<BData> HuntTargets = New(StringTable.Lookup(-474402268), UntilFail(MemSequence(
            FullSequence(FullSelector(FullSequence(CheckReUseTargetEntity, CheckRandomWatchForCommand(2, false)), CheckRandomWatchForCommand(1, false)), CheckReUseTargetEntity, ApproachAttackTarget),
            AttackLoop & CheckRandomWatchForCommand(0, false))));

        /// <summary>
        /// Chasing attacks first and otherwise heads for a chase position that ThrottledSequence
        /// recomputes every 120 frames.
        /// </summary>
        private static DXNode<BData> ChaseSequence = New(StringTable.Lookup(-474401829), FullSequence(WatchAndAttack, ThrottledSequence(120, GetChaseTargetPosition, RunToTarget)));
        private static DXNode<BData> AttackInfectedDestiny = New(StringTable.Lookup(-474401841), MemSequence(SetInfectedDestiny, WatchThenRun));
        /// <summary>
        /// Negation means a free cell skips this at once. Only a blocked cell leads to finding a
        /// nearby free cell and running to it.
        /// </summary>
        private static DXNode<BData> LeaveBlockedCell = New(StringTable.Lookup(-474401819), !CheckBlockCell | GetNearestCellToDestiny & RunToTarget);

        /// <summary>
        /// A carrying Human holds Normal. Others idle and then pick by weight out of 305: plain
        /// idle about 33%, special about 66%, and a 40–80 turn about 2%. Everything follows a clear
        /// and unload and runs only after LeaveBlockedCell succeeds.
        /// </summary>
        private static DXNode<BData> IdleAnimations = New(StringTable.Lookup(-474401914), ClearCommandTarget & UnloadIfNeeded & FullSequence(LeaveBlockedCell,
            CheckIsWorking & AnimationNormal | AnimationIdle & Wait() & RandomWithWeights(
                100, AnimationIdle & Wait(),
                200, AnimationSpecial & Wait() & AnimationIdle & Wait(),
                5, FloatAngle(40, 80) & AnimationIdle & RotateToTarget & Wait())));

        /// <summary>
        /// Out of 120, 100 weights a one-second wait (about 83%) and 20 a random 40–80 turn (about
        /// 17%).
        /// </summary>
        private static DXNode<BData> IdleLook = New(StringTable.Lookup(-474401868), RandomWithWeights(100, Wait(1000), 20, FloatAngle(40, 80) & RotateToTarget & Wait()));

        /// <summary>
        /// Within 1 of the holder it enters at once. Otherwise it runs there and tries again within
        /// 0.6. A refused entry advances the command queue instead of failing.
        /// </summary>
        private static DXNode<BData> EnterHolderSequence = New(StringTable.Lookup(-474401876), FullSequence(GetNearestPositionToDestiny, FullSelector(
            CheckDistanceToTarget(1f) & (EnterUnitsHolder | UpdateCommandsState),
            RunToTarget & CheckDistanceToTarget(0.6f) & (EnterUnitsHolder | UpdateCommandsState))));

        /// <summary>
        /// The loop reports Running whatever happens, so a patrol never finishes by itself.
        /// FirstPatrolPoint is given as the start delegate, so each patrol begins at index 1.
        /// </summary>
        private static DXNode<BData> PatrolSequence = New(StringTable.Lookup(-474401983), AlwaysRunning(FullSequence(GetPatrolPointAt, AlwaysSuccessOrRunning(WatchThenRun), NextPatrolPoint)), FirstPatrolPoint, null);

        /// <summary>
        /// With an enemy it drops the path and attacks until the target is gone. Without one it
        /// walks the path points by PreviousPatrolPoint from index 0, attacking whatever it meets,
        /// until the index runs out.
        /// </summary>
        private static DXNode<BData> AttackCommandSequence = New(StringTable.Lookup(-474401924), LastPatrolPoint & (
            FullSequence(CheckHasEnemy, ResetNPatrolPoints, UntilFail(MemSequence(!CheckTargetGone, ApproachAttackTarget, GetCommandTargetToAttack, AttackSequence))) |
            FullSequence(UntilFail(FullSequence(GetPatrolPoint, AlwaysSuccessOrRunning(WatchThenRun), PreviousPatrolPoint)))));

        private static DXNode<BData> ChaseCommandSequence = New(StringTable.Lookup(-474402021), ResetNPatrolPoints & ChaseSequence);

        /// <summary>
        /// Clears ActionPrepared only for looping attack commands whose Attack clip is still
        /// playing, so HoldSequence's LoadIfNeeded plays the load clip again.
        /// </summary>
        private static DXNode<BData> ResetLoopAttack = New(StringTable.Lookup(-474401999), (data) =>
        {
            if (data.GetEntity().CurrentAttackCommand.GetDefaultParams().TimeLoopAction == 0)
                return IARes.Succeeded;
            if (data.GetEntity().GetSprite().CurrentAnimationType != ZXAnimationType.Attack)
                return IARes.Succeeded;
            data.ActionPrepared = false;
            return IARes.Succeeded;
        });

        /// <summary>
        /// Arms the attack command and loads it, then holds position: it attacks what it sees and
        /// otherwise looks around with IdleLook.
        /// </summary>
        private static DXNode<BData> HoldSequence = New(StringTable.Lookup(-474402002), ClearCommandTarget & ResetLoopAttack & GetCommandTargetToAttack & LoadIfNeeded & FullSequence(WatchAndAttack, IdleLook));

        /// <summary>
        /// Steps through path points from index 0. At each one, an enemy that is a units holder
        /// next to the point is entered and held; otherwise it runs on. The loop ends when
        /// PreviousPatrolPoint runs out.
        /// </summary>
        private static DXNode<BData> TravelSequence = New(StringTable.Lookup(-474402617), UntilFail(FullSequence(GetPatrolPoint, FullSelector(
            FullSequence(CheckHasEnemy, CheckNearUnitsHolder, EnterHolderSequence, ResetNPatrolPoints, HoldSequence),
            AlwaysSuccessOrRunning(RunToTarget)), PreviousPatrolPoint)), LastPatrolPoint, null);

        /// <summary>
        /// Runs to the command's target position, resets to idle, then drops the carried entity
        /// there.
        /// </summary>
        private static DXNode<BData> PlaceCarriedSequence = New(StringTable.Lookup(-474402590), FullSelector(FullSequence(ResetNPatrolPoints, GetTargetPosition, RunToTarget, ResetToIdle, DropCarriedObject)));

        /// <summary>
        /// ExecuteCurrentCommand and PerformCurrentCommand call the current command's Execute or
        /// Perform with the queue's own target, not the blackboard's ActionTarget.
        /// </summary>
        private static DXNode<BData> ExecuteCurrentCommand = New(StringTable.Lookup(-474402686), (data) =>
        {
            data.GetEntity().GetCommandable().GetCurrentCommand().Execute(data.GetEntity(), data.GetEntity().GetCommandable().Target);
            return IARes.Succeeded;
        });

        private static DXNode<BData> PerformCurrentCommand = New(StringTable.Lookup(-474402635), (data) =>
        {
            data.GetEntity().GetCommandable().GetCurrentCommand().Perform(data.GetEntity(), data.GetEntity().GetCommandable().Target);
            return IARes.Succeeded;
        });

        /// <summary>
        /// Fails when the target has no CInteractiveObject; otherwise schedules the interaction for
        /// the entity as a Unit.
        /// </summary>
        private static DXNode<BData> UseInteractive = New(StringTable.Lookup(-474402641), (data) =>
        {
            CInteractiveObject interactive = data.TargetEntity.Entity?.GetComponent<CInteractiveObject>();
            if (interactive == null)
                return IARes.Failed;
            interactive.ScheduleInteraction(data.GetEntity() as Unit);
            return IARes.Succeeded;
        });

        private static DXNode<BData> CheckInteractiveInRange = New(StringTable.Lookup(-474402748), (data) =>
        {
            CInteractiveObject interactive = data.TargetEntity.Entity?.GetComponent<CInteractiveObject>();
            if (interactive == null)
                return IARes.Failed;
            return interactive.IsUnitInRange(data.GetEntity() as Unit) ? IARes.Succeeded : IARes.Failed;
        });

        /// <summary>
        /// For example, with TimeAniThrow 1000 the throw clip starts, the node waits 300, performs
        /// the command, waits 700, then advances the queue.
        /// </summary>
        private static DXNode<BData> ThrowSequence = New(StringTable.Lookup(-474402715), UnloadIfNeeded & (CheckHasEnemy | GetTargetPosition) & ApproachThrowTarget & GetTargetAngleExternal & RotateToTarget &
            AnimationThrow & AnimationThrow0 & Wait() & PerformCurrentCommand & AnimationThrow1 & Wait() & UpdateCommandsState);

        /// <summary>
        /// The unit only runs to the target when the interactive object says it is out of range; it
        /// then faces it and splits the interact clip around UseInteractive.
        /// </summary>
        private static DXNode<BData> InteractSequence = New(StringTable.Lookup(-474402813), CheckHasEnemy & GetTargetPosition & FullSelector(CheckInteractiveInRange & ClearCommandTarget, RunToTarget) &
            GetTargetAngleExternal & RotateToTarget & AnimationInteract & AnimationInteract0 & Wait() & UseInteractive & AnimationInteract1 & UpdateCommandsState);

        /// <summary>
        /// Picks one branch by the type of the current command; the first matching check wins. The
        /// attack branch ends with UpdateCommandsState, and its own fallback makes the branch
        /// succeed even when the attack sequence fails.
        /// </summary>
        private static DXNode<BData> CommandSequence = New(StringTable.Lookup(-474402756), CheckHasCommands & (
            FullSequence(CheckIsTraveling, TravelSequence, UpdateCommandsState) |
            FullSequence(CheckIsPatrolling, PatrolSequence) |
            FullSequence(CheckIsChasing, ChaseCommandSequence, IdleAnimations) |
            FullSequence(CheckIsAttacking, AttackCommandSequence | UpdateCommandsState, UpdateCommandsState) |
            FullSequence(CheckIsHolding, HoldSequence) |
            FullSequence(CheckIsPlacingCarried, PlaceCarriedSequence) |
            FullSequence(CheckIsThrowing, ThrowSequence) |
            FullSequence(CheckIsInteracting, InteractSequence)));

        /// <summary>
        /// Runs only for dead entities: die clip, death units, then Running until the entity leaves
        /// the scene.
        /// </summary>
        private static DXNode<BData> DeathSequence = New(StringTable.Lookup(-474402344), CheckIsDead & AnimationDie & ResetUnit & CheckAnimationInCourse);
        /// <summary>
        /// AlwaysSuccess keeps the 240-frame gate from blocking, so the activity cell is updated
        /// only on gated frames but the move towards it is tried every tick.
        /// </summary>
        private static DXNode<BData> ActivitySequence = New(StringTable.Lookup(-474402359), FullSequence(AlwaysSuccess(FullSequence(AnimationWait(240), UpdateCellActivity)), GetCellActivityPosition, RunToTarget));
        /// <summary>
        /// MemSequence carries the three steps over several ticks: unload, pick a roam point, walk.
        /// </summary>
        private static DXNode<BData> RoamSequence = New(StringTable.Lookup(-474402334), MemSequence(UnloadIfNeeded, GetRandomAvailableRoamingPosition, WalkToTarget));
        /// <summary>
        /// Out of 1300, 1000 weights idle (about 77%), 150 special (about 12%) and 150 roaming
        /// (about 12%).
        /// </summary>
        private static DXNode<BData> IdleSequence = New(StringTable.Lookup(-474402415), ResetToIdle & RandomWithWeights(1000, AnimationIdle & Wait(), 150, AnimationSpecial & Wait(), 150, RoamSequence));

        /// <summary>
        /// Tried top to bottom, in priority order: death, wall targets, hunting, searching the last
        /// enemy position, attacking the infected destiny, grouping on 238-frame ticks, activity,
        /// idle.
        /// </summary>
        public static DXNode<BData> RootBehaviour = FullSelector(
            DeathSequence,
            FullSequence(CheckTargetIsWall, CheckRandomWatchForCommand(2, false), CheckReUseTargetEntity, !HuntTargets),
            !HuntTargets,
            FullSequence(GetLastEnemyPosition, RunToTarget & ResetToIdle),
            CheckAttacksCommandCenter & AttackInfectedDestiny,
            AnimationWait(238) & CheckZombieGroup,
            ActivitySequence,
            IdleSequence);

        /// <summary>
        /// The second entry plays a special animation with movement paused on 720-frame ticks and
        /// ends in Fail, so the selector goes on to the combat branches in the same tick.
        /// </summary>
        public static DXNode<BData> CombatRootBehaviour = FullSelector(
            DeathSequence,
            AnimationWait(720) & StopMovement & AnimationSpecial & Wait() & ResumeMovement & Fail,
            FullSequence(CheckTargetIsWall, CheckRandomWatchForCommand(2, false), CheckReUseTargetEntity, !HuntTargets),
            !HuntTargets,
            CheckAttacksCommandCenter & AttackInfectedDestiny,
            ActivitySequence,
            IdleSequence);

        /// <summary>
        /// Succeeds at most once per 4000 of game time and records the time when it does. For
        /// example, with the last time at 10000, 13999 fails and 14001 succeeds.
        /// </summary>
        private static DXNode<BData> CheckSpecialAnimationTime = New(StringTable.Lookup(-474402419), (data) =>
        {
            int time = DXGame.Current.GameTimeInt;
            if (time > data.LastSpecialAnimationTime + 4000)
            {
                data.LastSpecialAnimationTime = time;
                return IARes.Succeeded;
            }
            return IARes.Failed;
        });

        /// <summary>
        /// Attacks when something is in sight, else plays the idle animations.
        /// </summary>
        private static DXNode<BData> WatchAndIdle = New(StringTable.Lookup(-474402391), FullSequence(WatchAndAttack, IdleAnimations));

        /// <summary>
        /// Colonists try death first, then holding for the Independent team, then any queued
        /// command, then watching and idling.
        /// </summary>
        public static DXNode<BData> ColonistRootBehaviour = New(StringTable.Lookup(-474402475), FullSelector(DeathSequence, CheckIndependentTeam & HoldSequence, CommandSequence, WatchAndIdle));

        /// <summary>
        /// Enlarges the owner building's cell area by its ResourceCollectionRadius, clamps it with
        /// EnsureCellAreaValid, and gathers the Gold, Stone and Iron cells. One is picked at random
        /// and its centre becomes the target; an empty list fails.
        /// </summary>
        private static DXNode<BData> FindMineralCell = New(StringTable.Lookup(-474402485), (data) =>
        {
            Building building = (data.GetEntity() as Colonist).RefBuildingOwner.Entity;
            Rectangle area = DXExtensions_Rectangle.Enlarge(building.CellArea, building.GetDefaultParams().ResourceCollectionRadius);
            List<Point> cells = new List<Point>();
            DXWorldGrid.EnsureCellAreaValid(ref area);

            // Right and Bottom are exclusive bounds, so the loops cover exactly the cells of the
            // clamped area.
            for (int x = area.Left; x < area.Right; x++)
            {
                for (int y = area.Top; y < area.Bottom; y++)
                {
                    ZXTerrainResourceType type = TerrainResourceMap.GetCurrent().TerrainResourceCells[x, y];
                    if (type == ZXTerrainResourceType.Gold || type == ZXTerrainResourceType.Stone || type == ZXTerrainResourceType.Iron)
                        cells.Add(new Point(x, y));
                }
            }

            if (cells.Count == 0)
            {
                data.TargetPosition = null;
                return IARes.Failed;
            }
            data.TargetPosition = DXWorldGrid.PointFromCell_Center(DXLinq.RandomElement(cells));
            return IARes.Succeeded;
        });

        /// <summary>
        /// Collects the cells of entities in the enlarged area whose template is the crop template,
        /// then picks one at random like FindMineralCell.
        /// </summary>
        private static DXNode<BData> FindFarmCell = New(StringTable.Lookup(-474402542), (data) =>
        {
            Building building = (data.GetEntity() as Colonist).RefBuildingOwner.Entity;
            Rectangle area = DXExtensions_Rectangle.Enlarge(building.CellArea, building.GetDefaultParams().ResourceCollectionRadius);
            List<Point> cells = new List<Point>();

            foreach (DXEntity entity in DXWorldGrid.EntitiesAtCellArea(area, 0u))
            {
                if (entity.Template == CFarmer.GetCropTemplate())
                    cells.Add(entity.Cell);
            }

            if (cells.Count == 0)
            {
                data.TargetPosition = null;
                return IARes.Failed;
            }
            data.TargetPosition = DXWorldGrid.PointFromCell_Center(DXLinq.RandomElement(cells));
            return IARes.Succeeded;
        });

        /// <summary>
        /// Keeps the available cells in the enlarged area that have at least one Wood neighbour, so
        /// the colonist stands beside the trees rather than on them.
        /// </summary>
        private static DXNode<BData> FindWoodCell = New(StringTable.Lookup(-474402506), (data) =>
        {
            Building building = (data.GetEntity() as Colonist).RefBuildingOwner.Entity;
            Rectangle area = DXExtensions_Rectangle.Enlarge(building.CellArea, building.GetDefaultParams().ResourceCollectionRadius);
            List<Point> cells = new List<Point>();

            for (int x = area.Left; x < area.Right; x++)
            {
                for (int y = area.Top; y < area.Bottom; y++)
                {
                    if (DXWorldGrid.IsCellAvailable(x, y))
                    {
                        Point point = new Point(x, y);
                        foreach (Point neighbour in DXExtensions_Rectangle.GetNeighbourPoints(point, false))
                        {
                            // Neighbours are checked with ExistCell before the terrain lookup, as
                            // cells at the map edge have neighbours off the grid.
                            if (DXWorldGrid.ExistCell(neighbour) && TerrainResourceMap.GetCurrent().TerrainResourceCells[neighbour.X, neighbour.Y] == ZXTerrainResourceType.Wood)
                            {
                                cells.Add(point);
                                // One Wood neighbour is enough, so each cell is added at most
                                // once.
                                break;
                            }
                        }
                    }
                }
            }

            if (cells.Count == 0)
            {
                data.TargetPosition = null;
                return IARes.Failed;
            }
            data.TargetPosition = DXWorldGrid.PointFromCell_Center(DXLinq.RandomElement(cells));
            return IARes.Succeeded;
        });

        /// <summary>
        /// Sets TargetAngle towards the first Wood neighbour of the entity's cell, using the
        /// neighbour set with the true flag, so GatherWoodNode can turn to the trees.
        /// </summary>
        private static DXNode<BData> FaceWoodNeighbour = New(StringTable.Lookup(-474411302), (data) =>
        {
            foreach (Point point in DXExtensions_Rectangle.GetNeighbourPoints(data.GetEntity().Cell, true))
            {
                if (DXWorldGrid.ExistCell(point) && TerrainResourceMap.GetCurrent().TerrainResourceCells[point.X, point.Y] == ZXTerrainResourceType.Wood)
                {
                    data.TargetAngle = DXHelper_Point.AngleToLookAt((PointF)data.GetEntity().Cell, (PointF)point, 0f);
                    return IARes.Succeeded;
                }
            }
            return IARes.Failed;
        });

        /// <summary>
        /// Tries a plain move first. Only if that fails does it turn on building mode, move again
        /// and turn it off.
        /// </summary>
        public static DXNode<BData> WorkStartNode = New(StringTable.Lookup(-474411315), MoveToTarget | SetIsInBuildingMode(true) & MoveToTarget & SetIsInBuildingMode(false));
        /// <summary>
        /// Moves near the target through WorkStartNode, then moves onto the target's own position
        /// with building mode on.
        /// </summary>
        public static DXNode<BData> WorkPlanNode = New(StringTable.Lookup(-474411288), GetNearestPositionToDestiny & WorkStartNode & SetIsInBuildingMode(true) & GetTargetEntitiePosition & MoveToTarget & SetIsInBuildingMode(false));
        /// <summary>
        /// Stays put when its own cell is free. Otherwise it moves to the nearest free cell with
        /// building mode on.
        /// </summary>
        public static DXNode<BData> PlaceModeNode = New(StringTable.Lookup(-474411379), CheckCellAvailable | GetNearestCellToDestiny & SetIsInBuildingMode(true) & MoveToTarget & SetIsInBuildingMode(false));
        /// <summary>
        /// Targets a nearby enabled command center, or the current one. If that building is not
        /// infected, it runs there in building mode, walks, takes the building's position and waits
        /// 5 seconds.
        /// </summary>
        public static DXNode<BData> DeployUntilWaitNode = New(StringTable.Lookup(-474411437), GetClosestCommandCenterNotInfected(10) & PlayRunSound() & FullSequence(!CheckTargetBuildingInfected,
            GetTargetEntitiePosition & AnimationRun & SetIsInBuildingMode(true) & MoveToTarget & SetIsInBuildingMode(false) & AnimationWalk & GetPositionOutOfHouse & WaitSeconds(5)));
        /// <summary>
        /// First makes sure the colonist stands on a free cell, then goes to the target.
        /// </summary>
        public static DXNode<BData> HoldPatternNode = New(StringTable.Lookup(-474411398), PlaceModeNode & WorkPlanNode);
        public static DXNode<BData> GuardNode = New(StringTable.Lookup(-474411503), AnimationWalk & HoldPatternNode);
        public static DXNode<BData> ProcessCellSearchNode = New(StringTable.Lookup(-474411470), AnimationWalkCarry & HoldPatternNode);
        /// <summary>
        /// Picks the command center or a colony building as target and walks there.
        /// </summary>
        public static DXNode<BData> CollectWorkNode = New(StringTable.Lookup(-474411476), GetRandomColonyBuilding & GuardNode);
        /// <summary>
        /// Succeeds at once when the colonist is already at its owner building; otherwise it
        /// targets the owner and walks back.
        /// </summary>
        public static DXNode<BData> IdleWaitNode = New(StringTable.Lookup(-474411020), CheckFinishOutOfHouse | GetBuildingOwner & HoldPatternNode);
        public static DXNode<BData> WaitForGatherNode = New(StringTable.Lookup(-474411031), FindMineralCell & WorkStartNode);
        public static DXNode<BData> GatherFarmNode = New(StringTable.Lookup(-474411127), FindFarmCell & WorkStartNode);
        /// <summary>
        /// Walks next to trees, then turns to face the first Wood neighbour.
        /// </summary>
        public static DXNode<BData> GatherWoodNode = New(StringTable.Lookup(-474411090), FindWoodCell & WorkStartNode & FaceWoodNeighbour & RotateToTarget);

        /// <summary>
        /// First tries to spot a target and deploy to a command center unless already at home.
        /// Failing that, when the owner building is missing or disabled, it returns home.
        /// </summary>
        public static DXNode<BData> ColonistIdleSelectorNode = New(StringTable.Lookup(-474411189), FullSelector(
            MemSequence(CheckRandomWatchForCommand(1, false), CheckReUseTargetEntity, CheckFinishOutOfHouse | DeployUntilWaitNode),
            !CheckIsBuildingInside & IdleWaitNode));

        /// <summary>
        /// By precedence the outer | splits two alternatives. At home, the colonist visits a
        /// building, then carries to storage when the target collects resources, or else goes home.
        /// Away from home, it goes home and waits 4–7 seconds.
        /// </summary>
        public static DXNode<BData> IdleSearchNode = New(StringTable.Lookup(-474411164),
            CheckFinishOutOfHouse & WaitSeconds(0, 5) & CollectWorkNode & WaitSeconds(4, 12) &
            (CheckTargetCollectsResources & AnimationWalkCarry & GetNearestStorageBuilding & ProcessCellSearchNode & WaitSeconds(4, 12) | AnimationWalk & IdleWaitNode & WaitSeconds(4, 12)) |
            AnimationWalk & IdleWaitNode & WaitSeconds(4, 7));

        /// <summary>
        /// At home: walk to a mineral cell, run the three pick clips around a 10-second wait, carry
        /// back home and pause 2 seconds. When away it just goes home.
        /// </summary>
        public static DXNode<BData> IdleMoveNode = New(StringTable.Lookup(-474411233),
            CheckFinishOutOfHouse & AnimationWalk & WaitForGatherNode & StartAnimationPick & Wait() & PrepareAnimationPick & WaitSeconds(10) & ActionPreparePick & Wait() & AnimationWalkCarry & IdleWaitNode & WaitSeconds(2) |
            IdleWaitNode & WaitSeconds(2));

        /// <summary>
        /// The farm cycle follows IdleMoveNode's shape with the harvest clips and a crop cell.
        /// </summary>
        public static DXNode<BData> IdleFarmNode = New(StringTable.Lookup(-474411216),
            CheckFinishOutOfHouse & AnimationWalk & GatherFarmNode & PrepareAnimationHarvest & Wait() & Action2Harvest & WaitSeconds(10) & ActionHarvest & Wait() & AnimationWalkCarry & IdleWaitNode & WaitSeconds(2) |
            IdleWaitNode & WaitSeconds(2));

        /// <summary>
        /// The wood cycle waits 10000 between the cut clips, where the other cycles use
        /// WaitSeconds(10).
        /// </summary>
        public static DXNode<BData> IdleWoodNode = New(StringTable.Lookup(-474411222),
            CheckFinishOutOfHouse & AnimationWalk & GatherWoodNode & PrepareAnimationCut & Wait() & ActionCut & Wait(10000) & FinishAnimationCut & Wait() & AnimationWalkCarry & IdleWaitNode & WaitSeconds(2) |
            IdleWaitNode & WaitSeconds(2));

        /// <summary>
        /// The four work selectors share ColonistIdleSelectorNode first and differ only in the work
        /// cycle tried after it.
        /// </summary>
        public static DXNode<BData> PrimaryWorkSelectorNode = New(StringTable.Lookup(-474411840), FullSelector(ColonistIdleSelectorNode, IdleSearchNode));
        public static DXNode<BData> SecondaryWorkSelectorNode = New(StringTable.Lookup(-474411786), FullSelector(ColonistIdleSelectorNode, IdleMoveNode));
        public static DXNode<BData> TertiaryWorkSelectorNode = New(StringTable.Lookup(-474411802), FullSelector(ColonistIdleSelectorNode, IdleWoodNode));
        public static DXNode<BData> QuaternaryWorkSelectorNode = New(StringTable.Lookup(-474411877), FullSelector(ColonistIdleSelectorNode, IdleFarmNode));

        /// <summary>
        /// False when the entity has no CBird component.
        /// </summary>
        public static DXNode<BData> IsBirdFlyingNode = New(StringTable.Lookup(-474411896), (data) => { return (data.GetEntity().GetComponent<CBird>()?.IsFlying == true) ? IARes.Succeeded : IARes.Failed; });

        /// <summary>
        /// Fails without a CBird; the ?. calls make the missing component harmless.
        /// </summary>
        public static DXNode<BData> BirdFlightNode = New(StringTable.Lookup(-474411841), (data) =>
        {
            var cBird = data.GetEntity().GetComponent<CBird>();

            cBird?.TakeOff();

            return (cBird != null) ? IARes.Succeeded : IARes.Failed;
        });

        public static DXNode<BData> LandBirdNode = New(StringTable.Lookup(-474411951), (data) =>
        {
            var cBird = data.GetEntity().GetComponent<CBird>();

            cBird?.Land();

            return (cBird != null) ? IARes.Succeeded : IARes.Failed;
        });

        /// <summary>
        /// The next path point comes from the bird component; a null point fails and ends the
        /// flight loop.
        /// </summary>
        public static DXNode<BData> BirdTargetPositionNode = New(StringTable.Lookup(-474411960), (data) => { var cBird = data.GetEntity().GetComponent<CBird>(); data.TargetPosition = cBird?.NextPathPoint(); return (data.TargetPosition != null) ? IARes.Succeeded : IARes.Failed; });

        /// <summary>
        /// Clears targets and takes off. It then plays the take-off and fly clips alongside the
        /// path loop, which runs until the path is exhausted. Afterwards it moves to a free cell
        /// near the last point, lands, idles and tells the bird component it has landed.
        /// </summary>
        public static DXNode<BData> BirdSequenceNode = New(StringTable.Lookup(-474411930), PlaceReUseTarget & BirdFlightNode &
            ParallelSequence(AnimationPrepareFly & Wait() & AnimationFly, UntilFail(FullSequence(BirdTargetPositionNode, MoveToTarget))) &
            GetNearestCellToDestiny & MoveToTarget & AnimationLand & Wait() & AnimationIdle & LandBirdNode);

        /// <summary>
        /// Picks a free cell 0.3 to 1 + 1 away on each axis and walks there.
        /// </summary>
        public static DXNode<BData> RandomWanderNode = New(StringTable.Lookup(-474412006), FloatCell(0.3f, 1f) & WalkToTarget);

        /// <summary>
        /// Out of 303, the first three choices get 100 each (about 33% apiece) and the flight 3
        /// (about 1%).
        /// </summary>
        public static DXNode<BData> RandomBirdSelectorNode = New(StringTable.Lookup(-474411974), RandomWithWeights(
            100, AnimationIdle & Wait(),
            100, AnimationSpecial & Wait(),
            100, RandomWanderNode & AnimationSpecial & Wait(),
            3, BirdSequenceNode));

        /// <summary>
        /// A bird that spots a target flies off; otherwise it idles at random.
        /// </summary>
        public static DXNode<BData> FollowOrSelectorNode = New(StringTable.Lookup(-474411564), FullSelector(CheckRandomWatchForCommand(1, false) & CheckReUseTargetEntity & BirdSequenceNode, RandomBirdSelectorNode));

        /// <summary>
        /// Succeeds in every case. The effects sound is scheduled 3000 later, and only when the
        /// entity's cell is both visible and revealed.
        /// </summary>
        public static DXNode<BData> EnsureAreaClearNode = New(StringTable.Lookup(-474411580), data =>
        {
            if (!FogOfWarSystem.Current.IsVisible(data.GetEntity().Cell))
                return IARes.Succeeded;

            if (!FogOfWarSystem.Current.IsRevealed(data.GetEntity().Cell))
                return IARes.Succeeded;

            DXHelper_Task.ExecuteOnlyAfterTime(() =>
            {
                SoundManager.Instance.PlayEntitySoundList(ZXSoundCategory.Effects, data.GetEntity(), SoundManager.GetSoundFiles(ZXSoundCategory.Effects, StringTable.Lookup(-474406827)), false);
            }, 3000);

            return IARes.Succeeded;
        });

        /// <summary>
        /// When a target is spotted it picks a patrol point within 2, schedules the sound and runs
        /// there. Otherwise it idles, plays a special animation or roams, a third each.
        /// </summary>
        public static DXNode<BData> BuildPatternNode = New(StringTable.Lookup(-474411525), FullSelector(
            CheckRandomWatchForCommand(1, false) & CheckReUseTargetEntity & FullSequence(WatchRangeNode(2), EnsureAreaClearNode, RunToTarget),
            RandomWithWeights(
                100, AnimationIdle & Wait(),
                100, AnimationSpecial & Wait(),
                100, MemSequence(GetRandomAvailableRoamingPosition, WalkToTarget))));

        /// <summary>
        /// A watch range of 0 makes WatchRangeNode use the entity's default WatchRange.
        /// </summary>
        public static DXNode<BData> ArrivalSequenceNode = New(StringTable.Lookup(-474411547), FullSequence(WatchRangeNode(0), RunToTarget));
        /// <summary>
        /// Runs to a patrol point when a target is spotted, otherwise walks to a random cell 3 to 5
        /// + 1 away.
        /// </summary>
        public static DXNode<BData> ArrivalSelectorNode = New(StringTable.Lookup(-474411618), FullSelector(CheckRandomWatchForCommand(1, false) & CheckReUseTargetEntity & ArrivalSequenceNode, FloatCell(3f, 5f) & WalkToTarget));
        public static DXNode<BData> SuccessNode = Success;
        /// <summary>
        /// Disabled entities stop here. Enabled ones attack what they see or turn 30–90 and wait 2
        /// to 5 seconds.
        /// </summary>
        public static DXNode<BData> DisabledOrWaitNode = New(StringTable.Lookup(-474411633), FullSelector(!CheckIsEnabled, FullSequence(WatchAndAttack, FloatAngle(30, 90) & RotateToTarget & WaitSeconds(2, 5))));
        /// <summary>
        /// These three always succeed, and the pair nodes chain them.
        /// </summary>
        public static DXNode<BData> AlwaysPassNode = New(StringTable.Lookup(-474411615), (data) => IARes.Succeeded);
        public static DXNode<BData> AlwaysPassRepeatNode = New(StringTable.Lookup(-474411602), (data) => IARes.Succeeded);
        public static DXNode<BData> AlwaysPassRestrictedNode = New(StringTable.Lookup(-474411689), (data) => IARes.Succeeded);
        public static DXNode<BData> PassPairNode = AlwaysPassNode & AlwaysPassRepeatNode;
        public static DXNode<BData> PassPairSelfNode = PassPairNode & PassPairNode;

        #endregion

        #region Monitor Parameters

        /// <summary>
        /// Succeeds on frames that IsIAFrameModule(s) accepts. The node name includes s, so each
        /// interval gets its own label.
        /// </summary>
        private static DXNode<BData> AnimationWait(int s)
        {
            return New(StringTable.Lookup(-474411664) + s.ToString() + StringTable.Lookup(-474403729), (data) => { return data.GetEntity().IsIAFrameModule(s) ? IARes.Succeeded : IARes.Failed; });
        }

        /// <summary>
        /// Runs first on every tick, runs it again on gated frames, then runs second. With 120
        /// frames, GetChaseTargetPosition is computed each tick and again every 120 frames.
        /// </summary>
        private static DXNode<BData> ThrottledSequence(int frames, DXNode<BData> first, DXNode<BData> second)
        {
            return New(StringTable.Lookup(-474411675) + frames.ToString() + StringTable.Lookup(-474411747) + first.Name + StringTable.Lookup(-474411747) + second.Name + StringTable.Lookup(-474403729),
                first & FullSequence(AlwaysSuccess(AnimationWait(frames) & first), second));
        }

        /// <summary>
        /// Like the roaming picker: up to 100 random tries, each axis offset by min to max + 1 with
        /// a random sign. A target is kept only if its cell exists, is available and lies in the
        /// playable area; otherwise TargetPosition is null.
        /// </summary>
        private static DXNode<BData> FloatCell(float min, float max)
        {
            return New(StringTable.Lookup(-474411735) + min.ToString() + StringTable.Lookup(-474411747) + max + StringTable.Lookup(-474403729), null, (data) =>
            {
                int tries = 100;
                for (int i = 0; i < tries; i++)
                {
                    var newX = DXRandom.Global.NextSign() * DXRandom.Global.NextFloat(min, max + 1f);
                    var newY = DXRandom.Global.NextSign() * DXRandom.Global.NextFloat(min, max + 1f);
                    var target = DXExtensions_Point.Add(data.GetEntity().Position, newX, newY);

                    if (DXWorldGrid.ExistCell(Point.Truncate(target)) &&
                        DXWorldGrid.IsCellAvailable(Point.Truncate(target)) &&
                        DXWorldGrid.IsCellOnPlayableArea(Point.Truncate(target)))
                    {
                        data.TargetPosition = target;
                        return;
                    }
                }

                data.TargetPosition = null;
            }, null);
        }

        /// <summary>
        /// Adds a random signed offset to the current angle, with max + 1 passed as the upper
        /// bound. For example, an offset of −50 turns 100 into 50. The result is not wrapped into
        /// any range.
        /// </summary>
        private static DXNode<BData> FloatAngle(int min, int max)
        {
            return New(StringTable.Lookup(-474412351) + min.ToString() + StringTable.Lookup(-474411747) + max + StringTable.Lookup(-474403729), null, (data) =>
            {
                var newAngle = DXRandom.Global.NextSign() * DXRandom.Global.Next(min, max + 1);
                data.TargetAngle = data.GetEntity().Angle + newAngle;
            }, null);
        }

        /// <summary>
        /// The sound key is the entity's runtime type name plus a suffix, started for 100000000 on
        /// the Run clip.
        /// </summary>
        private static DXNode<BData> PlayRunSound()
        {
            return New(StringTable.Lookup(-474412393), null, data =>
            {
                CActivitySound.StartOn(data.GetEntity(), ZXAnimationType.Run, data.GetEntity().GetType().Name + StringTable.Lookup(-474406765), 100000000);
            }, null);
        }

        /// <summary>
        /// LoadIfNeeded passes true after loading, and UnloadIfNeeded passes false after unloading.
        /// </summary>
        private static DXNode<BData> PrepareAction(bool value)
        {
            return New(StringTable.Lookup(-474412365) + value.ToString() + StringTable.Lookup(-474403729), (data) =>
            {
                data.ActionPrepared = value;
                return IARes.Succeeded;
            });
        }

        /// <summary>
        /// Always succeeds and only paces how often the watcher refreshes. The frame gate is 5 ×
        /// value × interval on unrevealed cells, 3 × value × interval on revealed but unseen cells,
        /// and value × interval when visible; e.g. 5 × 2 × 10 = 100. Value 0 or an
        /// ExtraAttackCommand refreshes on every call.
        /// </summary>
        private static DXNode<BData> CheckRandomWatchForCommand(int value, bool reuseTarget)
        {
            return New(StringTable.Lookup(-474412373) + value.ToString() + StringTable.Lookup(-474411747) + reuseTarget.ToString() + StringTable.Lookup(-474403729),
                (data) => {

                    int myTimeFrameCommand = 1;
                    if (!FogOfWarSystem.Current.IsRevealed(data.GetEntity().Cell))
                    {
                        myTimeFrameCommand = 5;
                    }
                    else if (!FogOfWarSystem.Current.IsVisible(data.GetEntity().Cell))
                    {
                        myTimeFrameCommand = 3;
                    }

                    if (value == 0 || data.GetEntity().GetDefaultParams().ExtraAttackCommand != null || data.GetEntity().IsIAFrameModule(myTimeFrameCommand * value * data.GetEntity().GetDefaultParams().EntityWatchInterval))
                    {
                        data.GetEntity().GetEntityWatcher().RefreshTarget(reuseTarget);
                    }

                    return IARes.Succeeded;
                });
        }

        /// <summary>
        /// Measures with DistanceExternalTo against the target entity, which must be set.
        /// </summary>
        private static DXNode<BData> CheckDistanceToTarget(float distance)
        {
            return New(StringTable.Lookup(-474412428), (data) =>
            {
                if (data.GetEntity().DistanceExternalTo(data.TargetEntity.Entity) <= distance)
                    return IARes.Succeeded;
                else
                    return IARes.Failed;
            });
        }

        /// <summary>
        /// Casts to Colonist without a check, so only colonists may use it.
        /// </summary>
        private static DXNode<BData> SetIsInBuildingMode(bool value)
        {
            return New(StringTable.Lookup(-474412530) + value.ToString() + StringTable.Lookup(-474403729),
                (data) => {
                    (data.GetEntity() as Colonist).EnterInBuildingMode = value;
                    return IARes.Succeeded;
                }
            );
        }

        /// <summary>
        /// Looks within range cells for the nearest entity matching the mask whose Building Enabled
        /// flag is set. A missing or infected result is replaced by the current command center, and
        /// only a null final target fails.
        /// </summary>
        private static DXNode<BData> GetClosestCommandCenterNotInfected(int range)
        {
            return New(StringTable.Lookup(-474412077) + range.ToString() + StringTable.Lookup(-474403729), (data) =>
            {
                ZXEntity Ent = DXWorldGrid.GetNearestEntityAtCell(data.GetEntity().Cell, range, 4096u, (s) => (s as Building).Enabled) as ZXEntity;

                if (Ent == null || (Ent as Building).Infected)
                {
                    Ent = SelectionController.GetInstance().CurrentCommandCenter;
                }

                data.TargetEntity = Ent;

                if (Ent == null)
                    return IARes.Failed;

                return IARes.Succeeded;
            });
        }

        /// <summary>
        /// Built with the DXNode constructor rather than New. A range of 0 means the entity's
        /// default WatchRange, and FindPatrolPoint's result becomes the target.
        /// </summary>
        public static DXNode<BData> WatchRangeNode(int range)
        {
            int watchRange = range;
            return new DXNode<BData>(StringTable.Lookup(-474412150) + watchRange, (data) =>
            {
                int currentRange = watchRange;
                if (currentRange == 0)
                    currentRange = data.GetEntity().GetDefaultParams().WatchRange;

                data.TargetPosition = data.GetEntity().FindPatrolPoint(currentRange);
                return data.TargetPosition.HasValue ? IARes.Succeeded : IARes.Failed;
            });
        }
        #endregion

        #region Methods

        public void ResetState()
        {
        }

        /// <summary>
        /// Calls ResetState before the base tick and returns the base result unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public override IARes Run()
        {
            ResetState();
            return base.Run();
        }

        #endregion
    }
}
