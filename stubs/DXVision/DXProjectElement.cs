// Stand-in for the DXVision engine: the common part of a project asset (its id and name).
using System.Globalization;

namespace DXVision
{
    public class DXProjectElement
    {
        public DXProjectElement(ulong id)
        {
            ID = id;
            Name = id.ToString(CultureInfo.InvariantCulture);
        }

        public ulong ID { get; set; }

        public string Name { get; set; }

        public override string ToString()
        {
            return Name;
        }
    }
}
