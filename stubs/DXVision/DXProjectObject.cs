// Stand-in for the DXVision engine: an object of a project clip (its id and name; each frame places an instance of it).
namespace DXVision
{
    public class DXProjectObject
    {
        public DXProjectObject(ulong id, string name)
        {
            ID = id;
            Name = name;
        }

        public ulong ID { get; set; }

        public string Name { get; set; }

        public override string ToString()
        {
            return Name;
        }
    }
}
