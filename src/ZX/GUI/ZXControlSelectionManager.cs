/*
 * Shows the current selection as a single row of up to eight portraits, one per exact runtime
 * type, each with a count of the selected entities of that type. RefreshPortraits rebuilds the row
 * from CSelectable.SelectedObjects, taking portraits in order from a fixed pool of eight and
 * placing them left to right. The portrait callbacks deselect entities, empty the affected cells
 * and compact the row so the occupied cells stay on the left. The callbacks change the selection,
 * but they do not call RefreshPortraits.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using DXVision;
using DXVision.GUI;
using ZX.Entities;
using ZX.Components;
using ZX.Commands;

namespace ZX.GUI
{
    /// <summary>
    /// Displays the portraits of the selected entities grouped by type.
    /// </summary>
    internal sealed class ZXControlSelectionManager
    {
        /// <summary>
        /// One row by eight columns, as configured in the constructor.
        /// </summary>
        private DXGridLayout m_Panel;
        private SizeF m_CellSize;
        private ZXControlPortrait[,] m_Portraits = new ZXControlPortrait[14, 2];
        /// <summary>
        /// This pool caps the panel at 8 distinct types; further types are not shown.
        /// </summary>
        private ZXControlPortrait[] m_PortraitsUsedByTypeTmp = new ZXControlPortrait[8];
        /// <summary>
        /// The portraits in use during the current pass, in column order; its index matches the
        /// column each portrait was put in.
        /// </summary>
        private List<ZXControlPortrait> m_PortraitsTmp = new List<ZXControlPortrait>();
        public ZXControlSelectionManager(SizeF size)
        {
            m_Panel = new DXGridLayout(1, 8);
            m_Panel.Size = size;
            //update size

            float cellHeight = size.Height * 0.6f;
            // Cells are 60% of the panel height and three quarters as wide as they are tall: a
            // panel 100 high gives 60 by 45.
            float cellWidth = cellHeight * 3f / 4f;
            float spacing = DXScene.ScreenVirtualUnit * 2;

            m_Panel.GridMargin = new RectangleF(spacing * 2, spacing * 2, spacing * 2, spacing * 2);
            m_Panel.DefaultCellSpacing = new SizeF(spacing, spacing);

            m_Panel.WidthAutoSize = DXGridLayout.TSize.Fill;
            m_Panel.HeightAutoSize = DXGridLayout.TSize.Fill;

            m_CellSize = new SizeF(cellWidth, cellHeight);
            m_Panel.GetRow(0).Height = cellHeight;

            m_Panel.DefaultAlign = DXGridLayout.TAlignment.HorizontalCenter | DXGridLayout.TAlignment.VerticalCenter;


            for (int i = 0; i < 8; i++)
                m_Panel.GetCol(i).Width = cellWidth;

            // The eight portraits are created once and reused by every refresh, so their state
            // carries over between selections.
            for (int i = 0; i < 8; i++)
                m_PortraitsUsedByTypeTmp[i] = new ZXControlPortrait(m_CellSize);
        }

        public DXGridLayout ScnObject
        {
            get { return m_Panel; }
        }

        /// <summary>
        /// Gets the number of slots used.
        /// </summary>
        public int NSlotsUsed
        {
            get
            {
                // Counts occupied cells across the whole grid.
                int count = 0;
                for (int y = 0; y < m_Panel.NRows; y++)
                    for (int i = 0; i < m_Panel.NCols; i++)
                        if (m_Panel[i, y].Object != null)
                            count++;

                return count;
            }
        }

        public void ClearSlots()
        {
            for (int y = 0; y < m_Panel.NRows; y++)
                for (int i = 0; i < m_Panel.NCols; i++)
                    m_Panel[i, y].Object = null;
            // The pooled portraits keep their counts and types; only the grid cells and the in-use
            // list are cleared.
            m_PortraitsTmp.Clear();
        }

        public void RefreshPortraits()
        {
            m_PortraitsTmp.Clear();//reset selection
            foreach (CSelectable s in CSelectable.SelectedObjects.ToList())
            {
                // Grouping uses the exact runtime type, so subclasses get their own portrait.
                Type t = (s.Entity as ZXEntity).GetType();

                //get a portrait that has this type, othwerwise get one portraits no used yet.
                ZXControlPortrait portrait = m_PortraitsTmp.FirstOrDefault(a => a.EntityType == t);
                if (portrait == null)
                {
                    // Once eight types are in use, entities of any further type are skipped.
                    if (m_PortraitsTmp.Count >= m_PortraitsUsedByTypeTmp.Length)
                        continue;
                    // Pool slot n goes to the nth distinct type, shown in column n; its image
                    // comes from the first entity of that type.
                    portrait = m_PortraitsUsedByTypeTmp[m_PortraitsTmp.Count];
                    portrait.Count = 1;
                    (s.Entity as ZXEntity).GetPortraitImage()?.SetImageFor(portrait.ScnObject[StringTable.Lookup(-474367312)]);
                    portrait.EntityType = t;

                    //render UI
                    m_Panel[m_PortraitsTmp.Count, 0].Object = portrait.ScnObject;
                    // The callbacks are assigned again each time a portrait is reused, replacing
                    // those from an earlier pass.
                    m_PortraitsTmp.Add(portrait);

                    portrait.RemoveAllRequested = OnRemoveAll;//remove all of the portrait's units
                    portrait.SoloRequested = OnSolo;//keep only the units of this type
                    // Deselects the first selected entity of this type. At a count of zero the
                    // portrait's cell is emptied and the row compacted; otherwise only the count
                    // is redrawn.
                    portrait.RemoveOneRequested = (a) =>
                    {
                        //firts find the first entities assigned to this control portrait
                        CSelectable selectable = CSelectable.SelectedObjects.ToList().Where(c => c.Entity.GetType() == a.EntityType).FirstOrDefault();
                        if (selectable == null)
                            return;//this can happen because whatever a unit is killed meanwhile on this interface is opened
                        selectable.Selected = false;

                        // Only this portrait's count changes; other portraits are not rebuilt.
                        a.Count--;
                        if (a.Count == 0)
                        {
                            FindCell(a).Object = null;
                            CompactPortraits();
                        }
                        else
                            a.Refresh();
                    };
                    // These flags are set again on every reuse, which undoes the single-selection
                    // hiding below from an earlier pass.
                    portrait.ShowButtonDelete = true;
                    portrait.ShowButtonDown = true;
                    portrait.ShowCount = true;
                }
                else
                    portrait.Count++;
            }

            // Pool slots not used this pass are taken out of their cells, so a shrinking selection
            // leaves no stale portraits.
            for (int i = 0; i < m_PortraitsUsedByTypeTmp.Length; i++)
                if (i >= m_PortraitsTmp.Count)
                {
                    DXGridLayout.Cell cell = FindCell(m_PortraitsUsedByTypeTmp[i]);
                    if (cell != null)
                        cell.Object = null;
                }

            // With a single entity the portrait shows neither buttons nor count; index 0 then
            // exists because that entity created it.
            if (CSelectable.SelectedObjects.Count == 1)
            {
                //just show image number 1 is only one entitie selected.
                m_PortraitsTmp[0].ShowButtonDelete = false;
                m_PortraitsTmp[0].ShowButtonDown = false;
                m_PortraitsTmp[0].ShowCount = false;
            }

            for (int i = 0; i < m_PortraitsTmp.Count; i++)
                m_PortraitsTmp[i].Refresh();
        }

        /// <summary>
        /// Scans row by row for empty cells and fills each with the next occupied one. Example: [A,
        /// -, C, -] becomes [A, C, -, -], then stops at column 2 because nothing follows.
        /// </summary>
        private void CompactPortraits()
        {
            //refresh portraits
            for (int i = 0; i < m_Panel.NRows; i++)
                for (int j = 0; j < m_Panel.NCols; j++)
                    if (m_Panel[j, i].Object == null)
                    {
                        //find a object from next columns
                        if (!MoveNextPortraitTo(j, i))
                            return;
                    }
        }

        /// <summary>
        /// Moves the first occupied cell after the given one into it and returns false when there
        /// is none.
        /// </summary>
        private bool MoveNextPortraitTo(int col, int row)
        {
            int firstColumn = col + 1;
            for (int ii = 0; ii < m_Panel.NRows; ii++)
            {
                for (int jj = firstColumn; jj < m_Panel.NCols; jj++)
                    if (m_Panel[jj, ii].Object != null)
                    {
                        m_Panel[col, row].Object = m_Panel[jj, ii].Object;
                        m_Panel[jj, ii].Object = null;
                        return true;
                    }
                // Only the first row scanned starts right of col; every later row is scanned from
                // column 0.
                firstColumn = 0;
            }

            return false;
        }

        /// <summary>
        /// Find the grid cell which has this portrait. Returns null if none.
        /// </summary>
        private DXGridLayout.Cell FindCell(ZXControlPortrait portrait)
        {
            for (int y = 0; y < m_Panel.NRows; y++)
                for (int i = 0; i < m_Panel.NCols; i++)
                    if (m_Panel[i, y].Object == portrait.ScnObject)
                        return m_Panel[i, y];

            return null;
        }

        private void OnRemoveAll(ZXControlPortrait portrait)
        {
            if (portrait == null)
                return;

            // Deselects every selected entity of this portrait's type; the null check on Entity
            // skips entries without one.
            foreach (CSelectable item in CSelectable.SelectedObjects.ToList().Where(a => a.Entity?.GetType() == portrait.EntityType).ToList())
                (item.Entity as ZXEntity).GetSelectable().Selected = false;
            // The portrait's cell is emptied directly, then the others are shifted left.
            FindCell(portrait).Object = null;
            CompactPortraits();
        }

        private void OnSolo(ZXControlPortrait portrait)
        {
            // The reverse of OnRemoveAll: only entities of this portrait's type stay selected.
            foreach (CSelectable item in CSelectable.SelectedObjects.ToList().Where(a => a.Entity.GetType() != portrait.EntityType).ToList())
                (item.Entity as ZXEntity).GetSelectable().Selected = false;

            //remove all others
            for (int y = 0; y < m_Panel.NRows; y++)
                for (int i = 0; i < m_Panel.NCols; i++)
                    if (m_Panel[i, y].Object != portrait.ScnObject)
                        m_Panel[i, y].Object = null;

            // After every other cell is cleared, compacting moves the kept portrait to column 0.
            SelectionController.GetInstance().PlaySelectedSound();
            CompactPortraits();
        }
    }
}
