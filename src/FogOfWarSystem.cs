/*
 * Tracks per-cell visibility, exploration, minimap colours and power coverage over a square grid
 * of DXWorldGrid.NCells cells per side. The flat arrays use row-major index y * NCells + x, while
 * energyMap is indexed [x, y]. Shadows and entity colours are double-buffered: a back array is
 * filled and then swapped into the public array with Interlocked.Exchange, and a Layer*Updated
 * flag is raised. Energy counts change in place through ChangeEnergy and are checked for
 * connection by a pathfinder built over energyMap. Initialize must run before any other member,
 * and Rebuild runs the update passes in a fixed order.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using Algorithms;
using ZX;
using ZX.Components;
using ZX.Entities;
using Color = System.Drawing.Color;
using Point = System.Drawing.Point;
using Rectangle = System.Drawing.Rectangle;
using DXVision;
using ZX.GameSystems;

using static System.Math;

internal sealed class FogOfWarSystem : GameComponentBase
{
    #region Singleton
    /// <summary>
    /// Singleton reference, null until Initialize assigns it.
    /// </summary>
    public static FogOfWarSystem Current = null;
    #endregion
    /// <summary>
    /// Back buffers. The update passes write here and then swap these arrays with EntityColors and
    /// shadowMap, so readers of the public arrays never see a half-built frame.
    /// </summary>
    int[] entityColorsBack;
    int[] shadowBack;
    public int[] EntityColors;
    public int[] shadowMap;
    /// <summary>
    /// Single-buffered. A cell keeps the unrevealed value 0xFF000000 until RevealArea clears it to
    /// 0, and only Initialize sets cells back to the unrevealed value.
    /// </summary>
    public int[] fogMap;
    /// <summary>
    /// A cell in shadowMap that equals this value is treated as not currently watched by IsVisible.
    /// </summary>
    private static int shadowColor = Color.FromArgb(160, Color.Black).ToArgb();
    /// <summary>
    /// Per-cell energy counts indexed [x, y]. Zero means unpowered, and ChangeEnergy adds or
    /// removes one unit per source, never going below zero.
    /// </summary>
    public uint[,] energyMap;
    Algorithms.PathFinderFast pathFinder;
    private int cellCount;
    /// <summary>
    /// Minimum width and height, in cells, that PaintAreaColor paints for one entity.
    /// </summary>
    public int minShadeSize = 1;

    public bool LayerEntitiesUpdated { get; set; }

    public bool LayerShadowUpdated { get; set; }

    public bool LayerFogUpdated { get; set; }
    public bool LayerEnergyUpdated { get; set; }

    public bool ShadowEnabled { get; set; }
    public bool FogEnabled { get; set; }

    /// <summary>
    /// Change counter. It starts at 1 in Initialize and goes up by one on every ChangeEnergy call.
    /// </summary>
    public uint NEnergyMapChanges { get; set; }

    /// <summary>
    /// False while RecalculateEnergy is running, so ChangeEnergy skips its connectivity trace
    /// during that window.
    /// </summary>
    private bool energyMapReady = true;
    /// <summary>
    /// Held by ChangeEnergy around every write it makes to energyMap.
    /// </summary>
    DXVision.DXSimpleLock energyLock = new DXSimpleLock();

    public override void OnLoad()
    {
        ShadowEnabled = true;
        FogEnabled = true;
    }

    /// <summary>
    /// Allocates every grid for the current DXWorldGrid size and resets fog and energy, so it has
    /// to run again whenever the grid size changes.
    /// </summary>
    public void Initialize()
    {
        Current = this;
        NEnergyMapChanges = 1;
        cellCount = DXWorldGrid.NCells * DXWorldGrid.NCells;
        // Larger maps get a bigger minimum footprint. For example, NCells = 300 falls in the <=
        // 512 branch, so minShadeSize = 3.
        if (DXWorldGrid.NCells <= 64) minShadeSize = 1;
        else if (DXWorldGrid.NCells <= 128) minShadeSize = 1;
        else if (DXWorldGrid.NCells <= 256) minShadeSize = 2;
        else if (DXWorldGrid.NCells <= 512) minShadeSize = 3;
        else minShadeSize = 4;

        shadowMap = new int[cellCount];
        EntityColors = new int[cellCount];
        entityColorsBack = new int[cellCount];
        shadowBack = new int[cellCount];
        fogMap = new int[cellCount];
        energyMap = new uint[DXIsometricGridObject.Current.NCells, DXIsometricGridObject.Current.NCells];

        // shadowBack.Length equals cellCount, so this loop covers every fog cell.
        for (int n = 0; n < shadowBack.Length; n++)
        {
            fogMap[n] = unchecked((int)0xFF000000);
        }
        // The pathfinder is constructed on energyMap itself, so CanReach and CanReachCommandCenter
        // search over the live energy grid.
        pathFinder = new Algorithms.PathFinderFast(energyMap);
        pathFinder.Formula = (Algorithms.HeuristicFormula)7;
        pathFinder.Diagonals = false;
        pathFinder.TieBreaker = false;
        pathFinder.HeavyDiagonals = false;
        pathFinder.PunishChangeDirection = false;
        pathFinder.SearchLimit = 100000;
        pathFinder.ModeAvailableCellsAreZero = true;
    }

    /// <summary>
    /// UpdateShadows runs first so that watched-opacity updates and UpdateEntityColors use current
    /// visibility. It runs again after the energy pass so shadows reflect any enabled-state changes
    /// made there.
    /// </summary>
    public void Rebuild()
    {
        UpdateShadows();
        foreach (var t in DXGame.Current.ComponentsOfType<CInvisibleWhenNotWatched>())
        {
            t.UpdateWatchedOpacity();
        }

        UpdateEntityColors();
        RecalculateEnergy();
        UpdateShadows();
    }

    /// <summary>
    /// Depth-first flood fill starting at the command centre cell, using openCells as a stack. A
    /// cell counts only if it lies within EnergyTransferRadius of some source in _temp. Reaching a
    /// depot's cell adds that depot as a new source, so power spreads outward depot by depot. Sea
    /// and Mountain cells are never pushed.
    /// </summary>
    private void PropagateEnergy()
    {
        // Update energy depots
        var start = ZX.ZXLevelState.GetCurrent().CurrentCommandCenterCell.Value;
        openCells.Add(start);

        Array.Clear(energyMap, 0, energyMap.Length);

        _temp.Clear();
        // The first CommandCenter seeds the source list. LINQ First throws if there is none.
        _temp.Add(GameMain.GetInstance().EntitiesOfType<CommandCenter>().First());
        _iTemp = 0;
        var depots = GameMain.GetInstance().ComponentsOfType<CEnergyTransferer>().ToList();
        var map = ZX.ZXLevelState.GetCurrent().TerrainResourceCells;
        while (openCells.Count > 0)
        {
            var cell = openCells[openCells.Count - 1];
            openCells.RemoveAt(openCells.Count - 1);
            bool onRadius = false;
            // The search starts at the source that matched last (_iTemp), because neighbouring
            // cells are usually covered by the same source.
            for (int i = 0; i < _temp.Count; i++)
            {
                var entity = _temp[(i + _iTemp) % _temp.Count];
                if (entity.Cell.InRange(cell, entity.GetDefaultParams().EnergyTransferRadius))
                {
                    onRadius = true;
                    _iTemp = i;
                    break;
                }
            }
            if (!onRadius)
            {
                continue;
            }
            // Only cells that energyMap still shows as 0 are pushed, so a nonzero count marks a
            // cell as visited.
            energyMap[cell.X, cell.Y]++;

            // A depot standing on this cell becomes the preferred source for the cells that
            // follow.
            for (int i = 0; i < depots.Count; i++)
            {
                if (depots[i].Entity.Cell == cell)
                {
                    _temp.Add(depots[i].Entity as ZXEntity);
                    _iTemp = _temp.Count - 1;
                }
            }

            switch (map[cell.X - 1, cell.Y])
            {
                case ZXTerrainResourceType.Sea: break;
                case ZXTerrainResourceType.Mountain: break;
                default: { if (energyMap[cell.X - 1, cell.Y] == 0) openCells.Add(new Point(cell.X - 1, cell.Y)); } break;
            }
            switch (map[cell.X + 1, cell.Y])
            {
                case ZXTerrainResourceType.Sea: break;
                case ZXTerrainResourceType.Mountain: break;
                default: { if (energyMap[cell.X + 1, cell.Y] == 0) openCells.Add(new Point(cell.X + 1, cell.Y)); } break;
            }
            switch (map[cell.X, cell.Y + 1])
            {
                case ZXTerrainResourceType.Sea: break;
                case ZXTerrainResourceType.Mountain: break;
                default: { if (energyMap[cell.X, cell.Y + 1] == 0) openCells.Add(new Point(cell.X, cell.Y + 1)); } break;
            }
            switch (map[cell.X, cell.Y - 1])
            {
                case ZXTerrainResourceType.Sea: continue;
                case ZXTerrainResourceType.Mountain: continue;
                default: { if (energyMap[cell.X, cell.Y - 1] == 0) openCells.Add(new Point(cell.X, cell.Y - 1)); } break;
            }
        }
    }
    List<Point> openCells = new List<Point>();

    /// <summary>
    /// Refreshes energy links, building connections and enabled states. It then walks energyMap
    /// column by column (x outer, y inner) and zeroes energised cells that are Sea or Mountain or
    /// that cannot be joined to the chain of kept cells.
    /// </summary>
    private void RecalculateEnergy()
    {
        energyMapReady = false;
        foreach (CEnergyTransferer cEnergyTransferer in DXVision.DXGame.Current.ComponentsOfType<CEnergyTransferer>())
        {
            cEnergyTransferer.UpdateEnergyLink();
        }

        foreach (Building entity1 in GameMain.GetInstance().EntitiesOfType<Building>())
        {
            entity1.UpdateEnergyConnection();
        }
        foreach (Building entity1 in GameMain.GetInstance().EntitiesOfType<Building>())
        {
            entity1.RefreshEnabledState();
        }

        {
            // (-10, -10) is an off-grid sentinel meaning no cell has been kept yet. Its Manhattan
            // distance to any grid cell is at least 20, so the first energised cell always goes to
            // the path check.
            Point last = new Point(-10, -10);
            for (int x = 0; x < DXLevel.Current.NCells; x++) //Horizontal
            {
                for (int y = 0; y < DXLevel.Current.NCells; y++) //Vertical
                {
                    ZXTerrainResourceType resource = ZX.ZXLevelState.GetCurrent().TerrainResourceCells[x, y];
                    if (energyMap[x, y] > 0)
                    {
                        if (resource == ZXTerrainResourceType.Sea || resource == ZXTerrainResourceType.Mountain)
                        {
                            energyMap[x, y] = 0;
                        }
                        else
                        {
                            var p = new Point(x, y);
                            // A cell orthogonally adjacent to the last kept cell is accepted
                            // without pathfinding. For example, after (4, 7), the cell (4, 8) is
                            // accepted at once.
                            if (last.DistanceManhattan(p) <= 1)
                            {
                                last = p;
                            }
                            else
                            {
                                // When a kept cell exists, only a path to it is tried. If that
                                // fails, the command-centre fallback is not tried and the cell is
                                // zeroed.
                                if (last.X >= 0)
                                {
                                    if (CanReach(p, last))
                                    {
                                        last = p;
                                        continue;
                                    }
                                }
                                else // Pathfinder requires a valid point!
                                    if (CanReachCommandCenter(p))
                                {
                                    last = p;
                                    continue;
                                }
                                energyMap[x, y] = 0;
                            }
                        }
                    }
                }
            }

            energyMapReady = true;
        }

    }

    /// <summary>
    /// Adds energyWeigth to every cell DXHelper_Circle.ProcessCells passes within ManhattanDistance
    /// + 1 of energyOrigin, all while holding energyLock. After an addition, cells whose count is
    /// now exactly 1 are traced for a connection. NEnergyMapChanges and LayerEnergyUpdated signal
    /// the change.
    /// </summary>
    private void ChangeEnergy(ZXEntity zxEntity, Point energyOrigin, int energyWeigth, int ManhattanDistance)
    {
        var applier = new EnergyApplier();
        applier.source = zxEntity;
        applier.owner = this;
        applier.amount = energyWeigth;
        energyLock.Enter();
        var ce = DXVision.DXSystem.Get<TerrainResourceMap>();
        // For example, ManhattanDistance 3 processes cells out to range 4.
        int range = ManhattanDistance + 1;
        applier.lastCell = new Point();
        DXHelper_Circle.ProcessCells(energyOrigin, range, DXWorldGrid.NCells, applier.ApplyCell);
        // Only additions are traced, and only when no RecalculateEnergy pass is running.
        if (energyMapReady && applier.amount > 0)
        {
            var tracer = new EnergyTracer();
            tracer.context = applier;
            tracer.lastCell = new Point(-10, -10);
            DXHelper_Circle.ProcessCells(energyOrigin, range, DXWorldGrid.NCells, tracer.TraceCell);
        }

        NEnergyMapChanges++;

        LayerEnergyUpdated = true;
        energyLock.Exit();
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void AddEnergy(ZXEntity zxEntity, Point energyOrigin, int ManhattanDistance)
    {
        ChangeEnergy(zxEntity, energyOrigin, 1, ManhattanDistance);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void RemoveEnergy(ZXEntity zxEntity, Point energyOrigin, int ManhattanDistance)
    {
        ChangeEnergy(zxEntity, energyOrigin, -1, ManhattanDistance);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool HasEnergy(int x, int y)
    {
        return energyMap[x, y] != 0;
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool IsRectangleEnergized(Rectangle r)
    {
        for (int x = r.Left; x < r.Right; x++)
        {
            for (int y = r.Top; y < r.Bottom; y++)
            {
                if (energyMap[x, y] <= 0)
                {
                    return false;
                }
            }
        }
        return true;
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public uint GetEnergy(int x, int y)
    {
        return energyMap[x, y];
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public uint GetEnergy(Point p)
    {
        return energyMap[p.X, p.Y];
    }

    /// <summary>
    /// Returns true if a path exists from the cell to any CommandCenter, trying each one in turn
    /// until one succeeds.
    /// </summary>
    public bool CanReachCommandCenter(Point from)
    {
        foreach (var cc in DXGame.Current.EntitiesOfType<CommandCenter>())
        {
            if (pathFinder.FindPath(from, cc.Cell, uint.MaxValue, false) != null)
            {
                return true;
            }
        }
        return false;
    }
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool CanReach(Point from, Point to)
    {
        if (pathFinder.FindPath(from, to, uint.MaxValue, false) != null)
        {
            return true;
        }
        return false;
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void PaintCellColor(Point pos, Color color)
    {
        if (!DXWorldGrid.ExistCell(pos))
        {
            return;
        }
        int index = pos.Y * DXWorldGrid.NCells + pos.X;
        // This check is needed because colours with alpha >= 128 are negative as ints. Max(0,
        // colour) would keep 0, so such colours would never be painted onto an empty cell.
        if (entityColorsBack[index] == 0)
        {
            entityColorsBack[index] = color.ToArgb();
            return;
        }
        entityColorsBack[index] = Max(entityColorsBack[index], color.ToArgb());
    }

    /// <summary>
    /// Same combining rule as PaintCellColor, applied over a rectangle clipped to the grid. Because
    /// of the minShadeSize widening, a one-cell building on a large map still shows as a block.
    /// </summary>
    public void PaintAreaColor(Rectangle r, Color color)
    {
        r.Width = Max(r.Width, minShadeSize);
        r.Height = Max(r.Height, minShadeSize);
        int argb = color.ToArgb();
        // index is the flat index of the row-major cell (Left, Top) and is advanced cell by cell;
        // off-grid cells still advance it so the row stride stays aligned.
        int index = r.Top * DXWorldGrid.NCells + r.Left;
        for (int i = r.Top; i < r.Bottom; i++)
        {
            if (i < 0 || i >= DXWorldGrid.NCells)
            {
                index += DXWorldGrid.NCells;
            }
            else
            {
                for (int j = r.Left; j < r.Right; j++)
                {
                    if (j < 0 || j >= DXWorldGrid.NCells)
                    {
                        index++;
                    }
                    else
                    {
                        if (entityColorsBack[index] == 0)
                        {
                            entityColorsBack[index] = argb;
                        }
                        else
                        {
                            entityColorsBack[index] = Max(entityColorsBack[index], argb);
                        }
                        index++;
                    }
                }
                // Each column step advanced index by one, including off-grid columns, so
                // subtracting the widened width and adding NCells returns to column Left on the
                // next row. For example, with NCells 10, Left 2 and Width 3, index goes 12, 15,
                // then 22.
                index = index - r.Width + DXWorldGrid.NCells;
            }
        }
    }

    /// <summary>
    /// Clears shadow and fog for cells strictly inside a disc of radius + 1 around pos. Unless
    /// watchThroughOpaque is set, each cell must also pass DXWorldGrid's line-of-sight test. Shadow
    /// is written to shadowBack, so it only becomes visible after UpdateShadows swaps the buffers.
    /// </summary>
    public void RevealArea(Point pos, int radius, bool watchThroughOpaque)
    {
        // Because of the increment and the strict < test, radius 2 gives radiusSquared 9. Offset
        // (2, 2) (8 < 9) is included, and (3, 0) (9) is excluded.
        radius++;
        int radiusSquared = radius * radius;
        int dy;
        int dx;
        int x;
        int row = 0;
        int dySquared = 0;
        int index;
        Point last = default(Point);
        var grid = DXWorldGrid.Grid;
        int ExtraBonusOpaqueCellsVisible = ZXLevelExtension.GetCurrent().MaxOpaqueCellsVisible;
        for (dy = -radius; dy <= radius; dy++)
        {
            row = pos.Y + dy;
            if (row < 0 || row >= DXWorldGrid.NCells)
            {
                continue;
            }
            last.Y = row;
            dySquared = dy * dy;
            // From here on, row holds the flat offset of the row start rather than the row number.
            row *= DXWorldGrid.NCells;
            for (dx = -radius; dx <= radius; dx++)
            {
                x = pos.X + dx;
                // last is reused as the target cell for the line-of-sight check. It is set before
                // the bounds test, but it is only read for cells that pass it.
                last.X = x;
                if (x < 0 || x >= DXWorldGrid.NCells || dySquared + dx * dx >= radiusSquared)
                {
                    continue;
                }
                index = row + x;
                if (watchThroughOpaque)
                {
                    if (shadowBack[index] != 0)
                    {
                        shadowBack[index] = 0;
                    }
                    if (fogMap[index] != 0)
                    {
                        fogMap[index] = 0;
                        // LayerFogUpdated is raised only when a fog cell actually changes.
                        LayerFogUpdated = true;
                    }
                }
                else
                {
                    if (shadowBack[index] != 0 && DXWorldGrid.IsCellVisibleThoughOpaqueFrom(pos, last, 2, ExtraBonusOpaqueCellsVisible))
                        shadowBack[index] = 0;
                    if (fogMap[index] != 0 && DXWorldGrid.IsCellVisibleThoughOpaqueFrom(pos, last, 2, ExtraBonusOpaqueCellsVisible))
                    {
                        fogMap[index] = 0;
                        LayerFogUpdated = true;
                    }
                }

            }
        }
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool IsVisible(Point pos)
    {
        int index = pos.Y * DXWorldGrid.NCells + pos.X;
        if (index<0 || index >= shadowMap.Length)
        {
            return false;
        }
        return !(shadowMap[index] == shadowColor);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool IsVisible(int x, int y)
    {
        if (!FogEnabled) return true;
        int index = y * DXWorldGrid.NCells + x;
        if (index < 0 || index >= shadowMap.Length)
        {
            return false;
        }
        return !(shadowMap[index] == shadowColor);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool IsRevealed(Point pos)
    {
        return IsRevealed(pos.X, pos.Y);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool HasRevealedNearby(Point position, int r)
    {
        if (!FogEnabled) return true;
        var x = position.X;
        var y = position.Y;
        for (var dx = -r; dx <= r; dx++)
        {
            for (var dy = -r; dy <= r; dy++)
            {
                var k = (y + dy) * DXWorldGrid.NCells + (x + dx);
                if (k >= 0 && k < fogMap.Length && fogMap[k] != unchecked((int)0xFF000000))
                {
                    return true;
                }
            }
        }
        return false;
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool IsRevealed(int x, int y)
    {
        if (!FogEnabled) return true;
        int index = y * DXWorldGrid.NCells + x;
        if (index < 0 || index >= fogMap.Length)
        {
            return false;
        }
        return !(fogMap[index] == unchecked((int)0xFF000000));
    }

    /// <summary>
    /// Rebuilds minimap colours in the back buffer and publishes them. An enabled entity with a
    /// colour is painted when it is currently watched if HideEnemiesIfNotWatched is on, or when its
    /// cell was ever revealed if it is off, and in either case only if the outer
    /// ShowFullMap/IsVisible test passes.
    /// </summary>
    private void UpdateEntityColors()
    {
        Array.Clear(entityColorsBack, 0, entityColorsBack.Length);
        bool hide = ZXLevelExtension.GetCurrent().HideEnemiesIfNotWatched;
        foreach (var entity2 in DXGame.Current.EntitiesOfType<ZXEntity>())
        {
            if (ZXLevelState.GetCurrent().ShowFullMap || IsVisible(entity2.Cell))
            {
                if (entity2.Enabled && entity2.CurrentMinimapColor != null)
                {
                    if ((hide && FogOfWarSystem.Current.IsVisible(entity2.Cell)) || (!hide && FogOfWarSystem.Current.IsRevealed(entity2.Cell)))
                    {
                        if (entity2.IsOneCellSize)
                        {
                            FogOfWarSystem.Current.PaintCellColor(entity2.Cell, entity2.CurrentMinimapColor.Value);
                        }
                        else
                        {
                            PaintAreaColor(entity2.CellArea, entity2.CurrentMinimapColor.Value);
                        }
                    }
                }
            }
        }

        // The filled buffer becomes EntityColors, and the previous front array becomes the next
        // back buffer.
        entityColorsBack = Interlocked.Exchange(ref EntityColors, entityColorsBack);
        LayerEntitiesUpdated = true;
    }

    /// <summary>
    /// Rebuilds the shadow back buffer from every enabled player-team CMapWatcher and swaps it into
    /// shadowMap. With the full map shown or fog disabled, it only zeroes the back buffer and
    /// returns, with no swap and no flags raised.
    /// </summary>
    public void UpdateShadows()
    {
        if (ZX.ZXLevelState.GetCurrent().ShowFullMap || !FogEnabled)
        {
            for (int i = 0; i < shadowBack.Length; i++)
            {
                shadowBack[i] = 0;
            }
            return;
        }
        // When ShadowEnabled is false, the back buffer is not reset and keeps whatever it held
        // before.
        if (ShadowEnabled)
        {
            for (int i = 0; i < shadowBack.Length; i++)
            {
                shadowBack[i] = shadowColor;
            }
        }

        foreach (CMapWatcher cMapWatcher in DXGame.Current.ComponentsOfType<CMapWatcher>())
        {
            if (cMapWatcher.Entity is ZXEntity e)
            {
                if (e.Enabled)
                {
                    if (ZXTeamType.Player == e.Team)
                    {
                        // Watch radius is the watcher's WatchRange plus the entity's RangeBonus
                        // plus the level's ExtraBonusWatchRadius.
                        RevealArea(cMapWatcher.Entity.Cell, cMapWatcher.Params.WatchRange + e.RangeBonus + ZXLevelExtension.GetCurrent().ExtraBonusWatchRadius, cMapWatcher.Params.WatchThroughOpaque);
                    }
                }
            }
        }

        // After the swap, shadowBack holds the previous frame, ready to be overwritten on the next
        // pass.
        shadowBack = Interlocked.Exchange(ref shadowMap, shadowBack);
        LayerShadowUpdated = true;
        LayerFogUpdated = true;
    }

    public override void OnStartUpdate()
    {
    }

    /// <summary>
    /// Every time IsIAIterationModule(20) is true, it swaps the shadow buffers and resets the new
    /// back buffer. After 60 iterations, every time IsIAIterationModule(6) is true, it also
    /// publishes entity colours if no update is pending.
    /// </summary>
    public override void OnFinishUpdate()
    {
        if (DXVision.DXGame.Current.IsIAIterationModule(20))
        {
            shadowBack = Interlocked.Exchange(ref shadowMap, shadowBack);
            if (ZX.ZXLevelState.GetCurrent().ShowFullMap || !FogEnabled)
            {
                for (int i = 0; i < shadowBack.Length; i++)
                {
                    shadowBack[i] = 0;
                }
            }
            else
            if (ShadowEnabled)
            {
                for (int i = 0; i < shadowBack.Length; i++)
                {
                    shadowBack[i] = shadowColor;
                }
            }
            else
            {
                // With shadows disabled, the back buffer starts as a copy of the front buffer just
                // swapped in.
                for (int i = 0; i < shadowBack.Length; i++)
                {
                    shadowBack[i] = shadowMap[i];
                }
            }
            LayerShadowUpdated = true;
            LayerFogUpdated = true;
        }
        // The swapped-out front becomes the back buffer and is cleared, ready for the next
        // UpdateEntityColors.
        if (DXVision.DXGame.Current.IAIterationInt > 60 && !LayerEntitiesUpdated && DXVision.DXGame.Current.IsIAIterationModule(6))
        {
            entityColorsBack = Interlocked.Exchange(ref EntityColors, entityColorsBack);
            LayerEntitiesUpdated = true;
            Array.Clear(entityColorsBack, 0, entityColorsBack.Length);
        }
    }

    /// <summary>
    /// Source list and rotating start index used by PropagateEnergy.
    /// </summary>
    private List<ZXEntity> _temp = new List<ZXEntity>();
    int _iTemp;

    /// <summary>
    /// Callback state for ChangeEnergy. It holds the source entity, the owning system and the
    /// signed amount added to each processed cell.
    /// </summary>
    private sealed class EnergyApplier
    {
        public ZXEntity source;

        public FogOfWarSystem owner;

        public Point lastCell;

        public int amount;

        /// <summary>
        /// Sea and Mountain cells, Wood cells, and unwalkable cells (unless the source is a
        /// CommandCenter) are forced to 0 whether energy is being added or removed.
        /// </summary>
        internal void ApplyCell(int cellX, int cellY)
        {
            var resource = ZXLevelState.GetCurrent().TerrainResourceCells[cellX, cellY];
            switch (resource)
            {
                case ZXTerrainResourceType.Sea:
                case ZXTerrainResourceType.Mountain:
                    owner.energyMap[cellX, cellY] = 0;
                    return;
                default:
                    if (resource == ZXTerrainResourceType.Wood || !(SelectionController.GetInstance().IsWalkable(cellX, cellY) || source is CommandCenter))
                    {
                        owner.energyMap[cellX, cellY] = 0;
                        return;
                    }
                    break;
            }
            lastCell.X = cellX;
            lastCell.Y = cellY;
            int NCells = DXWorldGrid.NCells;
            uint energy = owner.energyMap[cellX, cellY];
            // The sum is taken in long to avoid uint wraparound. Removing from a 0 cell gives -1,
            // so the cell is left at 0.
            if ((long)energy + amount < 0L)
            {
                return;
            }
            owner.energyMap[cellX, cellY] = (uint)((long)energy + amount);
        }
    }

    /// <summary>
    /// Applies the same adjacent-or-reachable chain rule as RecalculateEnergy, but only to cells
    /// whose count is exactly 1, which are those just powered by this source.
    /// </summary>
    private sealed class EnergyTracer
    {
        public Point lastCell;

        public EnergyApplier context;

        internal void TraceCell(int cellX, int cellY)
        {
            // Cells already powered by another source are skipped, since they stay powered
            // whatever this trace finds.
            if (context.owner.energyMap[cellX, cellY] != 1U) return;
            var t = new Point(cellX, cellY);
            if (lastCell.DistanceManhattan(t) <= 1)
            {
                lastCell = t;
            }
            else
            {
                // As in RecalculateEnergy, a failed path to the last kept cell zeroes the cell
                // without trying the command centre.
                if (lastCell.X >= 0)
                {
                    if (context.owner.CanReach(t, lastCell))
                    {
                        lastCell = t;
                        return;
                    }
                }
                else
                // Pathfinder requires a valid point!
                if (context.owner.CanReachCommandCenter(t))
                {
                    lastCell = t;
                    return;
                }
                context.owner.energyMap[cellX, cellY] = 0;
                return;
            }
        }
    }
}
