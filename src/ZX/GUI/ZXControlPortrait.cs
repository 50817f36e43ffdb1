/*
 * Shows one portrait tile for a group of selected entities, with a count label and three buttons.
 * Delete raises RemoveAllRequested, the image raises SoloRequested, and remove-one raises
 * RemoveOneRequested and repeats it, faster and faster, while held. The owner sets Count, Image,
 * EntityType and the Show flags, then calls Refresh to push them into the clip's named children.
 */
using System;
using DXVision;
using System.Drawing;

namespace ZX.GUI
{
    /// <summary>
    /// UI component.
    /// </summary>
    internal sealed class ZXControlPortrait : IDXPoolable
    {
        /// <summary>
        /// The repeat path calls this without checking for null, so it must stay set while the
        /// button can be held.
        /// </summary>
        public Action<ZXControlPortrait> RemoveOneRequested;
        public Action<ZXControlPortrait> RemoveAllRequested;
        public Action<ZXControlPortrait> SoloRequested;

        private int m_Count;
        private DXImage m_Image;
        private DXObject_ProjectClip m_ScnObject;
        private Type m_Type;

        private bool m_ShowCount;
        private bool m_ShowButtonDelete;
        private bool m_ShowButtonDown;
        /// <summary>
        /// The virtual time at which remove-one was pressed; 0 means not held and stops the repeat.
        /// </summary>
        private int m_CounterPressed;
        /// <summary>
        /// The number of repeats fired since the press. It lengthens the wait before each repeat
        /// and sets how many removals each repeat does.
        /// </summary>
        private int m_DelayModifier;

        public ZXControlPortrait(SizeF size)
        {
            m_ShowCount = true;
            m_ShowButtonDelete = true;
            m_ShowButtonDown = true;

            m_ScnObject = ClipCatalog.ClipGroup10.GetClip22().GetDXObject(size, 0);
            m_ScnObject.Tag = this;

            // Each button brightens on hover through contrast and raises its own callback on a
            // left press.
            DXObject deleteButton = m_ScnObject[StringTable.Lookup(-474367386)];
            deleteButton.MouseClickInteractionEnabled = true;
            deleteButton.PixelVisibilityMode = DXObject.TPixelVisibilityMode.Touch;
            deleteButton.MouseLeftDown += new Action<DXObject>(OnDeleteMouseDown);
            deleteButton.MouseEnter += new Action<DXObject>(OnButtonMouseEnter);
            deleteButton.MouseLeave += new Action<DXObject>(OnButtonMouseLeave);

            // The child fetched with this key is also the one that receives Image in Refresh, so
            // clicking the picture is the solo action.
            DXObject soloButton = m_ScnObject[StringTable.Lookup(-474367312)];
            soloButton.MouseClickInteractionEnabled = true;
            soloButton.PixelVisibilityMode = DXObject.TPixelVisibilityMode.Touch;
            soloButton.MouseLeftDown += new Action<DXObject>(OnSoloMouseDown);
            soloButton.MouseEnter += new Action<DXObject>(OnButtonMouseEnter);
            soloButton.MouseLeave += new Action<DXObject>(OnButtonMouseLeave);

            DXObject removeOneButton = m_ScnObject[StringTable.Lookup(-474367462)];
            removeOneButton.MouseClickInteractionEnabled = true;
            removeOneButton.PixelVisibilityMode = DXObject.TPixelVisibilityMode.Touch;
            removeOneButton.MouseEnter += new Action<DXObject>(OnButtonMouseEnter);
            removeOneButton.MouseLeave += new Action<DXObject>(OnButtonMouseLeave);

            removeOneButton.MouseLeftDown += (a) =>
            {
                // Moves the button down by two virtual units while pressed; the release handler
                // moves it back.
                removeOneButton.Y += DXScene.ScreenVirtualUnit * 2f;
                //start auto repeat
                m_DelayModifier = 0;
                // The first removal happens now; repeats count from this press time.
                m_CounterPressed = DXScene.Current.VirtualTimeInt;

                if (RemoveOneRequested != null)
                    RemoveOneRequested.Invoke(this);
            };

            removeOneButton.MouseLeftUp += (a) =>
             {
                 // Clearing the press time stops the Rendered check from firing more repeats.
                 m_CounterPressed = 0;//stop auto repeat
                 m_DelayModifier = 0;
                 removeOneButton.Y -= DXScene.ScreenVirtualUnit * 2f;
             };
            //while the button is held down keep removing units
            removeOneButton.Rendered += (a) =>
             {
                 // The wait is measured from the press, not from the last repeat: repeats fire at
                 // 300, 400, 500 and so on time units after the press, one per render that passes
                 // each new threshold.
                 if (m_CounterPressed > 0 && DXScene.Current.VirtualTimeInt - m_CounterPressed > 300 + m_DelayModifier * 100)
                 {
                     // Increments before queuing, so RepeatRemoveOne sees the new value; it runs
                     // at the next frame start.
                     m_DelayModifier++;
                     if (RemoveOneRequested != null)
                         DXGame.Current.InvokeOnStartFrame(RepeatRemoveOne);
                 }
             };
        }

        public int Count
        {
            get { return m_Count; }
            set
            {
                m_Count = value;
            }
        }

        public DXImage Image
        {
            get { return m_Image; }
            set { m_Image = value; }
        }
        public Type EntityType
        {
            get { return m_Type; }
            set { m_Type = value; }
        }

        public bool ShowCount
        {
            get { return m_ShowCount; }
            set { m_ShowCount = value; }
        }

        public bool ShowButtonDelete
        {
            get { return m_ShowButtonDelete; }
            set { m_ShowButtonDelete = value; }
        }
        public bool ShowButtonDown
        {
            get { return m_ShowButtonDown; }
            set { m_ShowButtonDown = value; }
        }

        public DXObject ScnObject
        {
            get { return m_ScnObject; }
        }

        private void OnButtonMouseLeave(DXObject a)
        {
            a.Contrast = 1;
        }

        private void OnButtonMouseEnter(DXObject a)
        {
            a.Contrast = 1.5f;
        }

        public void OnPoolFree()
        {
        }

        public void OnPoolNew()
        {
        }

        public void Refresh()
        {
            // The count text is written from Count even when the label is hidden by ShowCount.
            m_ScnObject.ChangeObjectText(StringTable.Lookup(-474367319), Count.ToString());
            // A null Image leaves the image already shown, such as one set straight on the child
            // by the selection manager.
            if (Image != null)
                m_ScnObject.ChangeObjectImage(StringTable.Lookup(-474367312), Image);
            m_ScnObject[StringTable.Lookup(-474367462)].Visible = ShowButtonDown;
            m_ScnObject[StringTable.Lookup(-474367386)].Visible = ShowButtonDelete;
            m_ScnObject[StringTable.Lookup(-474367319)].Visible = ShowCount;
        }

        private void OnDeleteMouseDown(DXObject a)
        {
            if (RemoveAllRequested != null)
                RemoveAllRequested(this);
        }

        private void OnSoloMouseDown(DXObject a)
        {
            if (SoloRequested != null)
                SoloRequested(this);
        }

        private void RepeatRemoveOne()
        {
            // Removals per repeat are m_DelayModifier / 5 + 1: one for repeats 1 to 4, two for 5
            // to 9, three for 10 to 14.
            for (int i = 0; i <= m_DelayModifier / 5; i++)
                RemoveOneRequested(this);
        }
    }
}
