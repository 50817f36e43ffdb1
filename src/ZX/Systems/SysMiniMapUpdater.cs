/*
 * Keeps the per-cell layers behind the minimap: entity colours, current visibility (shadow),
 * explored area (fog) and a per-cell energy count. The entity and shadow layers are
 * double-buffered. Work is written into the private _Current* arrays, then Interlocked.Exchange
 * swaps them with the public Layer* arrays and the matching *Updated flag is raised for readers.
 * Fog has a single array, cleared cell by cell as watchers see it. Energy counts rise and fall
 * around transferring entities, and cells with no path to a command center are zeroed by a path
 * search configured on LayerEnergy. Create must run before any other member, since it allocates
 * every layer.
 */
using DXPlatform;
using DXVision;
using ZX.Components;
using ZX.Entities;
using System.Drawing;
using System;
using System.Linq;
using System.Collections.Generic;
using ZX.GameSystems;
using System.Threading;

namespace ZX.Systems
{
	/// <summary>
	/// Create sets the static Current, so after it runs the instance is reachable without a
	/// reference.
	/// </summary>
	class SysMiniMapUpdater : ZXSystem
	{
        /// <summary>
        /// Iteration periods that OnFinishUpdate checks before republishing the shadow and entity
        /// layers.
        /// </summary>
        public const int NFramesToUpdateShadow = 20;
		public const int NFramesToUpdateEntities = 4;
		/// <summary>
		/// Minimum side, in cells, of an entity's minimap rectangle; Create sets it from the grid
		/// size.
		/// </summary>
		public int MinEntityColorWidth = 1;

		/// <summary>
		/// While true, UpdateEntityEnergy runs a connectivity sweep after adding energy;
		/// UpdateEntitiesEnergy clears it during its full rebuild and sets it again at the end.
		/// </summary>
		bool _RemoveDisconectedCellsEnergy = true;

		/// <summary>
		/// Working buffers, filled and then swapped with LayerEntities and LayerShadow; after a
		/// swap they hold the previously published arrays.
		/// </summary>
		private int[] _CurrentLayerEntities;
		private int[] _CurrentLayerShadow;

		/// <summary>
		/// Published colour layers, indexed row-major as y * NCells + x and holding ARGB ints.
		/// </summary>
		public int[] LayerEntities  ;
		public int[] LayerShadow;
		public int[] LayerFog;

        /// <summary>
        /// Per-cell energy count indexed [x, y], where 0 means no energy; Create also passes this
        /// array to _PFEnergy as its search grid.
        /// </summary>
        public uint[,] LayerEnergy;
        private Algorithms.PathFinderFast _PFEnergy;

        public bool LayerEntitiesUpdated{ get; set; }
		public bool LayerShadowUpdated{ get; set; }
		public bool LayerFogUpdated{ get; set; }
        public bool LayerEnergyUpdated{ get; set; }
        public bool ShadowEnabled{ get; set; }
        public bool FogEnabled { get; set; }

		public static SysMiniMapUpdater Current = null;

        /// <summary>
        /// Fog starts fully opaque black, seen or explored cells become fully transparent, and the
        /// shadow is black with alpha 160.
        /// </summary>
        const int _ColorFog = unchecked((int)0xff000000);
        const int _ColorTransparent = unchecked((int)0x00000000);
        static int _ColorShadow = Color.FromArgb(160, Color.Black).ToArgb();
        const int _ColorEnergyAvailable = unchecked((int)0x80FFD700);
        const int _ColorEnergyNotAvailable = unchecked((int)0x7F010000);

        private int _TotalLengthArray;

		/// <summary>
		/// Taken only by UpdateEntityEnergy, so concurrent add and remove calls apply one at a
		/// time.
		/// </summary>
		DXSimpleLock _LockEnergy = new DXSimpleLock();
		/// <summary>
		/// Used as a stack by UpdateLayerEnergyFast: the last element is popped first, which makes
		/// the fill depth-first.
		/// </summary>
		List<Point> _PendingCellsEnergy = new List<Point>();
        /// <summary>
        /// Distributors collected so far during UpdateLayerEnergyFast, seeded with the first
        /// CommandCenter found.
        /// </summary>
        List<ZXEntity> _AvailableEnergyDistributors = new List<ZXEntity>();

        /// <summary>
        /// Incremented on every add or remove energy change; Create starts it at 1.
        /// </summary>
        public uint NEnergyMapChanges{ get; set; }

        int _LastEnergyDistributorIndex;

        public override void OnLoad()
		{
            ShadowEnabled = true;
            FogEnabled = true;
		}

		/// <summary>
		/// Allocates every layer and the path finder from the current grid size, so calling it
		/// again discards all state and returns all fog to opaque.
		/// </summary>
		public void Create()
		{
            Current = this;
			NEnergyMapChanges = 1;

            _TotalLengthArray = DXWorldGrid.NCells * DXWorldGrid.NCells;
            // Example: a 200-cell grid falls into the <= 256 branch, so every entity paints at
            // least 2x2 cells on the minimap.
            if(DXWorldGrid.NCells <= 64)
            {
                MinEntityColorWidth = 1;
            }
            else if(DXWorldGrid.NCells <= 128)
            {
                MinEntityColorWidth = 1;
            }
            else if(DXWorldGrid.NCells <= 256)
            {
                MinEntityColorWidth = 2;
            }
            else if (DXWorldGrid.NCells <= 512)
            {
                MinEntityColorWidth = 3;
            }
            else
            {
                MinEntityColorWidth = 4;
            }

			LayerShadow = new int[_TotalLengthArray];
			LayerEntities = new int[_TotalLengthArray];
            _CurrentLayerEntities = new int[_TotalLengthArray];
			_CurrentLayerShadow = new int[_TotalLengthArray];

			LayerFog = new int[_TotalLengthArray];

            // Energy uses a 2D [x, y] array sized from DXIsometricGridObject, unlike the flat
            // colour layers.
            LayerEnergy = new uint[DXIsometricGridObject.Current.NCells, DXIsometricGridObject.Current.NCells];
            // Fog begins opaque everywhere, and only UpdateEntityWatch clears it, so explored
            // cells stay revealed.
            for (int i = 0; i < _CurrentLayerShadow.Length; i++)
            {
                LayerFog[i] = _ColorFog;
			}

            // Connectivity queries run on LayerEnergy, with diagonals and direction penalties off
            // and a cap of 100000 on the search.
            _PFEnergy = new Algorithms.PathFinderFast(LayerEnergy);
            _PFEnergy.Formula = Algorithms.HeuristicFormula.Chebyshev;
            _PFEnergy.Diagonals = false;
            _PFEnergy.TieBreaker = false;
            _PFEnergy.HeavyDiagonals = false;
            _PFEnergy.PunishChangeDirection = false;
            _PFEnergy.SearchLimit = 100000;
            _PFEnergy.ModeAvailableCellsAreZero = true;
        }

		/// <summary>
		/// Shadow is computed first, so SetVisibility and the entity pass (which tests
		/// IsCellWatched against the published shadow) see current visibility. The energy pass then
		/// runs CheckIfIsEnabled on buildings. UpdateShadow skips watchers on disabled buildings,
		/// so the shadow is rebuilt afterwards to reflect that state.
		/// </summary>
		public void UpdateAll()
		{
            UpdateShadow();

            foreach (CInvisibleWhenNotWatched entity in DXGame.Current.ComponentsOfType<CInvisibleWhenNotWatched>())
            {
                entity.SetVisibility();
            }

			UpdateEntitiesOnMiniMap();
            UpdateEntitiesEnergy();
            UpdateShadow();
        }

        /// <summary>
        /// Rebuilds LayerEnergy by flood fill from the command center cell. A popped cell counts
        /// only if it lies within EnergyTransferRadius of a distributor collected so far. It is
        /// then incremented, any CEnergyTransferer entity standing on it joins the distributor
        /// list, and its four neighbours are pushed unless they are sea, mountain or already
        /// non-zero. A cell pushed twice before it is popped is incremented twice.
        /// </summary>
        void UpdateLayerEnergyFast()
        {
            Point? pointBase = ZXLevelState.Current.CurrentCommandCenterCell;
            // Requires a command center cell: Value throws InvalidOperationException when the
            // nullable is empty.
            var startPoint = pointBase.Value;

            _PendingCellsEnergy.Add(startPoint);

            Array.Clear(LayerEnergy, 0, LayerEnergy.Length);

            _AvailableEnergyDistributors.Clear();
            _AvailableEnergyDistributors.Add(ZXGame.Current.EntitiesOfType<CommandCenter>().First());
            _LastEnergyDistributorIndex = 0;

            var coms = ZXGame.Current.ComponentsOfType<CEnergyTransferer>().ToList();

            ZXTerrainResourceType[,] initialize_terrain = ZXLevelState.Current.TerrainResourceCells;

            while (_PendingCellsEnergy.Count > 0)
            {
                var currentCell = _PendingCellsEnergy[_PendingCellsEnergy.Count - 1];
                _PendingCellsEnergy.RemoveAt(_PendingCellsEnergy.Count - 1);

                bool cellHasSomEnergy = false;
                for (int i = 0; i < _AvailableEnergyDistributors.Count; i++)
                {
                    // The search starts at an offset of _LastEnergyDistributorIndex into the list
                    // and stops at the first distributor in range.
                    var ded = _AvailableEnergyDistributors[(i + _LastEnergyDistributorIndex) % _AvailableEnergyDistributors.Count];
                    if(DXExtensions_Point.InRange(ded.Cell, currentCell, ded.Params.EnergyTransferRadius))
                    {
                        cellHasSomEnergy = true;
                        _LastEnergyDistributorIndex = i;
                        break;
                    }
                }

                if (cellHasSomEnergy)
                {
                        LayerEnergy[currentCell.X, currentCell.Y]++;

                    for(int i = 0; i < coms.Count; i++)
                    {
                        if (coms[i].Entity.Cell == currentCell)
                        {
                            _AvailableEnergyDistributors.Add(coms[i].Entity as ZXEntity);
                            _LastEnergyDistributorIndex = _AvailableEnergyDistributors.Count - 1;
                        }
                    }

                    // Sea and mountain stop the fill, and a neighbour is queued only while its
                    // count is still 0, so cells that are already energised are not revisited from
                    // here.
                    var terrainType = initialize_terrain[currentCell.X - 1, currentCell.Y];
                    switch (terrainType)
                    {
                        case ZXTerrainResourceType.Sea:
                            break;
                        case ZXTerrainResourceType.Mountain:
                            break;
                        default:
                            if (LayerEnergy[currentCell.X - 1, currentCell.Y] == 0)
                            {
                                _PendingCellsEnergy.Add(new Point(currentCell.X - 1, currentCell.Y));
                            }
                            break;
                    }

                    terrainType = initialize_terrain[currentCell.X + 1, currentCell.Y];
                    switch (terrainType)
                    {
                        case ZXTerrainResourceType.Sea:
                            break;
                        case ZXTerrainResourceType.Mountain:
                            break;
                        default:
                            if (LayerEnergy[currentCell.X + 1, currentCell.Y] == 0)
                            {
                                _PendingCellsEnergy.Add(new Point(currentCell.X + 1, currentCell.Y));
                            }
                            break;
                    }

                    terrainType = initialize_terrain[currentCell.X, currentCell.Y + 1];
                    switch (terrainType)
                    {
                        case ZXTerrainResourceType.Sea:
                            break;
                        case ZXTerrainResourceType.Mountain:
                            break;
                        default:
                            if (LayerEnergy[currentCell.X, currentCell.Y + 1] == 0)
                            {
                                _PendingCellsEnergy.Add(new Point(currentCell.X, currentCell.Y + 1));
                            }
                            break;
                    }

                    terrainType = initialize_terrain[currentCell.X, currentCell.Y - 1];
                    switch (terrainType)
                    {
                        case ZXTerrainResourceType.Sea:
                            break;
                        case ZXTerrainResourceType.Mountain:
                            break;
                        default:
                            if (LayerEnergy[currentCell.X, currentCell.Y - 1] == 0)
                            {
                                _PendingCellsEnergy.Add(new Point(currentCell.X, currentCell.Y - 1));
                            }
                            break;
                    }
                }
            }
        }

		/// <summary>
		/// Full energy pass. Transferers refresh their contribution, every building detects its
		/// energy before any building checks whether it is enabled, and then the whole map is
		/// swept. The sweep zeroes energised cells that sit on sea or mountain or cannot reach a
		/// command center.
		/// </summary>
		private void UpdateEntitiesEnergy()
		{
			// While the flag is false, any UpdateEntityEnergy call made during the refresh skips
			// its local sweep; the full sweep below covers those cells.
			_RemoveDisconectedCellsEnergy = false;

            foreach (CEnergyTransferer ce in DXGame.Current.ComponentsOfType<CEnergyTransferer>())
            {
                ce.UpdateEnergyMap();
            }

            foreach (Building ent in ZXGame.Current.EntitiesOfType<Building>())
            {
                ent.DetectIfHasEnergy();
            }
            foreach (Building ent in ZXGame.Current.EntitiesOfType<Building>())
            {
                ent.CheckIfIsEnabled();
            }

            // (-10,-10) is never adjacent to a real cell and has X < 0, so the first energised
            // cell is checked against a command center.
            Point lastCellConnected = new Point(-10, -10);
            for (int x = 0; x < DXLevel.Current.NCells; x++)
            {
                for (int y = 0; y < DXLevel.Current.NCells; y++)
                {
                    var cell = ZXLevelState.Current.TerrainResourceCells[x, y];
					if (LayerEnergy[x, y] > 0)
					{
						if (cell == ZXTerrainResourceType.Sea ||
							cell == ZXTerrainResourceType.Mountain)
						{
                            LayerEnergy[x, y] = 0;
                        }
                        else
                        {
                            var pointCell = new Point(x, y);
                            // The scan runs x outer and y inner, so consecutive energised cells in
                            // a column are Manhattan-adjacent and inherit connectivity without a
                            // path search. Example: once (5,3) passes, (5,4) is accepted directly,
                            // while a later (5,9) after a gap is path-checked against (5,4).
                            if (DXExtensions_Point.DistanceManhattan(lastCellConnected, pointCell) <= 1)
                                lastCellConnected = pointCell;
                            else if(lastCellConnected.X >= 0 ? IsEnergyConnectedFrom(pointCell, lastCellConnected) : IsEnergyConnectedToCommandCenterAtCell(pointCell))
                                lastCellConnected = pointCell;
                            else
                                LayerEnergy[x, y] = 0;
                        }
					}
                }
            }
            _RemoveDisconectedCellsEnergy = true;
        }

		/// <summary>
		/// Under _LockEnergy, adds offset (+1 or -1) to every cell that DXHelper_Circle yields
		/// within radius + 1 of center, forcing sea and mountain cells to 0. When adding with the
		/// sweep enabled, cells left at exactly 1 (energised only by this call) are path-checked
		/// against the last connected cell or a command center and zeroed if no path is found.
		/// NEnergyMapChanges and LayerEnergyUpdated let readers detect the change.
		/// </summary>
		private void UpdateEntityEnergy(ZXEntity entity, Point center, int offset, int radius)
		{
            _LockEnergy.Enter();

            var SysTerrainResourcesInst = DXSystem.Get<SysTerrainResources>();
            int distanceToCheckCell = radius + 1;

            DXHelper_Circle.ProcessCells(center, distanceToCheckCell, DXWorldGrid.NCells, (x, y) =>
			{
                var terrain = ZXLevelState.Current.TerrainResourceCells[x, y];
                if (terrain == ZXTerrainResourceType.Mountain ||
							terrain == ZXTerrainResourceType.Sea)
				{
					LayerEnergy[x, y] = 0;
					return;
				}

				uint oldEnergy = LayerEnergy[x, y];

				// A uint plus an int is evaluated as long, so a count of 0 with offset -1 gives -1
				// and the cell stays 0 instead of wrapping to uint.MaxValue.
				if (oldEnergy + offset < 0)
					return;

				LayerEnergy[x, y] = (uint)((long)oldEnergy + offset);
			});

            if (_RemoveDisconectedCellsEnergy && offset > 0)
            {
                Point lastCellConnected = new Point(-10, -10);
                DXHelper_Circle.ProcessCells(center, distanceToCheckCell, DXWorldGrid.NCells, (x, y) =>
                {
                    if (LayerEnergy[x, y] == 1)
                    {
                        var pointCell = new Point(x, y);
                        if (DXExtensions_Point.DistanceManhattan(lastCellConnected, pointCell) <= 1)
                            lastCellConnected = pointCell;
                        else if (lastCellConnected.X >= 0 ? IsEnergyConnectedFrom(pointCell, lastCellConnected) : IsEnergyConnectedToCommandCenterAtCell(pointCell))
                            lastCellConnected = pointCell;
                        else
                            LayerEnergy[x, y] = 0;
                    }
                });
            }

            NEnergyMapChanges++;
			LayerEnergyUpdated = true;

			_LockEnergy.Exit();
		}

		public void AddEntityEnergy(ZXEntity entity, Point center, int radius)
		{
			UpdateEntityEnergy(entity, center, 1, radius);
		}

		/// <summary>
		/// Removals never run the connectivity sweep, since UpdateEntityEnergy sweeps only for
		/// positive offsets.
		/// </summary>
		public void RemoveEntityEnergy(ZXEntity entity, Point center, int radius)
		{
			UpdateEntityEnergy(entity, center, -1, radius);
		}
		public bool HasCellEnergy(int x, int y)
		{
			return LayerEnergy[x, y] != 0;
		}

        /// <summary>
        /// Right and Bottom are exclusive, and an empty rectangle returns true; the &lt;= 0 test on
        /// a uint is true only for 0.
        /// </summary>
        public bool HasCellAreaEnergy(Rectangle cellArea)
        {
            for (int x = cellArea.Left; x < cellArea.Right; x++)
            {
                for (int y = cellArea.Top; y < cellArea.Bottom; y++)
                {
                    if (LayerEnergy[x, y] <= 0)
                        return false;
                }
            }
            return true;
        }

        public uint GetEnergyValueAtCell(int x, int y)
        {
            return LayerEnergy[x, y];
        }

        public uint GetEnergyValueAtCell(Point cell)
        {
            return LayerEnergy[cell.X, cell.Y];
        }

        /// <summary>
        /// Returns true at the first CommandCenter with a path, where a non-null FindPath result
        /// means a path exists; returns false when no command center exists or none is reachable.
        /// </summary>
        public bool IsEnergyConnectedToCommandCenterAtCell(Point cell)
        {
            foreach (var commandCenter in DXGame.Current.EntitiesOfType<CommandCenter>())
            {
                if (_PFEnergy.FindPath(cell, commandCenter.Cell, uint.MaxValue, false) != null)
                    return true;
            }
            return false;
        }

        public bool IsEnergyConnectedFrom(Point cellOrigin, Point cellDestiny)
        {
            if (_PFEnergy.FindPath(cellOrigin, cellDestiny, uint.MaxValue, false) != null)
                return true;
            return false;
        }

        /// <summary>
        /// Paints a rectangle into the working entity buffer, grown from its top-left corner to at
        /// least MinEntityColorWidth per side. With width 2, a 1x1 entity at (10,5) covers x 10..11
        /// and y 5..6. The index walks row-major, and cells off the grid are skipped while the
        /// index still advances.
        /// </summary>
        public void UpdateEntityMinimap(Rectangle area, Color color)
		{
			area.Width = Math.Max(area.Width, MinEntityColorWidth);
			area.Height = Math.Max(area.Height, MinEntityColorWidth);

			int colorInArgb = color.ToArgb();
			int index = area.Top * DXWorldGrid.NCells + area.Left;
			for (int y = area.Top; y < area.Bottom; y++)
			{
                if (y < 0 || y >= DXWorldGrid.NCells)
                {
                    index += DXWorldGrid.NCells;
                    continue;
                }

				for (int x = area.Left; x < area.Right; x++)
				{
                    if (x < 0 || x >= DXWorldGrid.NCells)
                    {
                        index++;
                        continue;
                    }

					// An empty cell takes the colour directly, because opaque ARGB values are
					// negative ints that Math.Max against 0 would drop. Overlapping entities keep
					// the larger signed ARGB value, whatever the draw order.
					if (_CurrentLayerEntities[index] == 0)
					{
						_CurrentLayerEntities[index] = colorInArgb;
					}
					else
					{
						_CurrentLayerEntities[index] = Math.Max(_CurrentLayerEntities[index], colorInArgb);
					}
					index++;
				}

				// Steps back by the row width and down one row; skipped rows instead add NCells
				// directly, which keeps the index at area.Left.
				index = index - area.Width + DXWorldGrid.NCells;
			}
		}

		/// <summary>
		/// Clears the shadow in the working buffer, and the fog in the single fog layer, for cells
		/// in a disc around position. watchRange is increased by one, and cells with dx*dx + dy*dy
		/// strictly below its square count. With range 3, (3,2) gives 13 &lt; 16 and is seen, while
		/// (4,0) gives 16 and is not. Unless ignoreOpaque is set, each cell must also pass
		/// IsCellVisibleThoughOpaqueFrom.
		/// </summary>
		public void UpdateEntityWatch(Point position, int watchRange, bool ignoreOpaque = false)
		{
            int index = 0;

			watchRange++;
			int maxDistanceSquared = watchRange * watchRange;
			int oy = 0;
			int ox = 0;
			int q1 = 0;

            var px = new Point();

            for (int j = -watchRange; j <= watchRange; j++)
			{
				oy = position.Y + j;
                if (oy < 0 || oy >= DXWorldGrid.NCells)
					continue;

                px.Y = oy;

                q1 = j * j;
				// oy becomes the row's start offset in the flat arrays.
				oy *= DXWorldGrid.NCells;
				for (int i = -watchRange; i <= watchRange; i++)
				{
					ox = position.X + i;
                    px.X = ox;

                    if (ox < 0 || ox >= DXWorldGrid.NCells || q1 + i * i >= maxDistanceSquared )
						continue;

					
					index = oy + ox;
					if (ignoreOpaque)
					{
						if (_CurrentLayerShadow[index] != _ColorTransparent)
						{
							_CurrentLayerShadow[index] = _ColorTransparent;
						}

						if (LayerFog[index] != _ColorTransparent)
                        {
                            LayerFog[index] = _ColorTransparent;
                            // Only fog changes raise a flag here; shadow changes are published by
                            // the caller's swap.
                            LayerFogUpdated = true;
                        }
                    
					}
					else
					{
						if (_CurrentLayerShadow[index] != _ColorTransparent && DXWorldGrid.IsCellVisibleThoughOpaqueFrom(position, px, 2u))
						{
							_CurrentLayerShadow[index] = _ColorTransparent;
						}

                        if(LayerFog[index] != _ColorTransparent && DXWorldGrid.IsCellVisibleThoughOpaqueFrom(position, px, 2u))
                        {
                            LayerFog[index] = _ColorTransparent;
                            LayerFogUpdated = true;
                        }
                    }
				}
			}
		}

        /// <summary>
        /// Reads the published shadow, where any cell not holding the shadow colour is watched;
        /// flat indices outside the array return false.
        /// </summary>
        public bool IsCellWatched(Point cell)
        {
            int index = cell.Y * DXWorldGrid.NCells + cell.X;
            if (index < 0 || index >= LayerShadow.Length)
                return false;
            return LayerShadow[index] != _ColorShadow;
        }

        public bool IsCellWatched(int x, int y)
        {
            int index = y * DXWorldGrid.NCells + x;
            if (index < 0 || index >= LayerShadow.Length)
                return false;
            return LayerShadow[index] != _ColorShadow;
        }

        public bool IsCellExplored(Point cell)
        {
            return IsCellExplored(cell.X, cell.Y);
        }

        /// <summary>
        /// Explored means the fog colour has been cleared at least once, and fog is never restored
        /// after Create.
        /// </summary>
        public bool IsCellExplored(int x, int y)
        {
            int index = y * DXWorldGrid.NCells + x;
            if (index < 0 || index >= LayerFog.Length)
                return false;
            return LayerFog[index] != _ColorFog;
        }

        /// <summary>
        /// Rebuilds the entity layer from scratch, drawing only entities that have a minimap colour
        /// and stand on a watched cell, then swaps the buffer into LayerEntities.
        /// </summary>
        private void UpdateEntitiesOnMiniMap()
		{
			Array.Clear(_CurrentLayerEntities, 0, _CurrentLayerEntities.Length);

			foreach (ZXEntity entity in DXGame.Current.EntitiesOfType<ZXEntity>())
			{
				if (entity._MiniMapColor.HasValue && IsCellWatched(entity.Cell))
				{
					UpdateEntityMinimap(entity.CellArea, entity._MiniMapColor.Value);
				}
			}
            _CurrentLayerEntities = Interlocked.Exchange(ref LayerEntities, _CurrentLayerEntities);
            LayerEntitiesUpdated = true;
		}

		/// <summary>
		/// Resets the working buffer to shadow and reveals around every watcher whose entity is not
		/// a disabled Building (non-building entities always count). It then publishes the buffer
		/// by swap. The fog flag is raised too, because watchers clear fog directly.
		/// </summary>
		private void UpdateShadow()
		{
            for (int i = 0; i < _CurrentLayerShadow.Length; i++)
            {
                _CurrentLayerShadow[i] = _ColorShadow;
            }
            foreach (CMapWatcher watcher in DXGame.Current.ComponentsOfType<CMapWatcher>())
			{
                if ((watcher.Entity as Building)?.Enabled ?? true)
                    UpdateEntityWatch(watcher.Entity.Cell, watcher.Params.WatchRange, watcher.Params.WatchThroughOpaque);
			}

            _CurrentLayerShadow = Interlocked.Exchange(ref LayerShadow, _CurrentLayerShadow);
            LayerShadowUpdated = true;
            LayerFogUpdated = true;
        }

		public override void OnStartUpdate()
		{
		}

		/// <summary>
		/// On every NFramesToUpdateShadow period reported by IsIAIterationModule, swaps the shadow
		/// buffers. The new working buffer is refilled with shadow, or with transparent when
		/// ShadowEnabled is false.
		/// </summary>
		public override void OnFinishUpdate()
		{
			if(DXGame.Current.IsIAIterationModule(NFramesToUpdateShadow))
			{
				_CurrentLayerShadow = Interlocked.Exchange(ref LayerShadow, _CurrentLayerShadow);

				if(!ShadowEnabled)
				{
					for(int i = 0; i < _CurrentLayerShadow.Length; i++)
					{
						_CurrentLayerShadow[i] = _ColorTransparent;
					}
				}
				else
				{
					for (int i = 0; i < _CurrentLayerShadow.Length; i++)
					{
                        _CurrentLayerShadow[i] = _ColorShadow;
					}
				}		

				LayerShadowUpdated = true;
                LayerFogUpdated = true;
            }

			// After the first NFramesToUpdateEntities * 10 (40) iterations, and only once
			// LayerEntitiesUpdated has been reset, this swaps the entity buffers on each entity
			// period. It then clears the buffer now held as working.
			if (DXGame.Current.IAIterationInt > NFramesToUpdateEntities * 10 &&
                !LayerEntitiesUpdated && 
                DXGame.Current.IsIAIterationModule(NFramesToUpdateEntities))
			{
                _CurrentLayerEntities = Interlocked.Exchange(ref LayerEntities, _CurrentLayerEntities);

				LayerEntitiesUpdated = true;

				Array.Clear(_CurrentLayerEntities, 0, _CurrentLayerEntities.Length);
			}
		}
	}
}
