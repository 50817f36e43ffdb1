/*
 * A sealed barrier whose init and scene-added hooks only pass through to the Barrier base.
 */
namespace ZX.Entities
{
    internal sealed class WoodBarrier : Barrier
    {
        #region Init

        public WoodBarrier()
        { }

        protected override void OnInitInstance()
        {
            base.OnInitInstance();
        }

        protected override void OnSceneAdded()
        {
            base.OnSceneAdded();
        }
        #endregion


    }
}
