/*
 * Base class for the zombie units in these files. The constructor sets the zombie team and enemy
 * relation, and pool disposal sets them again. It removes CCommandable from the default components
 * and gives every zombie one fixed pathfinding mask and a portrait icon. OnAttacked passes the
 * attacker as a target to nearby idle entities. UseFastSerializing allows the cheaper save path
 * only for zombies in an undisturbed state. OnUpdate, on throttled frames, toggles Enabled, plays
 * idle sounds and damages zombies that cannot reach the command center. Most subclasses change
 * only FactorDelayPathFindingPerformace.
 */
using DXPlatform;
using DXVision;
using System;
using System.Collections.Generic;
using System.Linq;
using ZX.Components;
using ZX.GameSystems;

namespace ZX.Entities
{
    abstract class Zombie : Unit
    {
        #region Methods
        #region Constructors
        public Zombie()
        {
            this.Team = ZXTeamType.Zombie;
            this.Relation = ZXRelationshipType.Enemy;
        }
        #endregion
        #region Protected Methods
        public override List<Type> DefaultComponents
        {
            get
            {
                List<Type> defaultComponents = base.DefaultComponents;
                // Removing CCommandable from the inherited list means zombies are built without
                // that component.
                defaultComponents.Remove(typeof(CCommandable));
                return defaultComponents;
            }
        }
        public override void OnAttacked(ZXEntity entity)
        {
            // Only a zombie with no current target alerts its neighbours. Each entity within
            // radius 1 of this cell for the given grid mask that also has no target takes the
            // attacker as its target, so existing targets are never overwritten.
            if (this.GetEntityWatcher().GetTarget() == null)
            {
                foreach (DXEntity item in DXWorldGrid.GetEntitiesInCircle(this.Cell, 1, 2097152u, null))
                {
                    if (((ZXEntity)item).GetEntityWatcher().GetTarget() == null)
                    {
                        ((ZXEntity)item).GetEntityWatcher().SetTarget(entity);
                    }
                }
            }
        }
        public override int FactorDelayPathFindingPerformace
        {
            get { return 10; }
        }
        #endregion
        #region Build Pathfinding Mask
        public override ZXBlockMask PathfindingMask
        {
            get { return (ZXBlockMask)4294936319u; }
        }
        #endregion
        #region Icon
        public override DXProjectImage GetIconImage()
        {
            return GetDefaultParams().PortraitImage;
        }
        #endregion
        #region Serializing
        public override bool UseFastSerializing
        {
            get
            {
                // Each check below forces the full serializer. True is returned only for a zombie
                // that is not roaming away from the command center, is undamaged, has no behaviour
                // target or cell activity, plays a Normal, Special, Walk or None animation, is not
                // attacking the command center, and has no ZXComponent that refuses fast
                // serializing.
                if (this.CellsAwayCommandCenterWhenRoaming > 0)
                    return false;

                // A null life component makes this comparison null != 0, which is true, so it also
                // forces full serializing.
                if (GetLife()?.Damage != 0)
                    return false;

                var behaviour = GetBehaviour().Behaviour.Data;
                if (behaviour.TargetEntity != null)
                    return false;

                if (behaviour.CellActivity != null)
                    return false;

                var a = GetSprite().CurrentAnimation.Action;
                if (a != ZXAnimationType.Normal
                    && a != ZXAnimationType.Special
                    && a != ZXAnimationType.Walk
                    && a != ZXAnimationType.None)
                    return false;

                if (this.AttackCommandCenter)
                    return false;
                
                // Components that are not ZXComponent yield null here, and null is not equal to
                // false, so they never block fast serializing.
                if (this.Components.Any(x => (x as ZXComponent)?.AllowFastSerializing == false))
                    return false;

                return true;
            }
        }
        #endregion
        /// <summary>
        /// Game time of the last idle sound, used to space sounds at least 3000 apart; a sound at
        /// 12000 blocks the next one until 15000.
        /// </summary>
        int time = 0;
        protected override void OnUpdate()
        {
            base.OnUpdate();

            try
            {
                if (IsIAFrameModule(60))
                {
                    // The zombie stays enabled when the level does not hold infected back until
                    // watched, when fog of war is revealed within one cell, or when it is dead.
                    this.Enabled = !ZXLevelExtension.GetCurrent().InfectedDisabledUntilWatched
                        || FogOfWarSystem.Current.HasRevealedNearby(Cell, 1)
                        || !GetLife().IsAlive;
                    
                    if (!Enabled)
                        return;

                    if (DXWorldGrid.ExistCell(CellX, CellY) && DXWorldGrid.VisibleCells[CellX, CellY])
                    {
                        // These returns leave OnUpdate entirely, so on such frames the
                        // command-center path check below is skipped as well.
                        if (DXGame.Current.GameTimeInt < time + 3000)
                            return;

                        if (!FogOfWarSystem.Current.IsVisible(Cell))
                            return;

                        var anim = GetSprite().CurrentAnimation.Action;
                        if (anim == ZXAnimationType.Special)
                        {
                            SoundManager.Instance.PlayEntitySoundList(ZXSoundCategory.Effects, this, GetDefaultParams().SoundsOnSelected, true);
                            time = DXGame.Current.GameTimeInt;
                        }
                        else if (anim == ZXAnimationType.Run)
                        {
                            // While running, a sound plays only on frames where both the 60 and
                            // the 300 frame checks pass.
                            if (IsIAFrameModule(300))
                            {
                                SoundManager.Instance.PlayEntitySoundList(ZXSoundCategory.Effects, this, GetDefaultParams().SoundsOnSelected, true);
                                time = DXGame.Current.GameTimeInt;
                            }
                        }
                    }

                    // The path test runs only when a command center exists, fewer than 100 zombies
                    // are in the game, and the 7200 frame check passes; a zombie with no path to
                    // the command center takes 10,000 shot damage.
                    if (ZXLevelState.GetCurrent().CurrentCommandCenter != null
                        && DXGame.Current.CountEntitiesOfType<Zombie>() < 100
                            && IsIAFrameModule(7200))
                    {
                        var path = DXWorldGrid.FindPath(1, Cell, ZXLevelState.GetCurrent().CurrentCommandCenterCell.Value, 1u, false, null);
                        if (path == null)
                        {
                            GetLife().TryApplyDamage(10_000, false, ZXDamageType.Shot);
                        }
                    }
                }
            }
            catch
            {
            }
        }

        protected override void OnDisposedFromPool()
        {
            base.OnDisposedFromPool();

            // Pooled instances are reused, so team and relation are reset to the constructor
            // values.
            this.Team = ZXTeamType.Zombie;
            this.Relation = ZXRelationshipType.Enemy;
        }
        #endregion
    }
}
