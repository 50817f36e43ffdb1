/*
 * Builds a complete random level from a seed and size: it picks a theme, sizes the world grid and
 * stacks noise layers into land, water, mountains, grass and trees. It then places the command
 * center near the middle and flood-fills outward to find the cells reachable from it. Next come
 * doom villages, treasures, stone, iron and gold formations, oil sources, starting units, ravens
 * and an infection layer. Every placement reads and zeroes the shared free-space mask
 * acceptableCCSpace, so the order of the steps decides what can overlap. Failed quality checks
 * re-seed and restart the whole build, and the result is a DXLevel whose unit generators and
 * global event list are filled in last.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using DXVision;
using ZX.Components;
using ZX.Entities;
using ZX.GameSystems;

namespace ZX.GameSystems
{
    /// <summary>
    /// Stateless apart from the public debug flag; all generation runs inside Create.
    /// </summary>
    static class ZXLevelGenerator
    {
        /// <summary>
        /// Upper bound of each random shift applied to the noise sampling origin, so every layer
        /// reads a different part of the noise field.
        /// </summary>
        const double Offset2D = 1000;
        /// <summary>
        /// Land dispersion base, varied by LandDispersionVariation and the theme's factor through
        /// DXMath.Variate before being used for both axes of the land noise.
        /// </summary>
        const double LandDispersionBase = 0.03;
        const double LandDispersionVariation = 0.025;
        const double VegetationDispersion = 0.03;
        const double VegetationDispersionVariation = 0.025;
        /// <summary>
        /// Cells by which the outside mask is grown to form cellsOutsideOfPlayableArea; also the
        /// inset for raven positions and the outward shift of the unit generators.
        /// </summary>
        const int BorderCellsMargin = 10;
        /// <summary>
        /// The command center footprint is enlarged by this many cells to measure surrounding
        /// forest; a total tree value below MinForestValue rejects the map.
        /// </summary>
        const int MinMarginForest = 11;
        const int MinForestValue = 18;
        /// <summary>
        /// Dispersion shared by the stone, iron and gold noise layers.
        /// </summary>
        const double MineralsDispersion = 0.07f;
        const int StoneFormationMinDistance = 5;
        const int IronFormationMinDistance = 18;
        /// <summary>
        /// Radius of the circle cut out of the gold layer around the command center.
        /// </summary>
        const int GoldFormationMinDistance = 36;
        /// <summary>
        /// When true, doom villages, ravens and the infection layer are skipped; terrain, resources
        /// and the event schedule are still generated.
        /// </summary>
        public static bool Debug_SkipZombies = false;
        /// <summary>
        /// Wraps the loose arguments into ZXRandomLevelParams and delegates to the main overload.
        /// </summary>
        public static DXLevel Create(int seed, int nCells, ZXMapThemeType theme = ZXMapThemeType.None)
        {
            return Create(new ZXRandomLevelParams(seed, nCells, theme));
        }
        /// <summary>
        /// May overwrite p.Seed and call itself again when a generated map fails a check, so the
        /// caller's params object can leave with a different seed. It also resets DXWorldGrid and
        /// ZXLevelState.Current.LevelEvents.
        /// </summary>
        public static DXLevel Create(ZXRandomLevelParams p)
        {
            // Every random choice below draws from this one generator in sequence, so adding,
            // removing or reordering a draw changes all later results for the same seed.
            var rand = new DXRandom(p.Seed);
            DXLog.Write("种子随机地图创建：" + p.Seed);
            var theme = ZXMapTheme.AllThemes[ZXMapThemeType.Hell];
            // ThemeType None picks a random entry from AllThemes; any other value looks up that
            // theme directly.
            if(p.ThemeType == ZXMapThemeType.None)
            {
                theme = ZXMapTheme.AllThemes.Values.RandomElement(rand);
            }
            else
            {
                theme = ZXMapTheme.AllThemes[p.ThemeType];
            }
            int nCells = p.NCells;
            float factorPlayableArea = 1;
            // The size is clamped to 128..512, and a value that is not a power of two is rounded
            // up to the next one. The ratio is kept in factorPlayableArea: 200 becomes 256 with
            // factor 0.78125, and 300 becomes 512 with factor about 0.586.
            nCells = DXMath.Limit(128, nCells, 512);
            
            if(!DXHelper_Number.IsPower2(nCells))
            {
                if(nCells <= 128)
                {
                    factorPlayableArea = nCells / 128f;
                    nCells = 128;
                }
                else if (nCells <= 256)
                {
                    factorPlayableArea = nCells / 256f;
                    nCells = 256;
                }
                else if (nCells <= 512)
                {
                    factorPlayableArea = nCells / 512f;
                    nCells = 512;
                }
            }

            //=========================================
            double lxBase = rand.NextDouble() * Offset2D;
            double lyBase = rand.NextDouble() * Offset2D;
            double baseIndex = rand.NextDouble() * Offset2D;

            // The grid is created at the final size before the cell-to-scene conversions in the
            // mask loop below use it.
            DXWorldGrid.Create(nCells);

            //=================================================
            //==============Create land ower water====================
            //=================================================
            var cellsOutsideOfCircle = new DXNoyseLayer(nCells);
            // Square scene area for the playable fraction, enlarged by 1. Cells whose scene point
            // falls outside it get value 1 in cellsOutsideOfCircle, and all others stay 0.
            var circleRectangle = DXWorldGrid.GetSceneSquareArea(nCells, factorPlayableArea).Enlarge(1);
            for(int x = 0; x < nCells; x++)
            {
                for(int y = 0; y < nCells; y++)
                {
                    if(!circleRectangle.Contains(DXWorldGrid.ScenePointFromWorldCell(x, y)))
                    {
                        cellsOutsideOfCircle[x, y] = 1;
                    }
                }
            }
            // Cloned before enlarging, so cellsOutsideOfCircle keeps the tight border while
            // cellsOutsideOfPlayableArea adds a BorderCellsMargin band for resources, treasures,
            // oil and infection.
            var cellsOutsideOfPlayableArea = cellsOutsideOfCircle.Clone();
            cellsOutsideOfPlayableArea.Enlarge(BorderCellsMargin);
            
            var mapLayerLandWater = new DXNoyseLayer(nCells);
            // The varied dispersion is used for both axes of the land noise, with the theme's
            // octave count.
            double landDispersion = DXMath.Variate(LandDispersionBase, LandDispersionVariation, theme.LandDispersionFactor);
            mapLayerLandWater.FillWithNoyse(baseIndex, landDispersion, landDispersion, lxBase, lyBase, theme.LandOctaves);
            // Moves the sampling origin so the next noise layer is not a copy of this one; the
            // same step follows every later fill.
            lxBase += rand.NextDouble() * Offset2D;
            lyBase += rand.NextDouble() * Offset2D;
            // Raises every outside cell by 1 before thresholding, which pushes the border area
            // above the land threshold.
            mapLayerLandWater.Add(cellsOutsideOfCircle);
            // Binary land mask: the noise is cut at the theme's LandWaterFactor, and this mask
            // later gates grass, trees and the free-space mask.
            var layerLand = mapLayerLandWater.Clone();
            layerLand.TruncateTo01(theme.LandWaterFactor, 1);

            var mapDrawer = new ZXMapDrawer(nCells);
            mapDrawer.ThemeType = theme.MapThemeType;

            //=========water
            mapDrawer.LayerTerrain.Fill(ZXMapLayerTerrainType.Water);
            // The terrain starts as all water; cells where layerLand passes 0.5 become earth.
            mapDrawer.LayerTerrain.Add(layerLand, ZXMapLayerTerrainType.Earth, 0.5);


            // Create mountains
            var mapLayerMouatains = mapLayerLandWater.Clone();
            // Mountains reuse the land noise with the border bump removed again, so no mountain
            // lands outside the square. They are cut at the theme's MountainLandFactor instead.
            mapLayerMouatains.Substract(cellsOutsideOfCircle);
            var mountains = mapLayerMouatains.Clone();
            mountains.TruncateTo01(theme.MountainLandFactor, 2);
            mapDrawer.LayerObjects.Add(mountains, ZXMapLayerObjectType.Mountain, 0.5);



            //=================================================
            //==============Create trees and grass ============
            //=================================================
            var mapLayerForest = new DXNoyseLayer(nCells);
            // Vegetation noise, restricted below to the inside area and then multiplied by
            // layerLand so water cells carry no vegetation.
            double vegetationDispersion = DXMath.Variate(VegetationDispersion, VegetationDispersionVariation, theme.VegetationDispersionFactor);
            mapLayerForest.FillWithNoyse(baseIndex, VegetationDispersion, VegetationDispersion, lxBase, lyBase, theme.VegetationOctaves);
            lxBase += rand.NextDouble() * Offset2D;
            lyBase += rand.NextDouble() * Offset2D;
            mapLayerForest.Substract(cellsOutsideOfCircle);
            mapLayerForest.MultiplyWith(layerLand);

            // Contrast 2 is applied before both the grass cut and the tree cut, so both thresholds
            // act on the sharpened values.
            mapLayerForest.SetContrast(2);
            var layerGrass = mapLayerForest.Clone();
            // Grass is the part of the vegetation noise above GrassEarthFactor; it is painted on
            // terrain and later excluded from minerals, oil and the second tree layer.
            layerGrass.TruncateTo01(theme.GrassEarthFactor, 1);
            mapDrawer.LayerTerrain.Add(layerGrass, ZXMapLayerTerrainType.Grass, 0.5);

            //tree regions
            var layerTrees = mapLayerForest.Clone();
            // Mountains are subtracted so tree regions never overlap mountain objects.
            layerTrees.Substract(cellsOutsideOfCircle);
            layerTrees.Substract(mountains);

            var treesRegions1 = layerTrees.Clone();
            // Threshold is ForestGrassFactor times GrassEarthFactor applied to the same vegetation
            // values as grass.
            treesRegions1.TruncateTo01(theme.ForestGrassFactor * theme.GrassEarthFactor, 1); //only on grass

            //tree regions2
            var forestThickness2 = new DXNoyseLayer(nCells);
            // A separate 2-octave noise gives forest on plain earth: it is restricted to land and
            // has grass, the outside band and mountains removed before its own ForestEarthFactor
            // cut.
            forestThickness2.FillWithNoyse(baseIndex, VegetationDispersion, VegetationDispersion, lxBase, lyBase, 2);
            lxBase += rand.NextDouble() * Offset2D;
            lyBase += rand.NextDouble() * Offset2D;
            forestThickness2.MultiplyWith(layerLand); //sólo en la tierra
            forestThickness2.Substract(layerGrass);
            forestThickness2.Substract(cellsOutsideOfCircle);
            forestThickness2.Substract(mountains);
            var treesRegions2 = forestThickness2.Clone();
            treesRegions2.TruncateTo01(theme.ForestEarthFactor, 1);

            // Both tree masks are merged into treesRegions1; later steps use this combined mask
            // for the forest check and oil exclusion.
            treesRegions1.Add(treesRegions2);
            mapDrawer.LayerObjects.Add(treesRegions1, ZXMapLayerObjectType.Tree, 0.5);


            //=================================================
            //==============Central hole (command center)=======================
            //=================================================
            var acceptableCCSpace = layerLand.Clone();
            acceptableCCSpace.Substract(treesRegions1);
            acceptableCCSpace.Substract(mountains);
            acceptableCCSpace.Substract(cellsOutsideOfCircle);
            acceptableCCSpace.TruncateTo01(0.5, 1);
            DXEntity commandCenter = EntityTemplates.Buildings.CommandCenter.CreateInstance(null);
            commandCenter.Cell = new Point(nCells / 2, nCells / 2);
            // Searches near the map center for a free area with 4 extra cells on each side of the
            // command center footprint; the building is then centered in that area.
            var commandCenterArea = acceptableCCSpace.GetAreaNearPoint(commandCenter.CellX, commandCenter.CellY, commandCenter.CellSize.Width + 4, commandCenter.CellSize.Height + 4);
            if (!commandCenterArea.HasValue)
            {
                // No suitable area means the map cannot be used, so generation aborts with an
                // exception instead of re-seeding.
                throw new Exception("指挥中心无法放置。");
            }
            commandCenter.Cell = commandCenterArea.Value.GetCenter();
            mapDrawer.ExtraEntities.Add(commandCenter);
            // Requires at least MinForestValue of tree value within MinMarginForest cells of the
            // command center. Otherwise a new seed is drawn and the whole map is regenerated from
            // the start.
            if (treesRegions1.GetTotalValueOnArea(commandCenter.CellArea.Enlarge(MinMarginForest)) < MinForestValue)
            {
                p.Seed = rand.NextSignedInt();
                return Create(p);//#bad
            }
            //Snow water
            if (mapDrawer.Theme.MapThemeType == ZXMapThemeType.AL)
            {
                var snowWater = EntityTemplates.Water.Snow_A.CreateInstance(null);
                snowWater.Area = new RectangleF(-1000, -1000, 2000, 2000);
                snowWater.Angle = 320;
                mapDrawer.ExtraEntities.Add(snowWater);
            }

            //=================================================
            //=================geology========================
            //=================================================
            

            //accesible cells
            bool[,] visitedCells = new bool[nCells, nCells];
            var accesibleCells = new bool[nCells, nCells] ;
            // Capacity is preset to avoid regrowing the queue on large maps.
            var queue = new Queue<Point>(20000);
            foreach (var c in commandCenter.CellArea.GetAdjacentCells(true))
            {
                queue.Enqueue(c);
            }
            while(queue.Count > 0)
            {
                var c = queue.Dequeue();
                // Blocked cells are still marked visited, so they are dequeued once and never
                // expanded.
                visitedCells[c.X, c.Y] = true;
                if(acceptableCCSpace[c.X, c.Y] < 1)
                {
                    continue;
                }
                accesibleCells[c.X, c.Y] = true;
                if(c.X > 1)
                {
                    if(!visitedCells[c.X-1, c.Y])
                    {
                        // Neighbors are marked visited when queued, not when dequeued, so no cell
                        // enters the queue twice.
                        visitedCells[c.X - 1, c.Y] = true;
                        queue.Enqueue(new Point(c.X - 1, c.Y));
                    }
                }
                if (c.Y > 1)
                {
                    if (!visitedCells[c.X, c.Y - 1])
                    {
                        visitedCells[c.X, c.Y - 1] = true;
                        queue.Enqueue(new Point(c.X, c.Y - 1));
                    }
                }
                if (c.X < nCells - 1)
                {
                    if (!visitedCells[c.X + 1, c.Y])
                    {
                        visitedCells[c.X + 1, c.Y] = true;
                        queue.Enqueue(new Point(c.X + 1, c.Y));
                    }
                }
                if (c.Y < nCells - 1)
                {
                    if (!visitedCells[c.X, c.Y + 1])
                    {
                        visitedCells[c.X, c.Y + 1] = true;
                        queue.Enqueue(new Point(c.X, c.Y + 1));
                    }
                }
            }

            // Unreachable free cells are cleared from the mask, so later placements only land in
            // the region connected to the base. The command center footprint is then cleared too.
            for (int x = 0; x < nCells; x++)
            {
                for (int y = 0; y < nCells; y++)
                {
                    if(!accesibleCells[x,y])
                    {
                        acceptableCCSpace[x, y] = 0;
                    }
                }
            }
            acceptableCCSpace.SetRectangle(commandCenter.CellArea, 0);


            if (!Debug_SkipZombies)
            {
                //====================================================
                //==================Village Doom=================
                //======================================================
                var doomVillagesCenters = new List<(Point, int)>();
                // Upper bound is +1 because Next excludes it, so the theme range is inclusive. A
                // zombie factor below 0.5 halves the count with integer division: 3 becomes 1.
                int nDoomVillages = rand.Next(theme.NumDoomVillages.First, theme.NumDoomVillages.Last + 1);
                if(p.FactorZombiePopulation < 0.5f)
                {
                    nDoomVillages = nDoomVillages / 2;
                }
                for (int i = 0; i < nDoomVillages; i++)
                {
                    // Radius is 6..11.
                    int radiusDoomVillage = rand.Next(6, 12);
                    // A village must sit between 16 + radius and nCells/2 - 60 - radius from the
                    // command center by DistanceMaxAxis. On a 128 map the upper bound is 4 -
                    // radius, which is always below the lower bound, so the loop breaks. On a 256
                    // map with radius 11 the ring is 27..57.
                    if (nCells / 2 - 60 - radiusDoomVillage < 16 + radiusDoomVillage)
                    {
                        break;
                    }
                    Point centerDoomVillage = new Point();
                    // Rejection sampling: retries until the center is reachable, lies inside the
                    // ring and is at least 20 cells from every earlier village center.
                    do
                    {
                        centerDoomVillage.X = rand.Next(radiusDoomVillage, nCells - radiusDoomVillage);
                        centerDoomVillage.Y = rand.Next(radiusDoomVillage, nCells - radiusDoomVillage);
                    }
                    while (!accesibleCells[centerDoomVillage.X, centerDoomVillage.Y]
                    ||
                    centerDoomVillage.DistanceMaxAxis(commandCenter.Cell) < 16 + radiusDoomVillage
                    ||
                    centerDoomVillage.DistanceMaxAxis(commandCenter.Cell) > nCells / 2 - 60 - radiusDoomVillage
                    ||
                    doomVillagesCenters.Any(c => c.Item1.DistanceTo(centerDoomVillage) < 20)
                    );

                    // Clears a disc of the village radius: non-earth, non-grass terrain becomes
                    // earth, objects are removed, and the cells are marked free and reachable for
                    // the buildings placed next.
                    DXHelper_Circle.ProcessCells(centerDoomVillage, radiusDoomVillage, nCells, (x, y) =>
                    {
                        if(mapDrawer.LayerTerrain[x,y] != ZXMapLayerTerrainType.Earth && mapDrawer.LayerTerrain[x, y] != ZXMapLayerTerrainType.Grass)
                        {
                            mapDrawer.LayerTerrain[x, y] = ZXMapLayerTerrainType.Earth;
                        }
                        mapDrawer.LayerObjects[x, y] = ZXMapLayerObjectType.None;
                        acceptableCCSpace[x, y] = 1;
                        accesibleCells[x, y] = true;
                        return true;
                    });

                    doomVillagesCenters.Add((centerDoomVillage, radiusDoomVillage));

                    DXEntity doomMainBuilding = null;
                    // Radii 9..11 get the large main building and 6..8 the medium one. Its
                    // footprint is then zeroed in the free mask.
                    if (radiusDoomVillage > 8)
                    {
                        doomMainBuilding = EntityTemplates.Buildings.DoomBuildingLarge.CreateInstance(rand);
                    }
                    else
                    {
                        doomMainBuilding = EntityTemplates.Buildings.DoomBuildingMedium.CreateInstance(rand);
                    }
                    doomMainBuilding.Cell = centerDoomVillage;
                    // Every doom building gets the zombie population factor as its infection
                    // factor.
                    doomMainBuilding.GetComponent<CInfectionNest>().Configuration.InfectedFactor = p.FactorZombiePopulation;
                    mapDrawer.ExtraEntities.Add(doomMainBuilding);
                    acceptableCCSpace.SetRectangle(doomMainBuilding.CellArea, 0);

                    int nDoomBuildings = 0;

                    // Walks points around the main building. Points beyond the village radius
                    // return false; every other point returns true whether or not a building was
                    // placed.
                    doomMainBuilding.Cell.ProcessNearPoints(false, (x, y) =>
                    {
                        if (doomMainBuilding.Cell.DistanceTo(x, y) > radiusDoomVillage)
                        {
                            return false;
                        }

                        // Only a value of 4 out of 0..4 skips a point, so about one point in five
                        // is skipped before any space check.
                        if (rand.Next(5) > 3)
                        {
                            return true;
                        }

                        DXEntity newBuilding = null;
                        // The count cycles medium, small, small, medium and so on. Small buildings
                        // need the 4x4 box starting one cell up-left to be fully free, and medium
                        // ones need the 5x5 box starting two cells up-left.
                        if (nDoomBuildings % 3 > 0)
                        {
                            var rect = new Rectangle(x - 1, y - 1, 4, 4);
                            if (acceptableCCSpace.GetMinValueOnArea(rect) == 0)
                            {
                                return true;
                            }
                            newBuilding = EntityTemplates.Buildings.DoomBuildingSmall.CreateInstance(rand);
                            newBuilding.Cell = new Point(x, y);
                        }
                        else
                        {
                            var rect = new Rectangle(x - 2, y - 2, 5, 5);
                            if (acceptableCCSpace.GetMinValueOnArea(rect) == 0)
                            {
                                return true;
                            }
                            newBuilding = EntityTemplates.Buildings.DoomBuildingMedium.CreateInstance(rand);
                            newBuilding.Cell = new Point(x, y);
                        }
                        nDoomBuildings++;

                        newBuilding.GetComponent<CInfectionNest>().Configuration.InfectedFactor = p.FactorZombiePopulation;
                        mapDrawer.ExtraEntities.Add(newBuilding);
                        // Zeroing the new footprint keeps later buildings from overlapping it,
                        // because their free checks will see zeros here.
                        acceptableCCSpace.SetRectangle(newBuilding.CellArea, 0);
                        return true;
                    }
                    );
                }
            }

            //=============================================
            //==================Treasures===========================
            //==============================================
            //tresures
            //select places
            int nTreasures = rand.Next(theme.NumTreasures.First, theme.NumTreasures.Last + 1);
            var treasureTemplate = theme.TemplateRuinTreasure;
            var freeTreasureSites = new List<Point>(1000);
            // Scans candidate top-left cells 20 cells in from each edge. Every cell of the
            // treasure template footprint must be free, inside the playable band and earth
            // terrain. It must also be out of range 8 of the command center but within range 15 +
            // nCells/5 of it, which is 66 on a 256 map.
            for (int x = 20; x < nCells - 20; x++)
            {
                for (int y = 20; y < nCells - 20; y++)
                {
                    int nr = 1;
                    for (int xr = x; xr < x + treasureTemplate.Width; xr++)
                    {
                        for (int yr = y; yr < y + treasureTemplate.Height; yr++)
                        {
                            if (acceptableCCSpace[xr, yr] == 0 ||
                            cellsOutsideOfPlayableArea[xr, yr] == 1 ||
                            mapDrawer.LayerTerrain[xr, yr] != ZXMapLayerTerrainType.Earth
                            || commandCenter.Cell.InRange(xr, yr, 8)
                            || ! commandCenter.Cell.InRange(xr, yr, 15 + nCells / 5)
                            )
                            {
                                nr = 0;
                                // The break only leaves the inner loop; nr stays 0, so remaining
                                // cells cannot re-validate the site.
                                break;
                            }
                        }
                    }
                    if (nr > 0)
                    {
                        freeTreasureSites.Add(new Point(x, y));
                    }
                }
            }
            // Marks treasure footprints with 1; mineral layers subtract it and oil placement
            // rejects any cell where it is 1.
            var cantPutTreasureOiloSources = new DXNoyseLayer(nCells);
            var treasurePoints = new List<Point>();
            for (int i = 0; i < nTreasures; i++)
            {
                //site
                Point point;
                while (true)
                {
                    // A random candidate is redrawn while it lies within range 15 of an already
                    // placed treasure.
                    point = freeTreasureSites.RandomElement(rand);
                    if (treasurePoints.Any(c => c.InRange(point, 15)))
                    {
                        continue;
                    }
                    break;
                }
                //create treasure
                var treasure = treasureTemplate.CreateInstance(rand);
                treasure.Cell = point;
                mapDrawer.ExtraEntities.Add(treasure);
                treasurePoints.Add(point);
                cantPutTreasureOiloSources.SetRectangle(treasure.CellArea, 1);

                //minerals for treasure
                int nSources = rand.Next(2, 5);
                var cellsUsedByTreasure = new List<Point>();
                for (int isource = 0; isource < nSources; isource++)
                {
                    DXEntityTemplate sourceTemplate = null;

                    // 35% of sources are gold. Otherwise randValue is 0..99 plus the treasure's
                    // distance from the command center minus 15 per source. At distance 40 with 2
                    // sources the range is 10..109, giving 19% oil, 25% iron, 30% stone and 26%
                    // wood, so farther treasures with fewer sources lean toward oil and iron.
                    if(rand.Next(100) < 35)
                    {
                        sourceTemplate = EntityTemplates.InteractiveObjects.PickableGold;
                    }
                    else
                    {
                        int randValue = rand.Next(100) + (int)(DXExtensions_Point.DistanceTo(commandCenter.Cell, point)) - nSources * 15;

                        if (randValue > 90)
                        {
                            sourceTemplate = EntityTemplates.InteractiveObjects.PickableOil;
                        }
                        else if (randValue > 65)
                        {
                            sourceTemplate = EntityTemplates.InteractiveObjects.PickableIron;
                        }
                        else if (randValue > 35)
                        {
                            sourceTemplate = EntityTemplates.InteractiveObjects.PickableStone;
                        }
                        else
                        {
                            sourceTemplate = EntityTemplates.InteractiveObjects.PickableWood;
                        }
                    }

                        var source = (PickableItem)sourceTemplate.CreateInstance(rand);
                    Point cell;
                    do
                    {
                        // Redraws until the cell differs from those already used by this treasure,
                        // so no two sources share a cell.
                        cell = treasure.CellArea.GetRandomPoint(rand);
                    } while (cellsUsedByTreasure.Contains(cell));
                    cellsUsedByTreasure.Add(cell);
                    source.Cell = cell;
                    // A source is only added when its cell is still free in the mask. Gold gets
                    // quantity 500 and every other type 10.
                    if (acceptableCCSpace[source.CellX, source.CellY] >= 1)
                    {
                        if (sourceTemplate == EntityTemplates.InteractiveObjects.PickableGold)
                        {
                            source.Quantity = 500;
                        }
                        else
                        {
                            source.Quantity = 10;
                        }
                        mapDrawer.ExtraEntities.Add(source);
                    }
                }
            }
            //============================iron stone gold


            //Stone
            DXNoyseLayer layerStone;
            int ntries = 0;
            do
            {
                // Stone candidates: fresh noise limited to the free, non-grass playable area with
                // treasure sites removed, then reduced in a radius-5 circle around the command
                // center.
                var layerLandStone = new DXNoyseLayer(nCells);
                layerLandStone.FillWithNoyse(baseIndex, MineralsDispersion, MineralsDispersion, lxBase, lyBase, 0);
                lxBase += rand.NextDouble() * Offset2D;
                lyBase += rand.NextDouble() * Offset2D;
                layerLandStone.Substract(cellsOutsideOfPlayableArea);
                layerLandStone.MultiplyWith(acceptableCCSpace);
                layerLandStone.Substract(layerGrass);
                layerLandStone.Substract(cantPutTreasureOiloSources);
                layerLandStone.SubstractCircle(commandCenter.CellX, commandCenter.CellY, 5, 0.5, 1);
                layerStone = layerLandStone.Clone();
                layerStone.TruncateTo01(theme.StoneEarthFactor, 1);
                // Multiplying by the free mask again keeps the thresholded stone off occupied
                // cells.
                layerStone.MultiplyWith(acceptableCCSpace);
                // Stone is accepted only when at least 4 stone value lies in the area from
                // DXHelper_Rectangle.FromCenter around the command center with size 20. Each retry
                // samples a new noise origin.
                if (layerStone.GetTotalValueOnArea(DXHelper_Rectangle.FromCenter(commandCenter.Cell, 20)) >= 4)
                {
                    break;
                }
                ntries++;
                // After 100 rejected stone layers the whole map is regenerated with a new seed,
                // and the iron loop below does the same.
                if(ntries == 100)
                {
                    p.Seed = rand.NextSignedInt();
                    return Create(p);//#bad
                }
            } while (true);


            //Iron
            DXNoyseLayer layerIron;
            ntries = 0;
            do
            {
                var layerLandIron = new DXNoyseLayer(nCells);
                layerLandIron.FillWithNoyse(baseIndex, MineralsDispersion, MineralsDispersion, lxBase, lyBase, 0);
                lxBase += rand.NextDouble() * Offset2D;
                lyBase += rand.NextDouble() * Offset2D;
                layerLandIron.Substract(cellsOutsideOfPlayableArea);
                layerLandIron.MultiplyWith(acceptableCCSpace);
                layerLandIron.Substract(layerGrass);
                layerLandIron.Substract(cantPutTreasureOiloSources);
                // Iron uses a larger radius-18 cut around the base and needs at least 10 value
                // inside the size-50 area around it.
                layerLandIron.SubstractCircle(commandCenter.CellX, commandCenter.CellY, 18, 0.5, 1);

                layerIron = layerLandIron.Clone();
                layerIron.TruncateTo01(theme.IronEarthFactor, 1);
                layerIron.MultiplyWith(acceptableCCSpace);
                if (layerIron.GetTotalValueOnArea(DXHelper_Rectangle.FromCenter(commandCenter.Cell, 50)) >= 10)
                {
                    break;
                }
                ntries++;
                if (ntries == 100)
                {
                    p.Seed = rand.NextSignedInt();
                    return Create(p);//#bad
                }
            } while (true);

            //Gold
            var layerLandGold = new DXNoyseLayer(nCells);
            layerLandGold.FillWithNoyse(baseIndex, MineralsDispersion, MineralsDispersion, lxBase, lyBase, 0);
            lxBase += rand.NextDouble() * Offset2D;
            lyBase += rand.NextDouble() * Offset2D;
            layerLandGold.Substract(cellsOutsideOfPlayableArea);
            layerLandGold.MultiplyWith(acceptableCCSpace);
            layerLandGold.Substract(layerGrass);
            layerLandGold.SubstractCircle(commandCenter.CellX, commandCenter.CellY, GoldFormationMinDistance, 0.5, 1);
            layerLandGold.DeleteAloneCells(theme.GoldEarthFactor);
            layerLandGold.Substract(cantPutTreasureOiloSources);
            var layerGold = layerLandGold.Clone();
            layerGold.TruncateTo01(theme.GoldEarthFactor, 1);
            layerGold.MultiplyWith(acceptableCCSpace);

            // The three mineral masks are written to the object layer only now, after all three
            // have been accepted.
            mapDrawer.LayerObjects.Add(layerStone, ZXMapLayerObjectType.MineralStone, 0.5);
            mapDrawer.LayerObjects.Add(layerIron, ZXMapLayerObjectType.MineralIron, 0.5);
            mapDrawer.LayerObjects.Add(layerGold, ZXMapLayerObjectType.MineralGold, 0.5);


            //===============================
            //============Oil======================
            //=======================================
            int cellsPerOilArea = theme.NCellsPerOilSource;
            for (int xartea = 0; xartea < nCells / cellsPerOilArea; xartea++)
            {
                for (int yartea = 0; yartea < nCells / cellsPerOilArea; yartea++)
                {
                    for (int itry = 0; itry < 500; itry++)
                    {
                        int xoil = xartea * cellsPerOilArea + rand.Next(4, cellsPerOilArea - 4);
                        int yoil = yartea * cellsPerOilArea + rand.Next(4, cellsPerOilArea - 4);
                        int oilSourceOffset = 2;
                        bool validSite = true;
                        // The check window runs from 2 cells before to 3 cells after the 2x2
                        // source on both axes, 6x6 in all. Every cell must be free plain land with
                        // no grass, tree, mountain, mineral or treasure mark.
                        for (int x2 = xoil - oilSourceOffset; x2 < xoil + 2 + oilSourceOffset && validSite; x2++)
                        {
                            for (int y2 = yoil - oilSourceOffset; y2 < yoil + 2 + oilSourceOffset; y2++)
                            {
                                if (acceptableCCSpace[x2, y2] != 1 ||
                                cellsOutsideOfCircle[x2, y2] != 0 ||
                                cellsOutsideOfPlayableArea[x2, y2] != 0 ||
                                layerGrass[x2, y2] != 0 ||
                                treesRegions1[x2, y2] != 0
                                || mountains[x2, y2] != 0
                                || layerStone[x2, y2] != 0
                                || layerIron[x2, y2] != 0
                                || layerGold[x2, y2] != 0
                                || layerLand[x2, y2] != 1
                                || cantPutTreasureOiloSources[x2, y2] == 1
                                )
                                {
                                    // The outer loop condition also tests validSite, so this break
                                    // ends both loops.
                                    validSite = false;
                                    break;
                                }
                            }
                        }
                        if (!validSite)
                        {
                            continue;
                        }
                        var rect = new Rectangle(xoil, yoil, 2, 2);
                        var oilSource = EntityTemplates.Geology.OilSource.CreateInstance(null);
                        oilSource.CellArea = rect;
                        mapDrawer.ExtraEntities.Add(oilSource);
                        // The 2x2 oil footprint is zeroed in the free mask so later steps do not
                        // place on it.
                        acceptableCCSpace.SetRectangle(rect, 0);
                        break;
                    }
                }
            }
            int totalOilBarrels = mapDrawer.ExtraEntities.OfType<OilSource>().Count();


            //go
            for (int i = 0; i < 4; i++)
            {
                var ent = EntityTemplates.Units.Ranger.CreateInstance(null);
                mapDrawer.ExtraEntities.Add(ent);
                ent.Cell = acceptableCCSpace.GetCellNearPoint(commandCenter.CellArea.Right, commandCenter.CellArea.Bottom, 1).Value;
                acceptableCCSpace[ent.CellX, ent.CellY] = 0;
            }
            for (int i = 0; i < 1; i++)
            {
                var ent = EntityTemplates.Units.SoldierRegular.CreateInstance(null);
                mapDrawer.ExtraEntities.Add(ent);
                ent.Cell = acceptableCCSpace.GetCellNearPoint(commandCenter.CellArea.Right, commandCenter.CellArea.Bottom, 1).Value;
                acceptableCCSpace[ent.CellX, ent.CellY] = 0;
            }


            //==================================================
            //=============Initial zombie infection==============
            //===================================================
            var layerLandInfected = new DXNoyseLayer(nCells);
            layerLandInfected.FillWithNoyse(baseIndex, theme.InfectedDispersion, theme.InfectedDispersion, lxBase, lyBase, 0);
            lxBase += rand.NextDouble() * Offset2D;
            lyBase += rand.NextDouble() * Offset2D;
            layerLandInfected.Substract(cellsOutsideOfCircle);
            layerLandInfected.Substract(cellsOutsideOfPlayableArea);
            layerLandInfected.MultiplyWith(acceptableCCSpace);
            layerLandInfected.SubstractCircle(commandCenter.CellX, commandCenter.CellY, theme.MinDistanceForWeakInfected, 0.5, 1);
            // The theme's infected factor scaled by the requested zombie population; cells whose
            // noise is at least 1 minus this value become infected.
            double mapInfectedFactor = theme.InfectedFactor * p.FactorZombiePopulation;
            if (!Debug_SkipZombies)
            {
                int nOgros = rand.Next(theme.NumRavens.First, theme.NumRavens.Last + 1);
                // Places 30 ravens on reachable cells inside the border margin and within nCells/4
                // of the command center by DistanceMaxAxis.
                for (int i = 0; i < 30; i++)
                {
                    Point point;
                    point = new Point();
                    do
                    {
                        point.X = rand.Next(BorderCellsMargin, nCells - BorderCellsMargin);
                        point.Y = rand.Next(BorderCellsMargin, nCells - BorderCellsMargin);
                    }
                    while (! accesibleCells[point.X, point.Y] || point.DistanceMaxAxis(commandCenter.Cell) > nCells / 4);
                    var ent = EntityTemplates.Units.Raven.CreateInstance(rand);
                    ent.Cell = point;
                    mapDrawer.ExtraEntities.Add(ent);
                }
                for (int x = 0; x < nCells; x++)
                {
                    for (int y = 0; y < nCells; y++)
                    {
                        var lv = layerLandInfected[x, y];
                        if (lv < 1 - mapInfectedFactor)
                        {
                            continue;
                        }
                        // Maps the part of the value above the threshold onto 0..4. With factor
                        // 0.3 the threshold is 0.7, so 0.85 gives round(4*0.15/0.3) = 2 and 1.0
                        // gives 4.
                        int lvk = (int)Math.Round(4 * (lv - (1 - mapInfectedFactor)) / (1 - (1 - mapInfectedFactor)));
                        float distToCommandCenter = commandCenter.Cell.DistanceTo(x, y);

                        // A roll of 50+ far enough for medium infected picks powerful, strong or
                        // medium by the further distance checks. Otherwise a roll of 30+ gives
                        // weak infected, and below 30 the cell stays empty. Inside each tier lvk 1
                        // and 2 pick tiers 1 and 2 and other values pick tier 3; powerful splits
                        // at lvk 2.
                        int ptype = rand.Next(0, 100);
                        if (ptype >= 50
                        && distToCommandCenter >= theme.MinDistanceForMediumInfected
                        )
                        {
                            if (ptype >= 60 && distToCommandCenter >= theme.MinDistanceForPowerfulInfected)
                            {
                                if (lvk <= 2)
                                {
                                    mapDrawer.LayerZombies[x, y] = ZXMapLayerZombies.Powerful1;
                                }
                                else
                                {
                                    mapDrawer.LayerZombies[x, y] = ZXMapLayerZombies.Powerful2;
                                }
                            }
                            else if (ptype >= 40 && distToCommandCenter >= theme.MinDistanceForStrongInfected)
                            {
                                if (lvk == 1)
                                {
                                    mapDrawer.LayerZombies[x, y] = ZXMapLayerZombies.Strong1;
                                }
                                else if (lvk == 2)
                                {
                                    mapDrawer.LayerZombies[x, y] = ZXMapLayerZombies.Strong2;
                                }
                                else
                                {
                                    mapDrawer.LayerZombies[x, y] = ZXMapLayerZombies.Strong3;
                                }
                            }
                            else
                            {
                                if (lvk == 1)
                                {
                                    mapDrawer.LayerZombies[x, y] = ZXMapLayerZombies.Medium1;
                                }
                                else if (lvk == 2)
                                {
                                    mapDrawer.LayerZombies[x, y] = ZXMapLayerZombies.Medium2;
                                }
                                else
                                {
                                    mapDrawer.LayerZombies[x, y] = ZXMapLayerZombies.Medium3;
                                }
                            }
                        }
                        else if (ptype >= 30)
                        {
                            if (lvk == 1)
                            {
                                mapDrawer.LayerZombies[x, y] = ZXMapLayerZombies.Weak1;
                            }
                            else if (lvk == 2)
                            {
                                mapDrawer.LayerZombies[x, y] = ZXMapLayerZombies.Weak2;
                            }
                            else
                            {
                                mapDrawer.LayerZombies[x, y] = ZXMapLayerZombies.Weak3;
                            }
                        }
                    }
                }
            }


            //=======
            mapDrawer.Random = rand;

            //=======================
            var level = new DXLevel();
            level.NCells = nCells;
            // FactorPlayableArea is set before CreateDefaultUnitGenerators reads
            // level.PlayableArea.
            level.FactorPlayableArea = factorPlayableArea;
            level.Extension = new ZXLevelExtension(level);
            ((ZXLevelExtension)level.Extension).MapDrawer = mapDrawer;

            mapDrawer.ExtraEntities.AddRange(CreateDefaultUnitGenerators(level));

            // The level event list is global state, so it is cleared before this level's events
            // are added.
            ZXLevelState.Current.LevelEvents.Clear();

            


            // The first event is the win condition at 24 * 100 = 2400 game hours.
            int factorTiempo = 100;
            int NextID = 1;
            ZXLevelEvent levelevent1 = new ZXLevelEvent();
            levelevent1.ID = NextID;
            NextID++;
            levelevent1.GameTimeH = 24 * factorTiempo;
            levelevent1.GameWon = true;
            // Each event gets its own generator seeded from the main one, so its later draws do
            // not touch the map generator.
            levelevent1.Random = new DXRandom(rand.Next());
            ZXLevelState.Current.LevelEvents.Add(levelevent1);

            NextID = 1;
            ZXLevelEvent levelevent5 = new ZXLevelEvent();
            levelevent5.Random = new DXRandom(rand.Next());
            levelevent5.ID = NextID;
            NextID++;
            levelevent5.AttackCommandCenter = true;
            levelevent5.AutoNotifyPlayer = true;
            // Entity counts are written as the type name followed by a count or range in
            // parentheses. The Generators strings refer to the N, S, E and W names given by
            // CreateDefaultUnitGenerators.
            levelevent5.EntityType1 = typeof(ZombieDressedA).Name + "( 550 )"; ;
            levelevent5.EntityType2 = typeof(ZombieMediumA).Name + "( 550 )"; ;
            levelevent5.EntityType3 = typeof(ZombieMediumB).Name + "( 550 )"; ;
            levelevent5.EntityType4 = typeof(ZombieWorkerA).Name + "( 550 )"; ;
            levelevent5.EntityType5 = typeof(ZombieWorkerB).Name + "( 550 )"; ;
            levelevent5.EntityType6 = typeof(ZombieStrongA).Name + "( 50 )"; ;
            levelevent5.EntityType7 = typeof(ZombieHarpy).Name + "( 50 )"; ;
            levelevent5.EntityType8 = typeof(ZombieVenom).Name + "( 50 )"; ;
            levelevent5.TimeToNotifyInAdvance = "24h";
            levelevent5.Generators = "N & S & E & W";
            levelevent5.MaxRepetitions = 1;
            levelevent5.GameTime = "92d";
            levelevent5.ShowCountdown = true;
            levelevent5.MaxFactorUnitsNumberPerRepetition = 200;
            levelevent5.FactorUnitsNumberPerRepetition = 5;
            levelevent5.Message = "Infected coming from every direction!\nTHEY ARE BILLIONS !!";
            levelevent5.ShowMiniMapIndicator = true;
            levelevent5.AllInfectedToCommandCenter = true;
            levelevent5.MaxCellDispersionGeneration = 0;
            levelevent5.FinalSwarm = true;
            // Keeps a handle on this event because levelevent5 is reused for later events; the
            // duration override at the end targets it.
            ZXLevelEvent final = levelevent5;

            ZXLevelState.Current.LevelEvents.Add(levelevent5);

            ZXLevelEvent levelevent1a = new ZXLevelEvent();
            levelevent1a.Random = new DXRandom(rand.Next());
            levelevent1a.ID = NextID;
            NextID++;
            levelevent1a.AttackCommandCenter = true;
            levelevent1a.AutoNotifyPlayer = true;
            levelevent1a.EntityType2 = typeof(ZombieMediumA).Name + "( 4-6 )"; ;
            levelevent1a.EntityType3 = typeof(ZombieMediumB).Name + "( 4-6 )"; ;
            levelevent1a.EntityType4 = typeof(ZombieWorkerA).Name + "( 4-6 )"; ;
            levelevent1a.EntityType5 = typeof(ZombieWorkerB).Name + "( 4-6 )"; ;
            levelevent1a.GameTime = "13d";
            levelevent1a.GameTimeRandomOffset = "1d";
            levelevent1a.TimeToNotifyInAdvance = "8h";
            levelevent1a.RepeatTime = "10d";
            // Periodic wave from 13d, repeated every 10d up to 4 times, with 4-6 of each listed
            // type.
            levelevent1a.Generators = "N | S | E | W";
            levelevent1a.MaxRepetitions = 4;
            levelevent1a.ShowCountdown = true;
            levelevent1a.MaxFactorUnitsNumberPerRepetition = 200;
            levelevent1a.FactorUnitsNumberPerRepetition = 3;
            levelevent1a.ShowMiniMapIndicator = true;
            levelevent1a.MaxCellDispersionGeneration = 8;
            ZXLevelState.Current.LevelEvents.Add(levelevent1a);

            //large swarms
            NextID = 1;
            // Larger swarms from 50d, every 7d, up to 5 times, with wider generation dispersion.
            ZXLevelEvent levelevent5b = new ZXLevelEvent();
            levelevent5b.Random = new DXRandom(rand.Next());
            levelevent5b.ID = NextID;
            NextID++;
            levelevent5b.AttackCommandCenter = true;
            levelevent5b.AutoNotifyPlayer = true;
            levelevent5b.EntityType1 = typeof(ZombieDressedA).Name + "( 25-40 )"; ;
            levelevent5b.EntityType2 = typeof(ZombieMediumA).Name + "( 25-40 )"; ;
            levelevent5b.EntityType3 = typeof(ZombieMediumB).Name + "( 25-40 )"; ;
            levelevent5b.EntityType4 = typeof(ZombieWorkerA).Name + "( 25-40 )"; ;
            levelevent5b.EntityType5 = typeof(ZombieWorkerB).Name + "( 25-40 )"; ;
            levelevent5b.EntityType6 = typeof(ZombieStrongA).Name + "( 3-5 )"; ;
            levelevent5b.GameTimeRandomOffset = "1d";
            levelevent5b.TimeToNotifyInAdvance = "8h";
            levelevent5b.Generators = "N | S | E | W";
            levelevent5b.MaxRepetitions = 5;
            levelevent5b.MaxCellDispersionGeneration = 20;
            levelevent5b.GameTime = "50d";
            levelevent5b.ShowMiniMapIndicator = true;
            levelevent5b.RepeatTime = "7d";
            levelevent5b.ShowCountdown = true;
            levelevent5b.MaxFactorUnitsNumberPerRepetition = 200;
            levelevent5b.FactorUnitsNumberPerRepetition = 3.5f;


            ZXLevelState.Current.LevelEvents.Add(levelevent5b);



            //
            levelevent5 = new ZXLevelEvent();
            levelevent5.Random = new DXRandom(rand.Next());
            levelevent5.ID = NextID;
            NextID++;
            levelevent5.AttackCommandCenter = true;
            levelevent5.AutoNotifyPlayer = false;
            levelevent5.EntityType1 = typeof(ZombieWeakA).Name + "( 1-2 )"; ;
            levelevent5.EntityType2 = typeof(ZombieWeakB).Name + "( 1-2 )"; ;
            levelevent5.EntityType3 = typeof(ZombieWeakC).Name + "( 1-2 )"; ;
            levelevent5.GameTime = "2d";
            levelevent5.GameTimeRandomOffset = null;
            levelevent5.TimeToNotifyInAdvance = null;
            levelevent5.Generators = "N & S & E & W";
            levelevent5.MaxRepetitions = 7;
            levelevent5.RepeatTime = "2d";
            levelevent5.ShowCountdown = false;
            levelevent5.MaxFactorUnitsNumberPerRepetition = 20;
            levelevent5.FactorUnitsNumberPerRepetition = 0.1f;
            levelevent5.ShowMiniMapIndicator = false;
            // Low zombie population delays the first weak wave from 2d to 10d and spaces repeats
            // from 2d to 5d; the next event likewise moves from 25d/6d to 40d/10d.
            if(p.FactorZombiePopulation < 0.5f)
            {
                levelevent5.GameTime = "10d";
                levelevent5.RepeatTime = "5d";
            }
            ZXLevelState.Current.LevelEvents.Add(levelevent5);
            //
            levelevent5 = new ZXLevelEvent();
            levelevent5.Random = new DXRandom(rand.Next());
            levelevent5.ID = NextID;
            NextID++;
            levelevent5.AttackCommandCenter = true;
            levelevent5.AutoNotifyPlayer = false;
            levelevent5.EntityType1 = typeof(ZombieDressedA).Name + "( 1-2 )"; ;
            levelevent5.EntityType2 = typeof(ZombieMediumA).Name + "( 1-2 )"; ;
            levelevent5.EntityType3 = typeof(ZombieMediumB).Name + "( 1-2 )"; ;
            levelevent5.EntityType4 = typeof(ZombieWorkerA).Name + "( 1-2 )"; ;
            levelevent5.EntityType5 = typeof(ZombieWorkerB).Name + "( 1-2 )"; ;
            levelevent5.GameTime = "25d";
            levelevent5.GameTimeRandomOffset = "1d";
            levelevent5.TimeToNotifyInAdvance = null;
            levelevent5.Generators = "N & S & E & W";
            levelevent5.MaxRepetitions = 10;
            levelevent5.RepeatTime = "6d";
            levelevent5.ShowCountdown = false;
            levelevent5.MaxFactorUnitsNumberPerRepetition = 20;
            levelevent5.FactorUnitsNumberPerRepetition = 0.5f;
            levelevent5.ShowMiniMapIndicator = false;
            if (p.FactorZombiePopulation < 0.5f)
            {
                levelevent5.GameTime = "40d";
                levelevent5.RepeatTime = "10d";
            }
            ZXLevelState.Current.LevelEvents.Add(levelevent5);


            // Every event in the list, including the win event, is scaled by the population and
            // duration factors after all have been added.
            foreach (ZXLevelEvent item in ZXLevelState.Current.LevelEvents)
            {
                item.ScaleUnitsCount(p.FactorZombiePopulation);
                item.ScaleTime(p.FactorGameDuration);
            }

            // For duration factors above 5 the final swarm time is overwritten after scaling with
            // (NDaysToWin - 8) * 24 hours, so 100 days gives 2208 hours.
            if(p.FactorGameDuration > 5)
            {
                final.GameTimeH = ( p.NDaysToWin - 8) * 24;
            }

            return level;
        }
        /// <summary>
        /// Builds four unit generators named N, S, E and W. Each is a strip 2 units thick and 70%
        /// of the playable width long, laid against one edge of the playable area.
        /// </summary>
        static List<DXEntity> CreateDefaultUnitGenerators(DXLevel level)
        {
            int foffset = BorderCellsMargin;
            var generators = new List<DXEntity>(4);
            var playableArea = level.PlayableArea;
            float factorInteriorGateGenerator = 0.7f;
            float heigtGateGenerator = 2;
            var gen = EntityTemplates.InteractiveObjects.UnitGenerator.CreateInstance(null);
            generators.Add(gen);
            gen.Width = playableArea.Width * factorInteriorGateGenerator;
            gen.Height = heigtGateGenerator;
            // The north strip sits with its bottom center on the area's top center, then is moved
            // by foffset on Y; the other three follow the same pattern along their own edge and
            // axis.
            gen.BottomCenter = playableArea.GetTopCenter();
            gen.GetComponent<CUnitGenerator>().Configuration.Name = "N";
            gen.Y -= foffset;
            
            

            gen = EntityTemplates.InteractiveObjects.UnitGenerator.CreateInstance(null);
            generators.Add(gen);

            gen.Width = playableArea.Width * factorInteriorGateGenerator;
            gen.Height = heigtGateGenerator;
            gen.TopCenter = playableArea.GetBottomCenter();
            gen.Y += foffset;
            gen.GetComponent<CUnitGenerator>().Configuration.Name = "S";


            gen = EntityTemplates.InteractiveObjects.UnitGenerator.CreateInstance(null);
            generators.Add(gen);
            gen.Width = heigtGateGenerator;
            // The side strips take their length from playableArea.Width, like the north and south
            // ones.
            gen.Height = playableArea.Width * factorInteriorGateGenerator;
            gen.MiddleLeft = playableArea.GetMiddleRight();
            gen.GetComponent<CUnitGenerator>().Configuration.Name = "E";
            gen.X += foffset;

            gen = EntityTemplates.InteractiveObjects.UnitGenerator.CreateInstance(null);
            generators.Add(gen);
            gen.Width = heigtGateGenerator;
            gen.Height = playableArea.Width * factorInteriorGateGenerator;
            gen.MiddleRight = playableArea.GetMiddleLeft();
            gen.GetComponent<CUnitGenerator>().Configuration.Name = "W";
            gen.X -= foffset;
            return generators;
        }
    }
}
