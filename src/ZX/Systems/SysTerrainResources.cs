/*
 * Holds the terrain type of every map cell in a square [x, y] grid and answers questions about it.
 * These cover a colour image of the grid, the yield of an entity's resource activity from nearby
 * terrain, whether an area touches a terrain, and how many cells of a terrain an area holds.
 * Create allocates the grid and must run before the instance members, and the static Current
 * points at the last instance created. IsTerrainAvailableFor is static and maps activities to
 * terrain without touching any grid.
 */
using DXPlatform;
using DXVision;
using System;
using System.Drawing;
using System.Linq;
using ZX.Entities;
using ZX.GameSystems;

namespace ZX.Systems
{
    class SysTerrainResources : ZXSystem
    {
        public static SysTerrainResources Current { get; set; }
        public ZXTerrainResourceType[,] TerrainResourceCells { get; set; }
        /// <summary>
        /// Reads [x, y] straight from the grid, so out-of-range indices throw
        /// IndexOutOfRangeException.
        /// </summary>
        public ZXTerrainResourceType this[int x, int y]
        {
            get { return TerrainResourceCells[x, y]; }
        }

        public override void OnWorldCreated()
        {
            base.OnWorldCreated();
        }

        /// <summary>
        /// Allocates a square grid of level.NCells per side, with every cell starting as Sea.
        /// </summary>
        public void Create(DXLevel level)
        {
            Current = this;
            TerrainResourceCells = new ZXTerrainResourceType[level.NCells, level.NCells];

            for (int i = 0; i < level.NCells; i++)
            {
                for (int j = 0; j < level.NCells; j++)
                {
                    TerrainResourceCells[i, j] = ZXTerrainResourceType.Sea;
                }
            }
        }

        /// <summary>
        /// Draws one pixel per cell at (i, j) = [i, j], using the first dimension for both sides
        /// because Create makes the grid square. Each listed type has its own colour, and None is
        /// drawn transparent.
        /// </summary>
        public DXImage GetResourcesMapImage()
        {
            int l = TerrainResourceCells.GetLength(0);
            Bitmap bmp = new Bitmap(l, l);
            DXHelper_Image.LockBitmap data = new DXHelper_Image.LockBitmap(bmp);
            data.LockBits();

            for (int i = 0; i < l; i++)
            {
                for (int j = 0; j < l; j++)
                {
                    var powerUpType = TerrainResourceCells[i, j];
                    if(powerUpType == ZXTerrainResourceType.None)
                    {
                        data.SetPixel(i, j, Color.Transparent);
                    }
                    if (powerUpType == ZXTerrainResourceType.Sea)
                    {
                        data.SetPixel(i, j, Color.MidnightBlue);
                    }
                    if (powerUpType == ZXTerrainResourceType.Earth)
                    {
                        data.SetPixel(i, j, Color.Wheat);
                    }
                    if (powerUpType == ZXTerrainResourceType.Gold)
                    {
                        data.SetPixel(i, j, Color.Gold);
                    }
                    if (powerUpType == ZXTerrainResourceType.Grass)
                    {
                        data.SetPixel(i, j, Color.LightGreen);
                    }
                    if (powerUpType == ZXTerrainResourceType.Iron)
                    {
                        data.SetPixel(i, j, Color.LightSkyBlue);
                    }
                    if (powerUpType == ZXTerrainResourceType.Mountain)
                    {
                        data.SetPixel(i, j, Color.Black);
                    }
                    if (powerUpType == ZXTerrainResourceType.Oil)
                    {
                        data.SetPixel(i, j, Color.Purple);
                    }
                    if (powerUpType == ZXTerrainResourceType.Stone)
                    {
                        data.SetPixel(i, j, Color.DarkGray);
                    }
                    if (powerUpType == ZXTerrainResourceType.Wood)
                    {
                        data.SetPixel(i, j, Color.DarkGreen);
                    }
                }
            }

            data.UnlockBits();
            return bmp;
        }

        /// <summary>
        /// Starts from the entity's fixed supply and generation values, and adds a terrain bonus
        /// only when the entity has a collection activity and a non-zero radius. Counted cells lie
        /// in cellArea enlarged by the radius and clipped to the grid. Cells inside cellArea are
        /// excluded, as are cells where EntitiesAtCell with mask 2048u returns any entity.
        /// </summary>
        public ZXResourcesCost GetResourcesAtAreaFor(Rectangle cellArea, ZXEntity entity)
        {
            var qparams = entity.Params;
            var getFromEntity = new ZXResourcesCost()
            {
                Workers = qparams.WorkersSupply,
                Food = qparams.FoodSupply,
                Energy = qparams.EnergySupply,
                Gold = qparams.GoldGen,
                Wood = qparams.WoodGen,
                Stone = qparams.StoneGen,
                Iron = qparams.IronGen,
                Oil = qparams.OilGen,
            };

            if (qparams.ResourceCollectionType == ZXResourceActivityType.None || qparams.ResourceCollectionRadius == 0)
            {
                return getFromEntity;
            }

            // Every enum value is seeded with 0, so the lookups below never miss.
            var dictionary_terrain = DXHelper_Enum.GetValues<ZXTerrainResourceType>().ToDictionary((v) => v, (v) => 0);
            var area = cellArea.Enlarge(qparams.ResourceCollectionRadius);
            area.Intersect(new Rectangle(0, 0, TerrainResourceCells.GetLength(0), TerrainResourceCells.GetLength(0)));

            for (int i = area.X; i < area.Right; i++)
            {
                for (int j = area.Y; j < area.Bottom; j++)
                {
                    if (!cellArea.Contains(i, j) && DXWorldGrid.EntitiesAtCell(i, j, 2048u).Count <= 0)
                        dictionary_terrain[TerrainResourceCells[i, j]]++;
                }
            }

            var mapTheme = ZXMapTheme.Current;

            // Each bonus is Math.Ceiling(count x factor x ResourceCollectionCellValue). Example:
            // farming over 5 free grass cells with a cell value of 0.5 gives ceil(2.5) = 3 food.
            // Hunting weighs wood, grass and earth cells by the map theme's food factors.
            if(qparams.ResourceCollectionType == ZXResourceActivityType.Hunting)
            {
                getFromEntity.Food += (int)Math.Ceiling( ( (dictionary_terrain[ZXTerrainResourceType.Wood] * mapTheme.TreesFoodFactor) +
                    (dictionary_terrain[ZXTerrainResourceType.Grass] * mapTheme.GrassFoodFactor) +
                    (dictionary_terrain[ZXTerrainResourceType.Earth] * mapTheme.EarthFoodFactor)) * qparams.ResourceCollectionCellValue);
            }

            if (qparams.ResourceCollectionType == ZXResourceActivityType.Fishing)
            {
                getFromEntity.Food += (int)Math.Ceiling(((dictionary_terrain[ZXTerrainResourceType.Sea] * 1f)) * qparams.ResourceCollectionCellValue);
            }

            if (qparams.ResourceCollectionType == ZXResourceActivityType.Farming)
            {
                getFromEntity.Food += (int)Math.Ceiling(((dictionary_terrain[ZXTerrainResourceType.Grass] * 1f)) * qparams.ResourceCollectionCellValue);
            }

            if (qparams.ResourceCollectionType == ZXResourceActivityType.WoodCutting)
            {
                getFromEntity.Wood += (int)Math.Ceiling(((dictionary_terrain[ZXTerrainResourceType.Wood] * 1f)) * qparams.ResourceCollectionCellValue);
            }

            // Mining weighs each gold cell at 20 before the cell value, against 1 for stone and
            // iron. OilExtraction matches none of these branches, so it returns only the entity's
            // base values.
            if (qparams.ResourceCollectionType == ZXResourceActivityType.Mining)
            {
                getFromEntity.Stone += (int)Math.Ceiling(((dictionary_terrain[ZXTerrainResourceType.Stone] * 1f)) * qparams.ResourceCollectionCellValue);
                getFromEntity.Iron += (int)Math.Ceiling(((dictionary_terrain[ZXTerrainResourceType.Iron] * 1f)) * qparams.ResourceCollectionCellValue);
                getFromEntity.Gold += (int)Math.Ceiling(((dictionary_terrain[ZXTerrainResourceType.Gold] * 20)) * qparams.ResourceCollectionCellValue);
            }

            return getFromEntity;
        }

        /// <summary>
        /// True when any on-grid cell adjacent to area has the given terrain; diagonal neighbours
        /// are included when allowDiagonals is set, and off-grid neighbours are skipped via
        /// ExistCell.
        /// </summary>
        public bool IsCellAreaNextToTerrain(Rectangle area, ZXTerrainResourceType terrain, bool allowDiagonals)
        {
            var adjacents = area.GetAdjacentCells(allowDiagonals);
            foreach (var cell in adjacents)
            {
                if (DXWorldGrid.ExistCell(cell) && this.TerrainResourceCells[cell.X, cell.Y] == terrain)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// The area is clamped to the level bounds first. Unlike GetResourcesAtAreaFor, cells
        /// inside the area are counted and occupied cells are not excluded.
        /// </summary>
        public int CountResourcesInArea(Rectangle area, ZXTerrainResourceType terrain)
        {
            int count = 0;
            area = DXHelper_Rectangle.RectConstrainedTo(area, new Rectangle(0, 0, DXLevel.Current.NCells, DXLevel.Current.NCells));

            for (int i = area.X; i < area.Right; i++)
            {
                for (int j = area.Y; j < area.Bottom; j++)
                {
                    if (TerrainResourceCells[i, j] == terrain)
                        count++;
                }
            }
            return count;
        }

        /// <summary>
        /// Maps each activity to the terrain it can work; None and any value without a case return
        /// false.
        /// </summary>
        public static bool IsTerrainAvailableFor(ZXTerrainResourceType terrain, ZXResourceActivityType activity)
        {
            switch(activity)
            {
                case ZXResourceActivityType.None:
                    return false;
                case ZXResourceActivityType.Farming:
                    return terrain == ZXTerrainResourceType.Grass;
                case ZXResourceActivityType.Fishing:
                    return terrain == ZXTerrainResourceType.Sea;
                case ZXResourceActivityType.Hunting:
                    return terrain == ZXTerrainResourceType.Wood || terrain == ZXTerrainResourceType.Grass || terrain == ZXTerrainResourceType.Earth;
                case ZXResourceActivityType.Mining:
                    return terrain == ZXTerrainResourceType.Stone || terrain == ZXTerrainResourceType.Gold || terrain == ZXTerrainResourceType.Iron;
                case ZXResourceActivityType.WoodCutting:
                    return terrain == ZXTerrainResourceType.Wood;
                case ZXResourceActivityType.OilExtraction:
                    return terrain == ZXTerrainResourceType.Oil;
                default:
                    return false;
            }
        }
    }
}
