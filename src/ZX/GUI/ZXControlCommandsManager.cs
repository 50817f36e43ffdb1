/*
 * Lays out fifteen ZXControlCommand cells in a grid of five columns by three rows inside one
 * parent scene object and routes input to them. Mouse events on a cell are mapped back to its
 * command by a reference search. Hovering changes Iluminated and redraws the cell, and a click on
 * a visible, enabled cell plays a sound and raises CommandInvoked. TryHandleKey does the same for
 * keyboard input. The indexers, ResetAll, RefreshAll and FindByTag let callers fill the grid.
 */
using System;
using System.Linq;
using System.Drawing;
using DXVision;
using ZX.Commands;

namespace ZX.GUI
{
    /// <summary>
    /// Control to view a grid of 5 columns * 3 lines of commands.
    /// </summary>
    internal sealed class ZXControlCommandsManager
    {
        /// <summary>
        /// Raised with the chosen cell when it is clicked or its key is pressed; nothing is invoked
        /// while it is null.
        /// </summary>
        public Action<ZXControlCommand> CommandInvoked;
        private DXObject m_ScnObject;
        /// <summary>
        /// Indexed [column, row]: columns 0 to 4, rows 0 to 2.
        /// </summary>
        private ZXControlCommand[,] m_Commands = new ZXControlCommand[5, 3];
        public ZXControlCommandsManager(SizeF commandsSize)
        {
            m_ScnObject = new DXObject(StringTable.Lookup(-474367398));
            m_ScnObject.Size = commandsSize;
            m_ScnObject.Tag = this;

            //calculate comands size
            SizeF cSize = new SizeF(commandsSize.Width, commandsSize.Height);
            // The margin surrounds every cell: six vertical gaps across five columns and four
            // horizontal gaps across three rows. Example: width 500 with margin 4 gives cells (500
            // - 24) / 5 = 95.2 wide.
            float margin = DXScene.ScreenVirtualUnit * 4;
            SizeF size = new SizeF((cSize.Width - margin * 6) / 5, (cSize.Height - margin * 4) / 3);
            for (int i = 0; i < 5; i++)
                for (int j = 0; j < 3; j++)
                {
                    ZXControlCommand cmd = new ZXControlCommand(size);
                    // Column i starts after i + 1 margins and i cell widths; with the numbers
                    // above, column 2 starts at 12 + 190.4 = 202.4.
                    cmd.ScnObject.X = margin * (1 + i) + size.Width * i;
                    cmd.ScnObject.Y = margin * (1 + j) + size.Height * j;
                    // The ID is built from the column and row numbers, so each cell gets its own.
                    cmd.ScnObject.ID = StringTable.Lookup(-474367412) + i + StringTable.Lookup(-474403722) + j;

                    m_Commands[i, j] = cmd;
                    m_ScnObject.AddObject(cmd.ScnObject);
                    m_ScnObject.PixelVisibilityMode = DXObject.TPixelVisibilityMode.Touch;
                    cmd.ScnObject.MouseClickInteractionEnabled = true;
                    cmd.ScnObject.MouseEnter += OnCommandMouseEnter;
                    cmd.ScnObject.MouseLeave += OnCommandMouseLeave;
                    cmd.ScnObject.MouseLeftDown += new Action<DXObject>(OnCommandMouseDown);
                    // Help is still null for a new cell here, which matches what its Refresh puts
                    // in this Tag.
                    cmd.ScnObject.Tag = cmd.Help;
                }
        }

        public DXObject ScnObject
        {
            get { return m_ScnObject; }
        }

        /// <summary>
        /// The first index is the column (0 to 4) and the second the row (0 to 2).
        /// </summary>
        public ZXControlCommand this[int column, int row]
        {
            get
            {
                return m_Commands[column, row];
            }
        }

        public ZXControlCommand this[Point p]
        {
            get
            {
                return m_Commands[p.X, p.Y];
            }
        }

        /// <summary>
        /// Gets the command at the index ASSUMING A GRID WITH 3 COLUMNS.
        /// If index=0 it returns the first command not visible, index from 1.
        /// </summary>
        public ZXControlCommand this[int index]
        {
            get
            {
                try
                {
                    // Index 0 searches column by column ((0,0), (0,1), (0,2), (1,0) and so on) for
                    // the first hidden cell.
                    if (index == 0)
                    {
                        //try to find not used command
                        //if there is no comand free default to 0
                        for (int i = 0; i < 5; i++)
                            for (int j = 0; j < 3; j++)
                                if (m_Commands[i, j].Visible == false)
                                    return m_Commands[i, j];
                    }

                    // Indexes from 1 run along row 0 first: index 7 gives column (6 % 5) = 1 and
                    // row 6 / 5 = 1. Index 0 with no hidden cell gives -1, and any index above 15
                    // goes out of range; both throw.
                    return m_Commands[(index - 1) % 5, (index - 1) / 5];
                }
                catch when (!DXGame.IsDebuggerAttached)
                {
                    // Without a debugger attached, any failed lookup returns the top-left cell;
                    // with one attached, the exception is not caught.
                    return m_Commands[0, 0];
                }
            }
        }

        private ZXControlCommand FindCommand(DXObject scnObjectCommand)
        {
            // Matches by reference to the scene object; returns null for objects that are not grid
            // cells.
            for (int i = 0; i < 5; i++)
                for (int j = 0; j < 3; j++)
                    if (scnObjectCommand == m_Commands[i, j].ScnObject)
                        return m_Commands[i, j];

            return null;
        }

        private void OnCommandMouseDown(DXObject obj)
        {
            ZXControlCommand cmd = FindCommand(obj);
            if (cmd == null)
                return;

            // Clicks on hidden or disabled cells are ignored, and so is any click while no handler
            // is attached.
            if (cmd.Visible == true && cmd.Enabled == true && CommandInvoked != null)
            {
                SoundManager.Instance.PlaySoundFile(ZXSoundCategory.Interface, Strings2.LogMessages.CommandClickSound(), false);
                CommandInvoked(cmd);
            }
        }

        private void OnCommandMouseLeave(DXObject obj)
        {
            ZXControlCommand cmd = FindCommand(obj);
            if (cmd == null)
                return;
            cmd.Iluminated = false;
            cmd.Refresh();
        }

        private void OnCommandMouseEnter(DXObject obj)
        {
            ZXControlCommand cmd = FindCommand(obj);
            if (cmd == null)
                return;

            // No highlight while dragging, so a drag that passes over the grid does not light up
            // cells.
            if (DXGame.Current.IsMouseDragging == true)
                cmd.Iluminated = false;
            else
                cmd.Iluminated = true;

            cmd.Refresh();
        }

        /// <summary>
        /// Resets all commands.
        /// </summary>
        public void ResetAll()
        {
            // Reset does not redraw, so RefreshAll must follow to update the screen.
            for (int i = 0; i < 5; i++)
                for (int j = 0; j < 3; j++)
                    m_Commands[i, j].Reset();
        }

        /// <summary>
        /// Render all commands.
        /// </summary>
        public void RefreshAll()
        {
            for (int i = 0; i < 5; i++)
                for (int j = 0; j < 3; j++)
                    m_Commands[i, j].Refresh();
        }

        /// <summary>
        /// Gets a command in this object.
        /// </summary>
        public ZXControlCommand FindByTag(object tag)
        {
            // The tag is compared with object ==, so this is reference equality; a boxed value
            // matches only the same boxed instance.
            for (int i = 0; i < 5; i++)
                for (int j = 0; j < 3; j++)
                    if (m_Commands[i, j].Tag == tag)
                        return m_Commands[i, j];

            return null;
        }

        /// <summary>
        /// Validate all commands if has to be a specified key.
        /// </summary>
        public bool TryHandleKey(DXKeys key)
        {
            // Cells are checked column by column, and only the first visible, enabled match is
            // invoked.
            for (int i = 0; i < 5; i++)
                for (int j = 0; j < 3; j++)
                {
                    ZXControlCommand cmd = m_Commands[i, j];
                    // Besides the cell's own keys, Back also triggers a cell whose resolved key is
                    // Delete.
                    if (cmd.Visible && cmd.Enabled)
                        if (cmd.MatchesKey(key) || (cmd.Key == DXKeys.Delete && key == DXKeys.Back))//special case
                        {
                            if (CommandInvoked != null)
                                CommandInvoked(cmd);
                            // Returns true once a cell matches, even when no handler is attached
                            // to run it.
                            return true;
                        }
                }

            return false;
        }
    }
}
