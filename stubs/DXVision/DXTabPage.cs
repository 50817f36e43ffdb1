// Stand-in for the DXVision engine: a tab page, the button that selects it and the panel it shows.
using DXVision.GUI;

namespace DXVision
{
    public class DXTabPage<T, U> where T : DXButton where U : DXObject
    {
        internal T Button { get; }
        internal U Panel { get; }

        public DXTabPage(T button, U panel)
        {
            Button = button;
            Panel = panel;
        }
    }
}
