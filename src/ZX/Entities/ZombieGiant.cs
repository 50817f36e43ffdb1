/*
 * Heavy zombie with footstep and death effects. While alive and visible in fog of war, OnUpdate
 * plays a footstep sound and highlights its cell. When CheckFastObjectVisibility passes, it also
 * spawns debris. These effects run on frames where IsIAFrameModule(70) passes while walking, or
 * IsIAFrameModule(22) while walking fast or running. On MsgEntityDead it groans, and
 * ExecuteAttackRangeDeath follows 700 ms later with a blast. It also asks for high-priority
 * pathfinding and a delay factor of 4.
 */
using DXPlatform;
using DXVision;
using ZX.Components;

namespace ZX.Entities
{
    sealed class ZombieGiant : Zombie
    {
        #region Methods
        #region Constructors
        public ZombieGiant()
        {
        }
        #endregion
        #region Protected Methods
        public override int FactorDelayPathFindingPerformace
        {
            get { return 4; }
        }
        protected override void OnUpdateSceneObject()
        {
            base.OnUpdateSceneObject();
        }
        protected override DXObject OnCreateSceneObject(DXObjectState state = null)
        {
            // Any state passed in is ignored; the base scene object is always created from a null
            // state.
            return base.OnCreateSceneObject(null);
        }

        protected override void OnUpdate()
        {
            base.OnUpdate();

            if (GetLife().IsAlive && FogOfWarSystem.Current.IsVisible(Cell))
            {
                var anim = GetSprite().CurrentAnimationType;
                if (anim == ZXAnimationType.Walk)
                {
                    if (IsIAFrameModule(70))
                    {
                        SoundManager.Instance.PlayEntitySoundList(
                            ZXSoundCategory.Effects, 
                            this, 
                            SoundManager.GetSoundFiles(ZXSoundCategory.Effects, "zombie_foot_step"), 
                            false);
                        EntityEffects.HighlightCell(Cell, 0.5f);
                        if (CheckFastObjectVisibility())
                        {
                            EntityEffects.SpawnDebrisParticles(Position, 0.5f, 3, 1.5f, 2000);
                        }
                    }
                }
                else if (anim == ZXAnimationType.WalkFast || anim == ZXAnimationType.Run)
                {
                    if (IsIAFrameModule(22))
                    {
                        SoundManager.Instance.PlayEntitySoundList(
                            ZXSoundCategory.Effects,
                            this,
                            SoundManager.GetSoundFiles(ZXSoundCategory.Effects, "zombie_foot_step"),
                            false);
                        EntityEffects.HighlightCell(Cell, 0.5f);
                        if (CheckFastObjectVisibility())
                        {
                            EntityEffects.SpawnDebrisParticles(Position, 0.5f, 3, 1.5f, 2000);
                        }
                    }
                }
            }
        }

        protected override void OnMessage(DXMessage msg)
        {
            base.OnMessage(msg);

            if (msg is MsgEntityDead)
            {
                SoundManager.Instance.PlayEntitySoundList(
                    ZXSoundCategory.Effects,
                    this,
                    SoundManager.GetSoundFiles(ZXSoundCategory.Effects, "zombie_groan"),
                    false);
                // The delay places the blast after the groan; the callback reads this entity's
                // Cell and Position at the later time, not at death.
                DXHelper_Task.ExecuteWithDelay(700, ExecuteAttackRangeDeath);
            }
        }
        #endregion

        public override bool HighPriorityPathfinding
        {
            get { return true; }
        }

        private void ExecuteAttackRangeDeath()
        {
            SoundManager.Instance.PlayEntitySoundList(
                  ZXSoundCategory.Effects,
                  this,
                  SoundManager.GetSoundFiles(ZXSoundCategory.Effects, "blast"),
                  false);
            // The death effect passes 3 and then 1.5 and 30 to the effect calls, where footsteps
            // pass 0.5 and then 0.5 and 3.
            EntityEffects.HighlightCell(this.Cell, 3f);
            EntityEffects.SpawnDebrisParticles(this.Position, 1.5f, 30, 1.5f, 2000);
        }
        #endregion
    }
}
