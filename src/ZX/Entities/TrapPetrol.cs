using DXVision;
using ZX.Components;

namespace ZX.Entities
{
    /// <summary>
    /// Petrol trap with physics category mask 268435456 and no collision mask. Ignite forwards to
    /// the inflamable component and does nothing when there is none. The other overrides only call
    /// their base versions.
    /// </summary>
    sealed class TrapPetrol : Trap
    {
        public TrapPetrol()
        {
        }

        public override uint BodyCategoryMask
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
            get { return 268435456u; }
        }

        public override uint BodyCollisionMask
        {
            get { return 0u; }
        }

        protected override DXObject OnCreateSceneObject(DXObjectState state = null)
        {
            return base.OnCreateSceneObject(state);
        }

        protected override void OnDisposedFromPool()
        {
            base.OnDisposedFromPool();
        }

        protected override void OnInitInstance()
        {
            base.OnInitInstance();
        }

        public override void Ignite()
        {
            GetInflamable()?.Ignite();
        }
    }
}
