/*
 * Holds one node of a TechTree: its parent link, its sibling Order, the grid Position that
 * TechTree.Layout writes, and references to its help, image, tag and scene objects.
 */
using DXVision;
using System.Drawing;

namespace ZX.GUI
{
    internal sealed class TreeItem
    {
        /// <summary>
        /// A public field rather than a property, so TechTree can change Position.Y in place;
        /// through a property returning the Point struct, that assignment would not compile.
        /// </summary>
        public Point Position = Point.Empty;
        TreeItem _Parent;
        ZXHelp _OHelp;
        DXProjectImage _PImage;
        int _Order;
        string _ID;
        object _Tag;
        DXObject _ScnObject;
        DXObject _LineObject;


        public TreeItem(string ID)
        {
            this.ID = ID;
        }

        public TreeItem Parent { get => _Parent; set => _Parent = value; }
        public ZXHelp Help { get => _OHelp; set => _OHelp = value; }
        public DXProjectImage PImage { get => _PImage; set => _PImage = value; }
        public int Order { get => _Order; set => _Order = value; }
        public string ID { get => _ID; set => _ID = value; }
        public object Tag { get => _Tag; set => _Tag = value; }
        public DXObject ScnObject { get => _ScnObject; set => _ScnObject = value; }
        public DXObject LineObject { get => _LineObject; set => _LineObject = value; }

        public override string ToString()
        {
            return "TreeItem " + ID + Position.ToString();
        }
    }
}
