// Stand-in for the DXVision engine: a component that runs an animation on the entity's scene object and acts when it ends.
namespace DXVision
{
    public class DXComponentAnimation : DXComponent
    {
        public enum ActionOnFinishType
        {
            Nothing,
            Remove,
            RemoveFromScene,
            Dispose,
        }

        readonly DXAnimation animation;
        readonly ActionOnFinishType actionOnFinish;

        public DXComponentAnimation(DXAnimation animation, ActionOnFinishType actionOnFinish)
        {
            this.animation = animation;
            this.actionOnFinish = actionOnFinish;
        }

        protected override void OnSceneAdded()
        {
            Start();
        }
        protected override void OnEntityAttached()
        {
            if (Entity.InScene)
                Start();
        }

        void Start()
        {
            var so = Entity?.SceneObject;
            if (animation == null || so == null)
                return;
            var entity = Entity;
            animation.OnFinished += a => Finish(entity);
            so.Animation = animation;
        }

        void Finish(DXEntity entity)
        {
            switch (actionOnFinish)
            {
                case ActionOnFinishType.Remove:
                    entity.RemoveComponent(this);
                    break;
                case ActionOnFinishType.RemoveFromScene:
                    entity.RemoveComponent(this);
                    entity.InvokeRemoveFromScene();
                    break;
                case ActionOnFinishType.Dispose:
                    entity.RemoveComponent(this);
                    entity.Dispose();
                    break;
            }
        }
    }
}
