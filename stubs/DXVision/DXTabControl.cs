// Stand-in for the DXVision engine: a tab control. It holds pages; activating a page's button shows its panel (as
// the control's child) and hides the others.
using System;
using System.Collections.Generic;
using DXVision.GUI;

namespace DXVision
{
    public class DXTabControl<T, U> : DXGUIObject where T : DXButton where U : DXObject
    {
        internal List<DXTabPage<T, U>> Pages { get; } = new List<DXTabPage<T, U>>();
        internal DXTabPage<T, U> SelectedPage { get; private set; }

        public void AddPage(DXTabPage<T, U> page)
        {
            if (page == null) return;
            Pages.Add(page);
            if (page.Panel != null)
            {
                page.Panel.Visible = false;
                if (page.Panel.Parent == null) AddObject(page.Panel);
            }
            if (page.Button != null) page.Button.Activated += b => Select(page);
            if (SelectedPage == null) Select(page);
        }

        internal void Select(DXTabPage<T, U> page)
        {
            if (page == null || SelectedPage == page) return;
            SelectedPage = page;
            foreach (var p in Pages)
            {
                if (p.Panel != null) p.Panel.Visible = p == page;
                if (p.Button != null) p.Button.Pressed = false;
            }
        }
    }
}
