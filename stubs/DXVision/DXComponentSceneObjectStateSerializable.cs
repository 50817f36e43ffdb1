// Stand-in for the DXVision engine: a component that keeps the scene object's state (angle, colours...) so it can be saved.
namespace DXVision
{
    public class DXComponentSceneObjectStateSerializable : DXComponent
    {
        DXObjectState objectState;

        public DXObjectState ObjectState
        {
            get
            {
                if (Entity?.SceneObject != null)
                    return Entity.SceneObject.State;
                return objectState ?? (objectState = new DXObjectState());
            }
            set { objectState = value; }
        }
    }
}
