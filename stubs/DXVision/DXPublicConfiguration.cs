// Stand-in for the DXVision engine: base of a component's editor-visible settings, bound to one entity.
namespace DXVision
{
    public class DXPublicConfiguration
    {
        public DXEntity Entity { get; set; }
        public virtual string ComponentName { get { return GetType().Name; } }
        public string ComponentDescription { get; set; }
        public virtual bool IsPropertyVisible(string propertyName) { return true; }
    }
}
