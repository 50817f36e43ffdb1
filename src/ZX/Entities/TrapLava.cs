/*
 * Lava trap that does not collide with zombies, has no physics category or collision mask, and
 * cannot be selected. A zombie that triggers it takes 40 fire damage. The zombie is ignited only
 * if it survives, has an inflamable component, and its FireDamageFactor is above zero. It always
 * returns true.
 */
using DXVision;
using ZX.Components;

namespace ZX.Entities
{
    sealed class TrapLava : TrapDelayable
    {
        public TrapLava()
        {
        }

        protected override bool OnUnitTriggered(Unit a)
        {
            if (a is Zombie)
            {
                (a as Zombie).GetLife().TryApplyDamage(40, true, ZXDamageType.Fire);
                if (a.GetInflamable() != null)
                {
                    if (a.GetLife()?.IsAlive == true && a.GetDefaultParams().FireDamageFactor > 0)
                        a.GetInflamable().Ignite();
                }
            }

            return true;
        }

        protected override void OnSceneAdded()
        {
            base.OnSceneAdded();

            // Selection is removed when the trap enters the scene, so both the component and the
            // selectable reference are cleared.
            RemoveComponent<CSelectable>();
            SetSelectable(null);
        }

        protected override bool OnCollisionWith(DXEntity a)
        {
            if (a is Zombie)
                return false;

            return true;
        }

        public override bool BodyCollisionCallbackActive
        {
            get
            {
                return true;
            }
        }

        public override uint PathfindingBlockMask
        {
            get
            {
                return 16384u;
            }
        }

        public override uint BodyCategoryMask
        {
            get
            {
                return 0u;
            }
        }

        public override uint BodyCollisionMask
        {
            get
            {
                return 0u;
            }
        }
    }
}
