// Stand-in for the DXVision engine: a saved list of entities of one type.
using System.Collections.Generic;

namespace DXVision
{
    public class DXEntityRefList<T> where T : DXEntity
    {
        public List<T> Entities { get; set; } = new List<T>();
    }
}
