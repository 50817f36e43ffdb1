/*
 * Abstract base for minimap markers. Each marker has a cell, a title and a text, and subclasses
 * decide when it is finished and which image it shows. Think and Setup are overridable hooks for
 * updating the marker and adjusting the object that displays it, and both do nothing here. Blink
 * is true unless a subclass overrides it.
 */
using DXVision;
using System.Drawing;
using System.Xml.Serialization;
using ZX.Components;
using ZX.Entities;
using ZX.GameSystems;

namespace ZX
{
    internal abstract class ZXMiniMapIndicator : IZXHelp
    {
        public static ZXHelpPlace HelpPlace;
        protected ZXMiniMapIndicator()
        {
        }

        private Point cell;
        private string text;
        private string title;

        public abstract bool IsFinished { get; }
        public abstract DXProjectImage ProjectImage { get; }

        public Point Cell
        {
            get { return this.cell; }
            set { this.cell = value; }
        }

        public string Text
        {
            get { return this.text; }
            set { this.text = value; }
        }

        public string Title
        {
            get { return this.title; }
            set { this.title = value; }
        }

        public virtual bool Blink
        {
            get { return true; }
        }

        /// <summary>
        /// Help is built from Title and Text and placed at the shared static HelpPlace, which is
        /// null until assigned.
        /// </summary>
        ZXHelp IZXHelp.GetHelp()
        {
            return new ZXHelp(Title, Text, null, null, null, HelpPlace);
        }

        public virtual void Think()
        {
        }

        public virtual void Setup(DXObject HighlightedObject)
        {
        }
    }
}
