/*
 * Base class for player-side structures that decides whether one may be placed or built at a cell,
 * and explains any refusal through PlacementError. CanBePlacedAt checks energy coverage, diagonal
 * contact, same-type spacing, building margins and overlapping resource areas. CanBuildAt then
 * checks the terrain target, adjacency limits, nearby oil, indirect crowding of neighbours and
 * nearby enemies. Both ask the base class first and return at the first failed rule. Both turn any
 * exception into a refusal unless a debugger is attached. The class also caches the template that
 * can upgrade into it and its menu image.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DXVision;
using DXVision.Serialization;
using System.ComponentModel;
using System.Drawing;

namespace ZX.Entities
{
    internal abstract class Structure : CommandableEntity
    {
        /// <summary>
        /// Set during construction; RefreshEnabledState keeps the structure disabled while it is
        /// true.
        /// </summary>
        bool isBeingBuilt = false;
        bool isBeingRepaired = false;
        bool createdByUpgrading;
        /// <summary>
        /// Cached result of TemplateThatCanUpgradeToThis; stays null while no template matches.
        /// </summary>
        DXEntityTemplate templateThatCanUpgradeToThis;
        /// <summary>
        /// Cached result of GetImageForMenuItem.
        /// </summary>
        DXProjectImage image;

        public Structure()
        {
            // New structures default to the player team.
            Team = ZXTeamType.Player;
        }

        public bool IsBeingBuilt
        {
            get { return isBeingBuilt; }
            set { isBeingBuilt = value; }
        }

        public bool IsBeingRepaired
        {
            get { return isBeingRepaired; }
            set { isBeingRepaired = value; }
        }

        public bool CreatedByUpgrading
        {
            get { return createdByUpgrading; }
            set { createdByUpgrading = value; }
        }

        public DXEntityTemplate TemplateThatCanUpgradeToThis
        {
            get
            {
                // Takes the first ZXEntity among the template entities whose default params name
                // this runtime type as UpgradeTo. A null outcome is not cached, so the search
                // repeats on every read until a match exists.
                if(templateThatCanUpgradeToThis == null)
                    templateThatCanUpgradeToThis = GameMain.GetInstance().EntitiesOfTemplates.OfType<ZXEntity>().FirstOrDefault(a => a.GetDefaultParams()?.UpgradeTo == GetType())?.Template;
                return templateThatCanUpgradeToThis;
            }
        }

        public virtual bool IsRotated
        {
            // Counts as rotated only when taller than wide, so a square size reads as not rotated.
            get { return Size.Width < Size.Height; }
            // Any assignment, true or false, swaps Width and Height, so assigning twice restores
            // the original shape.
            set
            {
                float width = Width;
                Width = Height;
                Height = width;
            }
        }

        /// <summary>
        /// Type used by the SameBuildingMargin rule to find buildings that must keep their
        /// distance; it defaults to the exact runtime type, and an override may return another type
        /// so that those entities count as the same.
        /// </summary>
        public virtual Type SameBuildingType
        {
            get { return GetType(); }
        }

        /// <summary>
        /// Hidden from property grids and skipped by serialization, while still returning the base
        /// list.
        /// </summary>
        [Browsable(false)]
        [ExcludeFromSerialization]
        public override List<Type> DefaultComponents
        {
            get { return base.DefaultComponents; }
        }

        public virtual void RefreshEnabledState()
        {
            // Here Enabled is simply the inverse of IsBeingBuilt; SystemForBuildings calls this
            // after changing a building's energy flag.
            if (IsBeingBuilt)
                Enabled = false;
            else
                Enabled = true;
        }

        protected override DXObject OnCreateSceneObject(DXObjectState initialState = null)
        {
            DXObject obj = base.OnCreateSceneObject(initialState);
            obj.PixelVisibilityMode = DXObject.TPixelVisibilityMode.CannotSelectBehindTransparentPixels;

            return obj;
        }

        public override bool CanBePlacedAt(int Cell_X, int Cell_Y)
        {
            try
            {
                // Cell_X and Cell_Y are the candidate cell; each rule below returns at its first
                // failure and leaves its message in PlacementError.
                if (!base.CanBePlacedAt(Cell_X, Cell_Y))
                    return false;

                // Energy coverage is only demanded once the level has a command center; before
                // that any cell passes this rule.
                if(ZXLevelState.GetCurrent().CurrentCommandCenter != null)
                {
                    if(!FogOfWarSystem.Current.HasEnergy(Cell_X, Cell_Y))
                    {
                        PlacementError = string.Format(LocalText.buildingsCanOnlyBePlacedInCommandCenterArea);
                        return false;
                    }
                }

                if(GetDefaultParams().DisableDiagonalBuilding)
                {
                    // Only buildings that also disable diagonal building take part, and they are
                    // matched by their CellX and CellY alone.
                    var disableDiagonalBuildings = GameMain.GetInstance().EntitiesOfType<Building>().Where(by => by.GetDefaultParams().DisableDiagonalBuilding);

                    bool leftTop = disableDiagonalBuildings.Any(by => by.CellX == Cell_X - 1 && by.CellY == Cell_Y - 1);
                    bool top = disableDiagonalBuildings.Any(by => by.CellX == Cell_X && by.CellY == Cell_Y - 1);
                    bool rightTop = disableDiagonalBuildings.Any(by => by.CellX == Cell_X + 1 && by.CellY == Cell_Y - 1);
                    bool leftBottom = disableDiagonalBuildings.Any(by => by.CellX == Cell_X - 1 && by.CellY == Cell_Y + 1);
                    bool rightBottom = disableDiagonalBuildings.Any(by => by.CellX == Cell_X + 1 && by.CellY == Cell_Y + 1);
                    bool bottom = disableDiagonalBuildings.Any(by => by.CellX == Cell_X && by.CellY == Cell_Y + 1);
                    bool left = disableDiagonalBuildings.Any(by => by.CellX == Cell_X - 1 && by.CellY == Cell_Y);
                    bool right = disableDiagonalBuildings.Any(by => by.CellX == Cell_X + 1 && by.CellY == Cell_Y);

                    // A diagonal neighbour refuses only when neither orthogonal cell between them
                    // holds such a building; e.g. one at (x-1, y-1) blocks unless another stands
                    // at (x, y-1) or (x-1, y).
                    if (leftTop && !top && !left ||
                        rightTop && !top && !right ||
                        rightBottom && !bottom && !right ||
                        leftBottom && !bottom && !left)
                    {
                        PlacementError = string.Format(LocalText.thisBuildingCannotBeBuiltDiagonallyToBuildingWhichDisablesDiagonal);
                        return false;
                    }
                }

                // Each existing entity of SameBuildingType has its cell area grown by the margin,
                // and the candidate cell may not fall inside it.
                if(GetDefaultParams().SameBuildingMargin > 0)
                {
                    foreach (var item in DXGame.Current.EntitiesOfType(SameBuildingType))
                    {
                        Rectangle diagonalSelectionArea = item.CellArea.Enlarge(GetDefaultParams().SameBuildingMargin);
                        if(diagonalSelectionArea.Contains(Cell_X, Cell_Y))
                        {
                            PlacementError = string.Format(LocalText.minimumDistanceToSameBuildingIs, GetDefaultParams().SameBuildingMargin);
                            return false;
                        }
                    }
                }


                // Margins apply unless this structure ignores them, and they always apply while
                // there is no command center.
                if(!GetDefaultParams().IgnoreBuildingsMargin || ZXLevelState.GetCurrent().CurrentCommandCenter == null)
                {
                    var resourceType = GetDefaultParams().ResourceCollectionType;
                    var resourceRadius = GetDefaultParams().ResourceCollectionRadius;
                    // Candidate's collection area: a single cell grown by the collection radius.
                    var resourceArea = new Rectangle(Cell_X, Cell_Y, 1, 1).Enlarge(resourceRadius);

                    foreach (var item in DXGame.Current.EntitiesOfType<Building>())
                    {
                        // Other buildings that ignore margins are skipped entirely, including by
                        // the resource check.
                        if (!item.GetDefaultParams().IgnoreBuildingsMargin)
                        {
                            // This structure's own margin, measured around each other building.
                            if (GetDefaultParams().BuildingMargin > 0)
                            {
                                Rectangle diagonalSelectionArea = item.CellArea.Enlarge(GetDefaultParams().BuildingMargin);
                                if (diagonalSelectionArea.Contains(Cell_X, Cell_Y))
                                {
                                    PlacementError = string.Format(LocalText.minimumDistanceToBlockIs1);
                                    return false;
                                }
                            }

                            // The other building's margin can refuse even when this structure's
                            // margin is zero; that building's name goes into the message.
                            if (item.GetDefaultParams().BuildingMargin > 0)
                            {
                                Rectangle diagonalSelectionArea = item.CellArea.Enlarge(item.GetDefaultParams().BuildingMargin);
                                if (diagonalSelectionArea.Contains(Cell_X, Cell_Y))
                                {
                                    PlacementError = string.Format(LocalText.minimumDistanceToBuildingOfTypeIs, item.GetDefaultParams().Name);
                                    return false;
                                }
                            }

                            // Resource overlap only matters between collectors of the same
                            // resource type, and only when this structure has a positive radius.
                            if (resourceType != ZXResourceActivityType.None && resourceRadius > 0 && item.GetDefaultParams().ResourceCollectionType == resourceType)
                            {
                                if (item.ActivityArea.IntersectsWith(resourceArea))
                                {
                                    // Rectangle.Intersect shrinks the copy to the shared cells. A
                                    // single collectable cell of this type in that area refuses
                                    // placement, while a shared area with nothing to collect is
                                    // allowed.
                                    Rectangle intersect = item.ActivityArea;
                                    intersect.Intersect(resourceArea);
                                    for (int x = intersect.X; x < intersect.Right; x++)
                                    {
                                        for (int y = intersect.Y; y < intersect.Bottom; y++)
                                        {
                                            if (TerrainResourceMap.CanCollectResource(DXSystem.Get<TerrainResourceMap>()[x, y], resourceType))
                                            {
                                                PlacementError = string.Format(LocalText.foundOverlapWithOtherTypeOfResources);
                                                return false;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // Clears any message left by an earlier failed attempt.
                PlacementError = null;
                return true;
            }
            catch when (!DXGame.IsDebuggerAttached)
            {
                PlacementError = string.Format(LocalText.buildingsCanOnlyBePlacedInCommandCenterArea);
                return false;
            }
        }

        /// <summary>
        /// Apart from the base call, these checks read the structure's own CellArea and Cell rather
        /// than the arguments, so they judge the position it currently occupies.
        /// </summary>
        public override bool CanBuildAt(int Cell_X, int Cell_Y)
        {
            try
            {
                if (!base.CanBuildAt(Cell_X, Cell_Y))
                    return false;

                var grid = DXSystem.Get<TerrainResourceMap>();
                // BuildingTarget selects at most one terrain requirement; other values add none
                // here.
                if (GetDefaultParams().BuildingTarget == ZXBuildingTargetType.NearWood)
                {
                    if (!grid.HasAdjacentResource(CellArea, ZXTerrainResourceType.Wood, false))
                    {
                        PlacementError = string.Format(LocalText.noSourceOfWoodWasFound);
                        return false;
                    }
                }
                else if (GetDefaultParams().BuildingTarget == ZXBuildingTargetType.NearSea)
                {
                    // A sea site needs adjacent sea, at least 3 sea cells in the area grown by 1
                    // and at least 6 in the area grown by 2; e.g. 4 and 5 fails on the last test.
                    if (!grid.HasAdjacentResource(CellArea, ZXTerrainResourceType.Sea, false) ||
                        grid.CountResourceCells(CellArea.Enlarge(1), ZXTerrainResourceType.Sea) < 3 ||
                        grid.CountResourceCells(CellArea.Enlarge(2), ZXTerrainResourceType.Sea) < 6)
                    {
                        PlacementError = string.Format(LocalText.noSourceOfWaterWasFound);
                        return false;
                    }
                }
                else if (GetDefaultParams().BuildingTarget == ZXBuildingTargetType.NearGrass)
                {
                    if (!grid.HasAdjacentResource(CellArea, ZXTerrainResourceType.Grass, false))
                    {
                        PlacementError = string.Format(LocalText.noSourceOfFoodWasFound);
                        return false;
                    }
                }
                else if (GetDefaultParams().BuildingTarget == ZXBuildingTargetType.NearMineral)
                {
                    // Any one of stone, iron or gold adjacent is enough.
                    if (!grid.HasAdjacentResource(CellArea, ZXTerrainResourceType.Stone, false) &&
                        !grid.HasAdjacentResource(CellArea, ZXTerrainResourceType.Iron, false) &&
                        !grid.HasAdjacentResource(CellArea, ZXTerrainResourceType.Gold, false))
                    {
                        PlacementError = string.Format(LocalText.noSourceOfStoneIronGoldWasFound);
                        return false;
                    }
                }
                else if (GetDefaultParams().BuildingTarget == ZXBuildingTargetType.OilSource)
                {
                    // The footprint must equal an oil source's cell area exactly; a partial
                    // overlap fails.
                    if (!GameMain.GetInstance().EntitiesOfType<OilSource>().Any(p => p.CellArea == CellArea))
                    {
                        PlacementError = string.Format(LocalText.thisBuildingCanOnlyBeBuiltInTheOilSource);
                        return false;
                    }
                }


                if (GetDefaultParams().MaxBuildingsAdjacent > 0)
                {
                    // Gates may reach the limit itself, while walls and other buildings may reach
                    // one more. Other buildings count buildings that touch an orthogonal side.
                    if (this is Gate)
                    {
                        // For each neighbouring cell, diagonals included, the entities under mask
                        // 8192u in the 3x3 block centred on it are counted, ignoring portable
                        // machine weapons; any block above the limit refuses.
                        if (CellArea.GetAdjacentCells(true)
                                       .Any(a => DXWorldGrid.EntitiesAtCellArea(new Rectangle(a.X - 1, a.Y - 1, 3, 3), 8192u)
                                                            .Count(b => !(b is MachineWeaponPortable)) > GetDefaultParams().MaxBuildingsAdjacent))
                        {
                            PlacementError = string.Format(LocalText.maximumNumberOfBuildingsAdjacentExceeded);
                            return false;
                        }
                    }
                    else if (this is Wall)
                    {
                        // Walls scan each 3x3 block centred on the cells around Cell; e.g. with a
                        // limit of 2, a block holding 4 counted entities refuses.
                        for (int x = Cell.X - 1; x <= Cell.X + 1; x++)
                        {
                            for (int y = Cell.Y - 1; y <= Cell.Y + 1; y++)
                            {
                                if (DXWorldGrid.EntitiesAtCellArea(new Rectangle(x - 1, y - 1, 3, 3), 8192u).Count(c => !(c is MachineWeaponPortable)) > GetDefaultParams().MaxBuildingsAdjacent + 1)
                                {
                                    PlacementError = string.Format(LocalText.maximumNumberOfBuildingsAdjacentExceeded);
                                    return false;
                                }
                            }
                        }
                    }
                    else if (GetCountAdjacentBuildings(false) > GetDefaultParams().MaxBuildingsAdjacent + 1)
                    {
                        PlacementError = string.Format(LocalText.maximumNumberOfBuildingsAdjacentExceeded);
                        return false;
                    }
                }

                // Counts neighbouring cells, diagonals included, that are available under mask
                // 8193u; too few reuses the adjacency-exceeded message.
                if (GetDefaultParams().MinEmptyCellsAdjacent > 0 && CellArea.GetAdjacentCells(true).Count(a => DXWorldGrid.IsCellAvailable(a, 8193u)) < GetDefaultParams().MinEmptyCellsAdjacent)
                {
                    PlacementError = string.Format(LocalText.maximumNumberOfBuildingsAdjacentExceeded);
                    return false;
                }

                if (!GetDefaultParams().IgnoreBuildingsMargin)
                {
                    // Except for oil-source buildings, no neighbouring cell may be oil terrain;
                    // ExistCell keeps off-map neighbours from being indexed.
                    if (GetDefaultParams().BuildingTarget != ZXBuildingTargetType.OilSource)
                    {
                        foreach (var point in CellArea.GetAdjacentCells(true))
                        {
                            if (DXWorldGrid.ExistCell(point) && TerrainResourceMap.GetCurrent()[point.X, point.Y] == ZXTerrainResourceType.Oil)
                            {
                                PlacementError = string.Format(LocalText.cannotBePlacedInTheOilSourceArea);
                                return false;
                            }
                        }
                    }

                    // An orthogonal neighbour that belongs to a building with a limit above 1 must
                    // not already have more adjacent buildings than this structure's own limit, or
                    // more than that limit plus 2 when diagonals count.
                    foreach (var point in CellArea.GetAdjacentCells(false))
                    {
                        var building = GameMain.GetInstance().EntitiesOfType<Building>().FirstOrDefault(a =>
                        {
                            if (a.GetDefaultParams().MaxBuildingsAdjacent > 1)
                                return a.CellArea.Contains(point);
                            return false;
                        });

                        if (building != null)
                        {
                            if (building.GetCountAdjacentBuildings(false) > GetDefaultParams().MaxBuildingsAdjacent || building.GetCountAdjacentBuildings(true) > GetDefaultParams().MaxBuildingsAdjacent + 2)
                            {
                                PlacementError = string.Format(LocalText.cannotBePlacedTooCloseIndirectlyToBuilding);
                                return false;
                            }
                        }
                    }

                    // Repeats the test over diagonal neighbours too, allowing one more orthogonal
                    // neighbour, and adds an empty-cell check.
                    foreach (var point in CellArea.GetAdjacentCells(true))
                    {
                        var building = GameMain.GetInstance().EntitiesOfType<Building>().FirstOrDefault(q => q.GetDefaultParams().MaxBuildingsAdjacent > 1 && q.CellArea.Contains(point));

                        if (building != null)
                        {
                            if (building.GetCountAdjacentBuildings(false) > GetDefaultParams().MaxBuildingsAdjacent + 1 || building.GetCountAdjacentBuildings(true) > GetDefaultParams().MaxBuildingsAdjacent + 2)
                            {
                                PlacementError = LocalText.cannotBePlacedTooCloseIndirectlyToBuilding;
                                return false;
                            }

                            // Number of this structure's cells that fall in the neighbour's area
                            // grown by 1; e.g. a 2x2 structure lying wholly inside it gives 4.
                            int intersection;
                            {
                                var intersect = CellArea;
                                var area = building.CellArea.Enlarge(1);
                                intersect.Intersect(area);
                                intersection = intersect.Width * intersect.Height;
                            }

                            // The neighbour must keep at least MinEmptyCellsAdjacent plus that
                            // many available surrounding cells.
                            if (building.CellArea.GetAdjacentCells(true).Count(a => DXWorldGrid.IsCellAvailable(a, 8193u)) < GetDefaultParams().MinEmptyCellsAdjacent + intersection)
                            {
                                PlacementError = LocalText.cannotBePlacedTooCloseIndirectlyToBuilding;
                                return false;
                            }
                        }
                    }
                }

                // Checked last, after all the layout rules.
                if(HasNearEnemies)
                {
                    PlacementError = LocalText.cannotBePlacedNearEnemies;
                    return false;
                }

                return true;
            }
            catch when (!DXGame.IsDebuggerAttached)
            {
                PlacementError = string.Format(LocalText.buildingsCanOnlyBePlacedInCommandCenterArea);
                return false;
            }
        }

        private IEnumerable<Point> GetAdjacentCells(bool diagonal)
        {
            // Neighbouring cells that exist on the map and are not covered by any Building.
            return CellArea.GetAdjacentCells(diagonal).Where(a => DXWorldGrid.ExistCell(a) && !GameMain.GetInstance().EntitiesOfType<Building>().Any(b => b.CellArea.Contains(a)));
        }

        private int GetCountAdjacentBuildings(bool diagonal)
        {
            // Counts buildings, not cells: buildings that ignore margins are skipped, and one
            // touching several adjacent cells counts once. The border-area test narrows the
            // candidates before each is checked against the adjacent cells.
            var borderArea = CellArea.Enlarge(1);
            var cells = CellArea.GetAdjacentCells(diagonal);

            return GameMain.GetInstance().EntitiesOfType<Building>().Where(c => !c.GetDefaultParams().IgnoreBuildingsMargin).Where(b => b.CellArea.IntersectsWith(borderArea))
                        .Count(a => cells.Any(d => a.CellArea.Contains(d)));

        }

        public override string GetPlacementHint(int Cell_X, int Cell_Y)
        {
            // Resource yield is computed for this footprint recentred on the candidate cell; an
            // empty result falls back to the base hint.
            ZXResourcesCost requirements = DXSystem.Get<TerrainResourceMap>().CalculateResourceYield(CellArea.SetCenter(Cell_X, Cell_Y), this);
            if (requirements.IsEmpty)
                return base.GetPlacementHint(Cell_X, Cell_Y);

            StringBuilder builder = new StringBuilder();
            if (requirements.Food > 0)
                builder.AppendFormat(LocalText.needsFood + ": " + requirements.Food);
            if (requirements.Wood > 0)
                builder.AppendFormat(LocalText.needsWood + ": " + requirements.Wood);
            if (requirements.Stone > 0)
                builder.AppendFormat(LocalText.needsStone + ": " + requirements.Stone);
            if (requirements.Iron > 0)
                builder.AppendFormat(LocalText.needsIron + ": " + requirements.Iron);
            if (requirements.Oil > 0)
                builder.AppendFormat(LocalText.needsOil + ": " + requirements.Oil);
            // Gold is listed only for collectors with a positive radius and is shown net of
            // GoldGen; e.g. 10 gold with GoldGen 4 reads 6.
            if (GetDefaultParams().ResourceCollectionRadius > 0 && requirements.Gold > 0)
                builder.AppendFormat(LocalText.needsGold + ": " + (requirements.Gold - GetDefaultParams().GoldGen));

            return builder.ToString().Trim('\n');
        }

        public bool HasNearEnemies
        {
            // True when any entity under mask 6291456u lies within radius
            // ZXGlobal.MinRadiusFreeForEnemiesToEnableBuilding around Cell.
            get { return DXWorldGrid.AnyEntityInCellCircle(Cell, ZXGlobal.MinRadiusFreeForEnemiesToEnableBuilding, 6291456u); }
        }

        protected override void OnDisposedFromPool()
        {
            base.OnDisposedFromPool();
            // Clears the construction flag after the base pool disposal runs.
            IsBeingBuilt = false;
        }

        public override float SelectorAreaFactor
        {
            get
            {
                // The factor depends on footprint width only; e.g. a 3-wide structure gets 1.18,
                // and any width outside 1 to 5 gets 1.12.
                switch (CellSize.Width)
                {
                    case 1:
                        return 1.5f;
                    case 2:
                        return 1.125f;
                    case 3:
                        return 1.18f;
                    case 4:
                        return 1.25f;
                    case 5:
                        return 1.25f;
                    default:
                        return 1.12f;
                }
            }
        }

        public override DXProjectImage GetImageForMenuItem()
        {
            // Looked up once by Structures category and runtime type name. If neither that lookup
            // nor the base yields an image, the search repeats on the next call.
            if (image == null)
                image = DXProject.Current.ImageGallery.Values.FirstOrDefault(a => a.CategoryName == ImageCategories.Structures && a.Name == GetType().Name);
            if (image == null)
                image = base.GetImageForMenuItem();
            return image;
        }

        public override bool HasFloor
        {
            get { return true; }
        }

        public override uint PathfindingBlockMask
        {
            get
            {
                // The same mask is passed to the gate and wall adjacency counts.
                return 8192u;
            }
        }
    }
}
