/*
 * Describes a pooled map event: a grid cell, message and minimap text, type, image, an optional
 * tag, and a start time with a duration after which it counts as finished. OnPoolFree blanks every
 * field except ID, and OnPoolNew gives the event a fresh ID from DXGuid.New cast to int.
 */
using System.Drawing;
using DXVision;

namespace ZX.Systems
{
    internal sealed class ZXMapEvent : IDXPoolable
    {
        #region Properties

        /// <summary>
        /// A new ID is drawn at construction as well as on each OnPoolNew.
        /// </summary>
        private int id = (int)DXGuid.New();
        public int ID
        {
            get { return id; }
            set { id = value; }
        }

        internal Point cell;
        public Point Cell
        {
            get { return cell; }
            set { cell = value; }
        }

        private string message;
        public string Message
        {
            get { return message; }
            set { message = value; }
        }

        private string miniMapText;
        public string MiniMapText
        {
            get { return miniMapText; }
            set { miniMapText = value; }
        }

        private ZXMapEventType eventType;
        public ZXMapEventType EventType
        {
            get { return eventType; }
            set { eventType = value; }
        }

        private int timeStart;
        public int TimeStart
        {
            get { return timeStart; }
            set { timeStart = value; }
        }

        private int duration;
        public int Duration
        {
            get { return duration; }
            set { duration = value; }
        }

        private DXProjectImage image;
        public DXProjectImage Image
        {
            get { return image; }
            set { image = value; }
        }


        private bool showInMinimap = true;
        public bool ShowInMinimap
        {
            get { return showInMinimap; }
            set { showInMinimap = value; }
        }

        /// <summary>
        /// The event is finished once game time passes TimeStart plus Duration: starting at 100
        /// with duration 50, it is still running at 150 and finished at 151.
        /// </summary>
        public bool Finished => TimeStart + Duration < DXGame.Current.GameTimeInt;

        #region Tag

        private object tag;
        public object Tag
        {
            get { return tag; }
            set { tag = value; }
        }

        #endregion
        #endregion

        /// <summary>
        /// ShowInMinimap is reset to its default of true, so a reused event starts visible on the
        /// minimap.
        /// </summary>
        public void OnPoolFree()
        {
            // ID is left as it is here; only OnPoolNew replaces it.
            Cell = new Point();
            Message = null;
            MiniMapText = null;
            EventType = ZXMapEventType.None;
            TimeStart = 0;
            Duration = 0;
            Tag = null;
            Image = null;
            ShowInMinimap = true;
        }

        public void OnPoolNew()
        {
            ID = (int)DXGuid.New();
        }
    }
}
