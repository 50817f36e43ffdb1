/*
 * Builds a random survival map from a seed, a grid size and a theme. Noise layers shape water,
 * earth, grass, forest, mountains and minerals, and then a command center, infection nests, ruins,
 * stations, oil, towers and infected are placed, followed by a set of timed swarm events. A
 * DXNoyseLayer named playableMask is the shared record of free, reachable ground: each placement
 * step reads it and zeroes the cells it takes, so the order of the steps decides what can still be
 * placed. Results go into a ZXMapDrawer, which becomes the MapDrawer of the returned DXLevel's
 * extension. When the layout fails a check, the generator draws a new seed from its own DXRandom
 * and recurses with the same parameters object.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using DXVision;
using ZX;
using ZX.Components;
using ZX.Entities;
using ZX.GameSystems;

/// <summary>
/// Holds no state other than SkipSpawning. GenerateLevel works on locals, on the passed parameters
/// object and on the static DXWorldGrid, which it recreates at the start of each attempt.
/// </summary>
internal static class LevelGenerator
{
    /// <summary>
    /// When set, GenerateLevel skips infection villages, ravens and the zombie layer, but giants,
    /// mutants, ruins, minerals and events are still produced. Being static, it applies to every
    /// later call until it is reset.
    /// </summary>
    public static bool SkipSpawning;

    #region FIRST PHASE: NEW LAYOUT

    /// <summary>
    /// Convenience overload that packs seed, cell count and theme into a ZXRandomLevelParams; any
    /// other fields keep whatever that constructor gives them.
    /// </summary>
    public static DXLevel GenerateLevel(int seed, int nCells, ZXMapThemeType themeType)
    {
        return GenerateLevel(new ZXRandomLevelParams(seed, nCells, themeType));
    }

    /// <summary>
    /// Every random choice is drawn from one DXRandom seeded from parameters.Seed, so inserting or
    /// removing a draw anywhere changes the layouts of existing seeds. A failed check overwrites
    /// parameters.Seed and the method recurses, so the parameters object is modified in place and
    /// ends up holding the seed of the level actually returned.
    /// </summary>
    public static DXLevel GenerateLevel(ZXRandomLevelParams parameters)
    {
        #region INITIALIZATION OF HEIGHT-MAPS
        DXRandom random = new DXRandom(parameters.Seed);
        DXLog.Write(StringTable.Lookup(-474379630) + parameters.Seed);

        ZXLevelEvent levelEvent;
        int nCells;

        // This default is always replaced by the switch: the None case draws a theme, and every
        // other value looks up its own theme.
        ZXMapTheme theme = ZXMapTheme.GetThemes()[ZXMapThemeType.BR];

        switch (parameters.ThemeType)
        {
            case ZXMapThemeType.None:

                List<ZXMapThemeType> themeTypes = new List<ZXMapThemeType>()
                {
                    ZXMapThemeType.BR,
                    ZXMapThemeType.DS,
                    ZXMapThemeType.TM,
                    ZXMapThemeType.AL
                };
                // A None theme is picked by weighted draw, using each theme's PathWidth as
                // its weight. The chosen type is written back into parameters, so a reseeded retry
                // keeps the same theme.
                theme = random.ChooseValueWithWeights(themeTypes.ToDictionary(
                    type => ZXMapTheme.GetThemes()[type],
                    type => ZXMapTheme.GetThemes()[type].PathWidth));
                parameters.ThemeType = theme.MapThemeType;

                break;
            default:
                theme = ZXMapTheme.GetThemes()[parameters.ThemeType];
                break;
        }

        nCells = parameters.NCells;

        // playableFactor stays 1 when the size is already a power of two. Otherwise the grid is
        // rounded up to the next power of two and the factor records the share that is playable.
        // For example, 200 cells is kept by the limit, rounded to 256, and gives 200 / 256 =
        // 0.78125.
        float playableFactor = 1.0f;
        nCells = DXMath.Limit(128, nCells, 512);
        if (!DXHelper_Number.IsPower2(nCells))
        {
            if (nCells <= 128)
            {
                playableFactor = nCells / 128f;
                nCells = 128;
            }
            else if (nCells <= 256)
            {
                playableFactor = nCells / 256f;
                nCells = 256;
            }
            else if (nCells <= 512)
            {
                playableFactor = nCells / 512f;
                nCells = 512;
            }
        }

        // Three offsets feed every noise fill. After each fill the X and Y offsets move by up to
        // 1000 more, so the layers sample different regions of the field while noiseZ stays fixed.
        double noiseOffsetX = random.NextDouble() * 1000;
        double noiseOffsetY = random.NextDouble() * 1000;
        double noiseZ = random.NextDouble() * 1000;

        // Called at the start of every attempt, including recursive retries, with the final
        // power-of-two size.
        DXWorldGrid.Create(nCells, 0, 0, false);

        // borderLayer is 1 on each cell whose scene point falls outside the playable square after
        // Enlarge grows it by one unit, and 0 inside. With playableFactor below 1, this marks the
        // unused outer band of the rounded-up grid.
        DXNoyseLayer borderLayer = new DXNoyseLayer(nCells);
        RectangleF sceneArea = DXExtensions_Rectangle.Enlarge(DXWorldGrid.GetSceneSquareArea(nCells, playableFactor), 1f);
        for (int x = 0; x < nCells; x++)
            for (int y = 0; y < nCells; y++)
            {
                if (!sceneArea.Contains(DXWorldGrid.ScenePointFromWorldCell(x, y)))
                {
                    borderLayer[x, y] = 1;
                }
            }

        // borderMargin is a wider copy used to keep ruins, minerals and oil away from the edge,
        // while borderLayer itself stays unchanged for the terrain steps.
        DXNoyseLayer borderMargin = borderLayer.Clone();
        borderMargin.Enlarge(10, 1);

        DXNoyseLayer landNoise = new DXNoyseLayer(nCells);
        double landDispersion = DXMath.Variate(0.03, 0.025, theme.LandDispersionFactor);

        landNoise.FillWithNoyse(noiseZ, landDispersion, landDispersion, noiseOffsetX, noiseOffsetY, theme.LandOctaves);
        noiseOffsetX += random.NextDouble() * 1000;
        noiseOffsetY += random.NextDouble() * 1000;

        // Border cells are raised by 1 here, before landLayer is cut from this sum. The mountain
        // step subtracts the border again, so only the land mask carries that raise.
        landNoise.Add(borderLayer);
        DXNoyseLayer landLayer = landNoise.Clone();
        landLayer.TruncateTo01(theme.LandWaterFactor, 1);

        // The drawer starts as all water; cells past the 0.5 cut of landLayer are painted Earth,
        // and the later grass Add on the same layer paints over part of that.
        ZXMapDrawer mapDrawer = new ZXMapDrawer(nCells);
        mapDrawer.ThemeType = theme.MapThemeType;
        mapDrawer.LayerTerrain.Fill(ZXMapLayerTerrainType.Water);
        mapDrawer.LayerTerrain.Add(landLayer, ZXMapLayerTerrainType.Earth, 0.5);

        // Mountains reuse the land noise itself, so they only appear on the highest land values.
        // Removing the border first keeps the raised edge band from turning into mountain.
        DXNoyseLayer mountainNoise = landNoise.Clone();
        mountainNoise.Substract(borderLayer);

        DXNoyseLayer mountainLayer = mountainNoise.Clone();
        mountainLayer.TruncateTo01(theme.MountainLandFactor, 2);
        mapDrawer.LayerObjects.Add(mountainLayer, ZXMapLayerObjectType.Mountain, 0.5);

        // Vegetation is limited to land by multiplying with landLayer and sharpened with
        // SetContrast before grass and forest are cut from it, so grass and the main forest share
        // the same noise peaks.
        DXNoyseLayer vegetationNoise = new DXNoyseLayer(nCells);

        double vegetationDispersion = DXMath.Variate(0.03, 0.025, theme.VegetationDispersionFactor);
        vegetationNoise.FillWithNoyse(noiseZ, 0.03, 0.03, noiseOffsetX, noiseOffsetY, theme.VegetationOctaves);
        noiseOffsetX += random.NextDouble() * 1000;
        noiseOffsetY += random.NextDouble() * 1000;

        vegetationNoise.Substract(borderLayer);
        vegetationNoise.MultiplyWith(landLayer);
        vegetationNoise.SetContrast(2);

        DXNoyseLayer grassLayer = vegetationNoise.Clone();
        grassLayer.TruncateTo01(theme.GrassEarthFactor, 1);
        mapDrawer.LayerTerrain.Add(grassLayer, ZXMapLayerTerrainType.Grass, 0.5);

        // The main forest takes the vegetation peaks minus border and mountain cells, cut at
        // ForestGrassFactor times GrassEarthFactor; with factors 0.8 and 0.5 the cut sits at 0.4.
        DXNoyseLayer forestNoise = vegetationNoise.Clone();
        forestNoise.Substract(borderLayer);
        forestNoise.Substract(mountainLayer);
        DXNoyseLayer forestLayer = forestNoise.Clone();
        forestLayer.TruncateTo01(theme.ForestGrassFactor * theme.GrassEarthFactor, 1);

        // The second forest source has its own two-octave noise and removes grass, border and
        // mountain cells, so these trees only fill ground that grass and the mountains left open.
        DXNoyseLayer extraForestNoise = new DXNoyseLayer(nCells);
        extraForestNoise.FillWithNoyse(noiseZ, 0.03, 0.03, noiseOffsetX, noiseOffsetY, 2);
        noiseOffsetX += random.NextDouble() * 1000;
        noiseOffsetY += random.NextDouble() * 1000;

        extraForestNoise.MultiplyWith(landLayer);
        extraForestNoise.Substract(grassLayer);
        extraForestNoise.Substract(borderLayer);
        extraForestNoise.Substract(mountainLayer);

        DXNoyseLayer extraForestLayer = extraForestNoise.Clone();
        extraForestLayer.TruncateTo01(theme.ForestEarthFactor, 1);
        // Both forest sources are merged before drawing. The merged layer is the one subtracted
        // from the playable mask and summed in the command center check.
        forestLayer.Add(extraForestLayer);
        mapDrawer.LayerObjects.Add(forestLayer, ZXMapLayerObjectType.Tree, 0.5);

        // playableMask starts as land minus trees, mountains and border, cut to 0 or 1 at 0.5.
        // Every placement step below reads and clears this free-cell map.
        DXNoyseLayer playableMask = landLayer.Clone();
        playableMask.Substract(forestLayer);
        playableMask.Substract(mountainLayer);
        playableMask.Substract(borderLayer);
        playableMask.TruncateTo01(0.5, 1);

        #endregion

        #region DEFINITIVE BUILD TEMPLATE OF COMMAND CENTER
        // The command center is created without a random generator and first put at the grid
        // centre; only its footprint size matters until a free area is found.
        DXEntity commandCenter = TemplateCatalog.TemplateGroup10.GetTemplate10008().CreateInstance(null);
        commandCenter.Cell = new Point(nCells / 2, nCells / 2);

        // Searches playableMask near the centre for a block 4 cells wider and taller than the
        // footprint, which leaves a free margin of 2 cells on each side once the center is centred
        // in it.
        Rectangle? commandCenterArea = playableMask.GetAreaNearPoint(commandCenter.CellX, commandCenter.CellY,
            commandCenter.CellSize.Width + 4, commandCenter.CellSize.Height + 4, 1);
        // No such block means the centre region is unusable, so the attempt is abandoned and the
        // whole layout is rebuilt from a new seed.
        if (!commandCenterArea.HasValue)
        {
            // The new seed comes from the current generator, so a given starting seed always leads
            // to the same chain of retries.
            parameters.Seed = random.NextSignedInt();
            return GenerateLevel(parameters);
        }
        else
        {
            commandCenter.Cell = DXExtensions_Rectangle.GetCenter(commandCenterArea.Value);
        }
        mapDrawer.ExtraEntities.Add(commandCenter);

        // Requires a total forest value of at least 18 within 11 cells of the footprint, so the
        // base starts with trees nearby; anything less forces a full retry. The command center
        // already added to this drawer is discarded along with it, because the retry builds a new
        // drawer.
        if (forestLayer.GetTotalValueOnArea(DXExtensions_Rectangle.Enlarge(commandCenter.CellArea, 11)) < 18)
        {
            parameters.Seed = random.NextSignedInt();
            return GenerateLevel(parameters);
        }

        #endregion

        #region BUILD REACHABLE HEIGHT-MAP FROM COMMAND CENTER
        // Breadth-first flood fill over playableMask, starting from the cells around the command
        // center footprint. reachableCells records the free cells connected to the base by
        // 4-neighbour steps.
        bool[,] visited = new bool[nCells, nCells];
        bool[,] reachableCells = new bool[nCells, nCells];
        Queue<Point> queue = new Queue<Point>(20000);
        foreach (Point adjacent in DXExtensions_Rectangle.GetAdjacentCells(commandCenter.CellArea, true))
        {
            queue.Enqueue(adjacent);
        }

        while (queue.Count > 0)
        {
            Point cell = queue.Dequeue();
            // Cells are also marked here, when they leave the queue, because the starting ring is
            // enqueued without being marked.
            visited[cell.X, cell.Y] = true;

            // Blocked cells are visited but not expanded, so the fill stops at water, trees,
            // mountains and border.
            if (playableMask[cell.X, cell.Y] >= 1.0)
            {
                reachableCells[cell.X, cell.Y] = true;

                #region ADD TO QUEUE
                // Each neighbour is marked visited as it is queued, so the expansion steps never
                // queue the same cell twice.
                if (cell.X > 1)
                {
                    if (!visited[cell.X - 1, cell.Y])
                    {
                        visited[cell.X - 1, cell.Y] = true;
                        queue.Enqueue(new Point(cell.X - 1, cell.Y));
                    }
                }
                if (cell.Y > 1)
                {
                    if (!visited[cell.X, cell.Y - 1])
                    {
                        visited[cell.X, cell.Y - 1] = true;
                        queue.Enqueue(new Point(cell.X, cell.Y - 1));
                    }
                }
                if (cell.X < nCells - 1)
                {
                    if (!visited[cell.X + 1, cell.Y])
                    {
                        visited[cell.X + 1, cell.Y] = true;
                        queue.Enqueue(new Point(cell.X + 1, cell.Y));
                    }
                }
                if (cell.Y < nCells - 1)
                {
                    if (!visited[cell.X, cell.Y + 1])
                    {
                        visited[cell.X, cell.Y + 1] = true;
                        queue.Enqueue(new Point(cell.X, cell.Y + 1));
                    }
                }

                #endregion
            }
        }

        // Free pockets not connected to the base are cleared from playableMask, so later steps
        // that read the mask skip ground the player cannot walk to from the base.
        for (int x = 0; x < nCells; x++)
            for (int y = 0; y < nCells; y++)
            {
                if (!reachableCells[x, y])
                {
                    playableMask[x, y] = 0;
                }
            }

        #region CLEAR AREA NEAR HOMECOMMANDCENTER
        // The base footprint is cleared last, after the fill has used it only as the source of its
        // starting ring.
        playableMask.SetRectangle(commandCenter.CellArea, 0);
        #endregion

        #endregion

        // reservedMask is the border grown by 4 cells; sub-nests and the infected layer stay off
        // it.
        DXNoyseLayer reservedMask = borderLayer.Clone();
        reservedMask.Enlarge(4, 1);

        #region GENERATION OF DOOMVILLAGES
        if (!SkipSpawning)
        {
            // Each entry keeps a village centre and radius. Only the centres are read, to keep new
            // villages more than 20 cells from earlier ones.
            List<ValueTuple<Point, int>> villages = new List<ValueTuple<Point, int>>();
            // The village count is drawn inclusively from the theme's range and halved with
            // integer division for population factors below 0.5; for example, 5 becomes 2.
            int villageCount = random.Next(theme.NumDoomVillages.First, theme.NumDoomVillages.Last + 1);
            if (parameters.FactorZombiePopulation < 0.5f) { villageCount /= 2; }

            for (int villageIndex = 0; villageIndex < villageCount; villageIndex++)
            {
                int radius = random.Next(theme.DoomVillagesSize.First, theme.DoomVillagesSize.Last + 1);
                // A village whose ring around the base is empty for this grid size is skipped.
                if (nCells / 2 - 60 - radius < (int)(16 + radius * 1.4f)) { continue; }
                Point center = new Point();

                // Draws centres until one is reachable, lies between the inner and outer max-axis
                // distances from the base and is at least 20 cells from every earlier village.
                // With 256 cells and radius 10, the allowed ring runs from 30 to 58 cells.
                do
                {
                    center.X = random.Next(radius, nCells - radius);
                    center.Y = random.Next(radius, nCells - radius);
                } while (!reachableCells[center.X, center.Y] ||
                         (DXExtensions_Point.DistanceMaxAxis(center, commandCenter.Cell) <
                          (int)(16 + radius * 1.4f)) ||
                         (DXExtensions_Point.DistanceMaxAxis(center, commandCenter.Cell) >
                          (nCells / 2 - 60 - radius)) ||
                         villages.Any(village => village.Item1.DistanceTo(center) < 20));

                // The circle is carved into walkable ground: water and other terrain become Earth,
                // grass and earth are kept, objects are removed, and the cells are marked playable
                // and reachable so that nests can sit on them.
                DXHelper_Circle.ProcessCells(center, radius, nCells, (cellX, cellY) =>
                {
                    if (mapDrawer.LayerTerrain[cellX, cellY] != ZXMapLayerTerrainType.Earth &&
                        mapDrawer.LayerTerrain[cellX, cellY] != ZXMapLayerTerrainType.Grass)
                    {
                        mapDrawer.LayerTerrain[cellX, cellY] = ZXMapLayerTerrainType.Earth;
                    }
                    mapDrawer.LayerObjects[cellX, cellY] = ZXMapLayerObjectType.None;
                    playableMask[cellX, cellY] = 1;
                    reachableCells[cellX, cellY] = true;
                    return true;
                });

                villages.Add(new ValueTuple<Point, int>(center, radius));

                DXEntity nest = null;
                // Villages with a radius above 8 get template 10010 as their central nest and the
                // rest get 10011. Each nest takes the population factor as its InfectedFactor.
                if (radius > 8)
                {
                    nest = TemplateCatalog.TemplateGroup10.GetTemplate10010().CreateInstance(random);
                }
                else
                {
                    nest = TemplateCatalog.TemplateGroup10.GetTemplate10011().CreateInstance(random);
                }

                nest.Cell = center;
                nest.GetComponent<CInfectionNest>().Configuration.InfectedFactor =
                    parameters.FactorZombiePopulation;
                mapDrawer.ExtraEntities.Add(nest);
                // Clearing the central nest's footprint first keeps sub-nests from being placed
                // over it.
                playableMask.SetRectangle(nest.CellArea, 0);
                int nestCount = 0;
                // Walks cells around the nest centre. The callback returns false once a cell's
                // column lies more than radius from the centre, and true in every other case,
                // including the cells it skips.
                DXExtensions_Rectangle.ProcessNearPoints(nest.Cell, false, (cellX, cellY) =>
                {
                    if (Math.Abs(nest.CellX - cellX) > radius) { return false; }
                    if (reservedMask[cellX, cellY] == 1) { return true; }
                    if (!nest.Cell.InRange(cellX, cellY, radius)) { return true; }

                    // A draw of 4 from the range 0 to 4 skips the cell, so about one cell in five
                    // is passed over before any footprint test.
                    if (random.Next(5) > 3) { return true; }
                    DXEntity subNest = null;

                    // nestCount counts only placed sub-nests and picks the template. In villages
                    // with a radius above 12, every eighth placement, starting at 0, uses 10010
                    // tested on 7 by 7. Otherwise, counts not divisible by 3 use 10012 on 4 by 4,
                    // and the rest use 10011 on 5 by 5. With radius 14 the sequence runs 10010,
                    // 10012, 10012, 10011, 10012, 10012, 10011, 10012, 10010.
                    if (radius > 12 && nestCount % 8 == 0)
                    {
                        Rectangle nestArea = new Rectangle(cellX - 3, cellY - 3, 7, 7);

                        // A zero anywhere in the test area means it is not entirely free, so the
                        // cell is passed over without counting.
                        if (playableMask.GetMinValueOnArea(nestArea) == 0)
                        {
                            return true;
                        }

                        subNest = TemplateCatalog.TemplateGroup10.GetTemplate10010().CreateInstance(random);
                        subNest.Cell = new Point(cellX, cellY);
                    }
                    else if (nestCount % 3 > 0)
                    {
                        Rectangle nestArea = new Rectangle(cellX - 1, cellY - 1, 4, 4);

                        if (playableMask.GetMinValueOnArea(nestArea) == 0)
                        {
                            return true;
                        }

                        subNest = TemplateCatalog.TemplateGroup10.GetTemplate10012().CreateInstance(random);
                        subNest.Cell = new Point(cellX, cellY);
                    }
                    else
                    {
                        Rectangle nestArea = new Rectangle(cellX - 2, cellY - 2, 5, 5);

                        if (playableMask.GetMinValueOnArea(nestArea) == 0)
                        {
                            return true;
                        }

                        subNest = TemplateCatalog.TemplateGroup10.GetTemplate10011().CreateInstance(random);
                        subNest.Cell = new Point(cellX, cellY);
                    }

                    nestCount++;
                    subNest.GetComponent<CInfectionNest>().Configuration.InfectedFactor =
                        parameters.FactorZombiePopulation;
                    mapDrawer.ExtraEntities.Add(subNest);
                    // Each placed sub-nest clears its own footprint, so the following area tests
                    // keep nests from overlapping.
                    playableMask.SetRectangle(subNest.CellArea, 0);
                    return true;
                });
            }
        }
        #endregion

        #region GENERATION OF RUINS WITH TREASURE + SUPPLY STATION

        // All three counts are drawn inclusively from the theme ranges, and their sum is the
        // number of places taken from the candidate list.
        int treasureCount = random.Next(theme.NumTreasures.First, theme.NumTreasures.Last + 1);
        int foodCount = random.Next(theme.NumSuppyFood.First, theme.NumSuppyFood.Last + 1);
        int energyCount = random.Next(theme.NumSuppyEnergy.First, theme.NumSuppyEnergy.Last + 1);
        DXEntityTemplate treasureTemplate = theme.TemplateRuinTreasure;

        #region RANDOM PLACES FOR TREASURES OR SUPPLY STATIONS
        // Collects top-left corners of 4 by 4 squares at least 20 cells from the grid edge whose
        // every cell is free, outside borderMargin and plain Earth, outside range 8 of the base
        // and inside range 20 + nCells / 5, which is 71 on a 256 grid.
        List<Point> candidatePlaces = new List<Point>(1000);
        for (int placeX = 20; placeX < nCells - 20; placeX++)
            for (int placeY = 20; placeY < nCells - 20; placeY++)
            {
                bool isValidPlace = true;
                // The break ends only the inner loop; the isValidPlace test in the outer loop
                // condition then stops the column scan.
                for (int x = placeX; x < placeX + 4 && isValidPlace; x++)
                    for (int y = placeY; y < placeY + 4; y++)
                    {
                        if ((playableMask[x, y] == 0) || (borderMargin[x, y] == 1) ||
                            (mapDrawer.LayerTerrain[x, y] != ZXMapLayerTerrainType.Earth) ||
                            (commandCenter.Cell.InRange(x, y, 8)) || (!commandCenter.Cell.InRange(x, y, 20 + nCells / 5)))
                        {
                            isValidPlace = false;
                            break;
                        }
                    }

                if (isValidPlace)
                {
                    candidatePlaces.Add(new Point(placeX, placeY));
                }
            }
        #endregion

        DXNoyseLayer usedPlacesLayer = new DXNoyseLayer(nCells);
        List<Point> usedPlaces = new List<Point>();
        // Places are drawn at random from the candidates. A draw within range 20 of an earlier
        // place is undone by decrementing the index, so the loop only ends after the full count of
        // spaced places is found. Indexes below treasureCount become ruins, the next energyCount
        // become stations, and the rest become the factory set.
        for (int placeIndex = 0; placeIndex < treasureCount + energyCount + foodCount; placeIndex++)
        {
            Point place = candidatePlaces.RandomElement(random);
            if (usedPlaces.Any(used => used.InRange(place, 20))) { placeIndex--; continue; }
            usedPlaces.Add(place);
            // usedPlacesLayer marks each 4 by 4 square so that the mineral layers and oil keep off
            // it.
            usedPlacesLayer.SetRectangle(new Rectangle(place.X, place.Y, 4, 4), 1);
            if (placeIndex < treasureCount)
            {
                DXEntity ruin = treasureTemplate.CreateInstance(random);
                ruin.TopLeft = place;
                mapDrawer.ExtraEntities.Add(ruin);

                // Each ruin gets 2 to 4 item draws, and each draw takes a different cell of the
                // ruin's footprint.
                int itemCount = random.Next(2, 5);
                List<Point> itemCells = new List<Point>();
                for (int itemIndex = 0; itemIndex < itemCount; itemIndex++)
                {
                    DXEntityTemplate itemTemplate = null;

                    // 35 draws in 100 use template 02006 with quantity 500; the others are graded
                    // by quality and get quantity 10.
                    if (random.Next(100) < 35)
                    {
                        itemTemplate = TemplateCatalog.TemplateGroup02.GetTemplate02006();
                    }
                    else
                    {
                        // Quality grows with distance from the base and falls with the number of
                        // items in the ruin. For example, a roll of 50, a distance of 60 and 3
                        // items give 50 + 60 - 45 = 65, which passes the 55 test and selects
                        // template 02003.
                        int quality = random.Next(100) + (int)DXExtensions_Point.DistanceTo(commandCenter.Cell, place) -
                                      itemCount * 15;
                        if (quality > 90)
                        {
                            itemTemplate = TemplateCatalog.TemplateGroup02.GetTemplate02008();
                        }
                        else if (quality > 69)
                        {
                            itemTemplate = TemplateCatalog.TemplateGroup02.GetTemplate02007();
                        }
                        else if (quality > 55)
                        {
                            itemTemplate = TemplateCatalog.TemplateGroup02.GetTemplate02003();
                        }
                        else if (quality > 27)
                        {
                            itemTemplate = TemplateCatalog.TemplateGroup02.GetTemplate02009();
                        }
                        else
                        {
                            itemTemplate = TemplateCatalog.TemplateGroup02.GetTemplate02010();
                        }
                    }

                    PickableItem item = (PickableItem)itemTemplate.CreateInstance(random);
                    Point itemCell;
                    do
                    {
                        itemCell = DXExtensions_Rectangle.GetRandomPoint(ruin.CellArea, random);
                    } while (itemCells.Contains(itemCell));
                    itemCells.Add(itemCell);

                    item.Cell = itemCell;

                    // An item is only added when its cell is still free in playableMask; otherwise
                    // the drawn item is dropped, so a ruin can hold fewer items than were drawn.
                    if (playableMask[item.CellX, item.CellY] >= 1)
                    {
                        if (itemTemplate == TemplateCatalog.TemplateGroup02.GetTemplate02006())
                        {
                            item.Quantity = 500;
                        }
                        else
                        {
                            item.Quantity = 10;
                        }

                        mapDrawer.ExtraEntities.Add(item);
                    }
                }
            }
            else if (placeIndex < treasureCount + energyCount)
            {
                // The station takes one of two templates through ChooseValue. It sits on the
                // place, with a treasureTemplate entity at the same top-left and two 02004
                // entities just inside its bottom-right corner.
                DXEntity station = random.ChooseValue(new DXEntityTemplate[]
                {
                    TemplateCatalog.TemplateGroup15.GetTemplate15098(),
                    TemplateCatalog.TemplateGroup15.GetTemplate15099()
                }).CreateInstance(random);

                station.TopLeft = place;

                mapDrawer.ExtraEntities.Add(station);
                mapDrawer.ExtraEntities.Add(
                    treasureTemplate.CreateInstance(place.Add(0, 0), random));

                mapDrawer.ExtraEntities.Add(
                    TemplateCatalog.TemplateGroup02.GetTemplate02004().CreateInstance(
                    station.CellArea.GetBottomRight().Add(0, -1), random));

                mapDrawer.ExtraEntities.Add(
                    TemplateCatalog.TemplateGroup02.GetTemplate02004().CreateInstance(
                    station.CellArea.GetBottomRight().Add(-1, 0), random));
            }
            else
            {
                // ChooseValue over a one-element array always returns template 15106.
                DXEntity factory = random.ChooseValue(new DXEntityTemplate[]
                {
                    TemplateCatalog.TemplateGroup15.GetTemplate15106()
                }).CreateInstance(random);

                factory.TopLeft = place;
                mapDrawer.ExtraEntities.Add(factory);
                mapDrawer.ExtraEntities.Add(
                    treasureTemplate.CreateInstance(place.Add(1, 1), random));

                mapDrawer.ExtraEntities.Add(
                    TemplateCatalog.TemplateGroup06.GetTemplate06025().CreateInstance(
                        place.Add(0, 1), random));

                // Last() is the entity added just above, so the offset applies to that entity and
                // not to the factory.
                mapDrawer.ExtraEntities.Last().Z_Offset += 10;

                mapDrawer.ExtraEntities.Add(
                    TemplateCatalog.TemplateGroup06.GetTemplate06044().CreateInstance(
                        place.Add(0, 1), random));
                mapDrawer.ExtraEntities.Last().Z_Offset += 10;

                mapDrawer.ExtraEntities.Add(
                    TemplateCatalog.TemplateGroup02.GetTemplate02005().CreateInstance(
                        place.Add(2, 1), random));

                mapDrawer.ExtraEntities.Add(
                    TemplateCatalog.TemplateGroup02.GetTemplate02005().CreateInstance(
                        place.Add(2, 2), random));
            }
        }
        #endregion

        // Stone is regenerated up to 100 times with shifted noise until at least 4 units lie in
        // the 20-cell area around the base. Each try removes the border margin, grass, used places
        // and a circle of StoneFormationMinDistance around the base, and multiplying by
        // playableMask keeps stone on free, reachable ground.
        DXNoyseLayer stoneLayer = null;
        bool hasStone = false;
        for (int attempt = 0; attempt < 100 && !hasStone; attempt++)
        {
            DXNoyseLayer stoneNoise = new DXNoyseLayer(nCells);

            stoneNoise.FillWithNoyse(noiseZ, 0.07f, 0.07f, noiseOffsetX, noiseOffsetY, 0);
            noiseOffsetX += random.NextDouble() * 1000;
            noiseOffsetY += random.NextDouble() * 1000;

            stoneNoise.Substract(borderMargin);
            stoneNoise.MultiplyWith(playableMask);
            stoneNoise.Substract(grassLayer);
            stoneNoise.Substract(usedPlacesLayer);
            stoneNoise.SubstractCircle(commandCenter.CellX, commandCenter.CellY, theme.StoneFormationMinDistance, 0.5, 1);

            stoneLayer = stoneNoise.Clone();
            stoneLayer.TruncateTo01(theme.StoneEarthFactor, 1);
            stoneLayer.MultiplyWith(playableMask);

            hasStone = stoneLayer.GetTotalValueOnArea(DXHelper_Rectangle.FromCenter(commandCenter.Cell, 20)) >= 4;
        }
        // If all 100 tries miss, the whole level restarts with a new seed rather than accepting a
        // base without nearby stone.
        if (!hasStone) { parameters.Seed = random.NextSignedInt(); return GenerateLevel(parameters); }

        // Iron follows the same scheme with its own theme factors, but needs at least 10 units in
        // the 50-cell area, and it also restarts the level on failure.
        DXNoyseLayer ironLayer = null;
        bool hasIron = false;
        for (int attempt = 0; attempt < 100 && !hasIron; attempt++)
        {
            DXNoyseLayer ironNoise = new DXNoyseLayer(nCells);
            ironNoise.FillWithNoyse(noiseZ, 0.07f, 0.07f, noiseOffsetX, noiseOffsetY, 0);
            noiseOffsetX += random.NextDouble() * 1000;
            noiseOffsetY += random.NextDouble() * 1000;

            ironNoise.Substract(borderMargin);
            ironNoise.MultiplyWith(playableMask);
            ironNoise.Substract(grassLayer);
            ironNoise.Substract(usedPlacesLayer);
            ironNoise.SubstractCircle(commandCenter.CellX, commandCenter.CellY, theme.IronFormationMinDistance, 0.5, 1);

            ironLayer = ironNoise.Clone();
            ironLayer.TruncateTo01(theme.IronEarthFactor, 1);
            ironLayer.MultiplyWith(playableMask);

            hasIron = ironLayer.GetTotalValueOnArea(DXHelper_Rectangle.FromCenter(commandCenter.Cell, 50)) >= 10;
        }
        if (!hasIron) { parameters.Seed = random.NextSignedInt(); return GenerateLevel(parameters); }

        // Gold has no minimum check and is generated once. DeleteAloneCells runs, with
        // GoldEarthFactor, before the used places are removed.
        DXNoyseLayer goldNoise = new DXNoyseLayer(nCells);
        goldNoise.FillWithNoyse(noiseZ, 0.07f, 0.07f, noiseOffsetX, noiseOffsetY, 0);

        noiseOffsetX += random.NextDouble() * 1000;
        noiseOffsetY += random.NextDouble() * 1000;

        goldNoise.Substract(borderMargin);
        goldNoise.MultiplyWith(playableMask);
        goldNoise.Substract(grassLayer);

        goldNoise.SubstractCircle(commandCenter.CellX, commandCenter.CellY, theme.GoldFormationMinDistance, 0.5, 1);
        goldNoise.DeleteAloneCells(theme.GoldEarthFactor);

        goldNoise.Substract(usedPlacesLayer);
        DXNoyseLayer goldLayer = goldNoise.Clone();
        goldLayer.TruncateTo01(theme.GoldEarthFactor, 1);
        goldLayer.MultiplyWith(playableMask);

        // Minerals are drawn only after all three layers exist. None of them is cleared from
        // playableMask, so the oil step tests each layer directly.
        mapDrawer.LayerObjects.Add(stoneLayer, ZXMapLayerObjectType.MineralStone, 0.5);
        mapDrawer.LayerObjects.Add(ironLayer, ZXMapLayerObjectType.MineralIron, 0.5);
        mapDrawer.LayerObjects.Add(goldLayer, ZXMapLayerObjectType.MineralGold, 0.5);

        #region OIL SOURCES
        {
            #region RANDOMIZE POSITION + INSTANTIATE
            // The map is split into square blocks of NCellsPerOilSource cells, and each block gets
            // at most one oil source; 256 cells with blocks of 32 gives 8 by 8 = 64 blocks.
            for (int blockX = 0; blockX < nCells / theme.NCellsPerOilSource; blockX++)
                for (int blockY = 0; blockY < nCells / theme.NCellsPerOilSource; blockY++)
                {
                    // Up to 500 positions are tried per block, each at least 4 cells inside the
                    // block's lower edges; a block with no free position gets no oil.
                    for (int attempt = 0; attempt < 500; attempt++)
                    {
                        int oilX = blockX * theme.NCellsPerOilSource + random.Next(4, theme.NCellsPerOilSource - 4);
                        int oilY = blockY * theme.NCellsPerOilSource + random.Next(4, theme.NCellsPerOilSource - 4);
                        int margin = 2;

                        bool isFree = true;
                        // The test covers the 2 by 2 source plus a margin of 2, so 6 by 6 cells
                        // from oilX - 2 to oilX + 3. All of them must be free playable land with
                        // no terrain feature, mineral or used place.
                        for (int x = oilX - margin; x < oilX + 2 + margin && isFree; x++)
                            for (int y = oilY - margin; y < oilY + 2 + margin; y++)
                            {
                                if ((playableMask[x, y] != 1) || (borderLayer[x, y] != 0) ||
                                    (borderMargin[x, y] != 0) || (grassLayer[x, y] != 0) || (forestLayer[x, y] != 0) ||
                                    (mountainLayer[x, y] != 0) || (stoneLayer[x, y] != 0) ||
                                    (ironLayer[x, y] != 0) || (goldLayer[x, y] != 0) ||
                                    (landLayer[x, y] != 1) || (usedPlacesLayer[x, y] == 1))
                                {
                                    isFree = false;
                                    break;
                                }
                            }

                        if (!isFree)
                        {
                            continue;
                        }

                        Rectangle oilArea = new Rectangle(oilX, oilY, 2, 2);
                        DXEntity oilSource = TemplateCatalog.TemplateGroup03.GetTemplate03057().CreateInstance(null);
                        oilSource.CellArea = oilArea;
                        mapDrawer.ExtraEntities.Add(oilSource);

                        // Clearing the source cells keeps the towers placed next off them.
                        playableMask.SetRectangle(oilArea, 0);
                        break;
                    }
                }
            #endregion

            #region RANDOMIZE POSITION OF RUINS
            Point mapCenter = new Point(nCells / 2, nCells / 2);
            // Towers may only use 5 by 5 free areas whose centre passes InRange against the map
            // centre with 16 and 40.
            List<Rectangle> centralFreeAreas = playableMask.GetAllFreeAreasWithSize(new Size(5, 5), 1);
            centralFreeAreas.RemoveAll(
                area => !DXExtensions_Point.InRange(DXExtensions_Rectangle.GetCenter(area), mapCenter, 16, 40));

            List<Point> towerCells = new List<Point>();

            int towerCount = random.Next(theme.NumOldTowers.First, theme.NumOldTowers.Last + 1);
            for (int towerIndex = 0; towerIndex < towerCount; towerIndex++)
            {
                Building tower = (Building)random.ChooseValue(new DXEntityTemplate[]
                {
                    TemplateCatalog.TemplateGroup10.GetTemplate10014(),
                    TemplateCatalog.TemplateGroup10.GetTemplate10033(),
                    TemplateCatalog.TemplateGroup10.GetTemplate10036()
                }).CreateInstance(random);

                // Towers start neutral and joinable, with zombies already raised and life set to
                // 75 percent of the template default; a default of 400 gives 300.
                tower.Team = ZXTeamType.NeutralJoinable;

                tower.AddComponent<CInfected>().ZombiesRaised = true;
                tower.AddComponent<CLife>().Life = (int)(tower.GetDefaultParams().Life * 0.75f);

                Point anchor;
                // Anchors are redrawn until they are outside range 20 of other towers and outside
                // range 3 of ruin and station places. The area list is not shrunk, so the same
                // area can be drawn again.
                do
                {
                    anchor = DXExtensions_Rectangle.GetCenter(centralFreeAreas.RandomElement(random));
                }
                while (towerCells.Any(towerCell => anchor.InRange(towerCell, 20))
                || usedPlaces.Any(placeCell => anchor.InRange(placeCell, 3)));

                tower.Cell = anchor;

                towerCells.Add(tower.Cell);

                mapDrawer.ExtraEntities.Add(tower);
                playableMask.SetRectangle(tower.CellArea, 0);

                // Distances from the tower's four neighbours to the base pick the side facing away
                // from it, with ties going to right, then left, then up, then down. A tower due
                // east of the base has its right neighbour farthest, so column x + 1 gets three
                // 15035 blocks and the cells above and below get 15036.
                int distanceUp = DXExtensions_Point.Distance2To(tower.Cell.Add(0, -1), commandCenter.Cell);
                int distanceDown = DXExtensions_Point.Distance2To(tower.Cell.Add(0, +1), commandCenter.Cell);
                int distanceRight = DXExtensions_Point.Distance2To(tower.Cell.Add(1, 0), commandCenter.Cell);
                int distanceLeft = DXExtensions_Point.Distance2To(tower.Cell.Add(-1, 0), commandCenter.Cell);

                int maxDistance = DXMath.Max(distanceUp, distanceDown,
                    distanceRight, distanceLeft);

                List<DXEntity> stoneBlocks = new List<DXEntity>();

                if (distanceRight == maxDistance)
                {
                    stoneBlocks.Add(TemplateCatalog.TemplateGroup15.GetTemplate15035().CreateInstance(
                        tower.Cell.Add(1, -1), random));
                    stoneBlocks.Add(TemplateCatalog.TemplateGroup15.GetTemplate15035().CreateInstance(
                        tower.Cell.Add(1, 0), random));
                    stoneBlocks.Add(TemplateCatalog.TemplateGroup15.GetTemplate15035().CreateInstance(
                        tower.Cell.Add(1, 1), random));
                    stoneBlocks.Add(TemplateCatalog.TemplateGroup15.GetTemplate15036().CreateInstance(
                        tower.Cell.Add(0, -1), random));
                    stoneBlocks.Add(TemplateCatalog.TemplateGroup15.GetTemplate15036().CreateInstance(
                        tower.Cell.Add(0, 1), random));
                }
                else if (distanceLeft == maxDistance)
                {
                    stoneBlocks.Add(TemplateCatalog.TemplateGroup15.GetTemplate15035().CreateInstance(
                        tower.Cell.Add(-1, -1), random));
                    stoneBlocks.Add(TemplateCatalog.TemplateGroup15.GetTemplate15035().CreateInstance(
                        tower.Cell.Add(-1, 0), random));
                    stoneBlocks.Add(TemplateCatalog.TemplateGroup15.GetTemplate15035().CreateInstance(
                        tower.Cell.Add(-1, 1), random));
                    stoneBlocks.Add(TemplateCatalog.TemplateGroup15.GetTemplate15036().CreateInstance(
                        tower.Cell.Add(0, -1), random));
                    stoneBlocks.Add(TemplateCatalog.TemplateGroup15.GetTemplate15036().CreateInstance(
                        tower.Cell.Add(0, 1), random));
                }
                else if (distanceUp == maxDistance)
                {
                    stoneBlocks.Add(TemplateCatalog.TemplateGroup15.GetTemplate15036().CreateInstance(
                        tower.Cell.Add(-1, -1), random));
                    stoneBlocks.Add(TemplateCatalog.TemplateGroup15.GetTemplate15036().CreateInstance(
                        tower.Cell.Add(0, -1), random));
                    stoneBlocks.Add(TemplateCatalog.TemplateGroup15.GetTemplate15036().CreateInstance(
                        tower.Cell.Add(1, -1), random));
                    stoneBlocks.Add(TemplateCatalog.TemplateGroup15.GetTemplate15035().CreateInstance(
                        tower.Cell.Add(-1, 0), random));
                    stoneBlocks.Add(TemplateCatalog.TemplateGroup15.GetTemplate15035().CreateInstance(
                        tower.Cell.Add(1, 0), random));
                }
                else if (distanceDown == maxDistance)
                {
                    stoneBlocks.Add(TemplateCatalog.TemplateGroup15.GetTemplate15036().CreateInstance(
                        tower.Cell.Add(-1, 1), random));
                    stoneBlocks.Add(TemplateCatalog.TemplateGroup15.GetTemplate15036().CreateInstance(
                        tower.Cell.Add(0, 1), random));
                    stoneBlocks.Add(TemplateCatalog.TemplateGroup15.GetTemplate15036().CreateInstance(
                        tower.Cell.Add(1, 1), random));
                    stoneBlocks.Add(TemplateCatalog.TemplateGroup15.GetTemplate15035().CreateInstance(
                        tower.Cell.Add(-1, 0), random));
                    stoneBlocks.Add(TemplateCatalog.TemplateGroup15.GetTemplate15035().CreateInstance(
                        tower.Cell.Add(1, 0), random));
                }

                mapDrawer.ExtraEntities.AddRange(stoneBlocks);
            }
            #endregion
        }

        #endregion

        #region VOLCANOES AND TELLURIC FISSURES
        // Each volcano, and then the fissure, takes the free cell that GetCellNearPoint returns
        // for the base's bottom-right corner. Clearing that cell straight after makes the next
        // search return another one, so the five entities end up on separate cells near that
        // corner.
        for (int volcanoIndex = 0; volcanoIndex < 4; volcanoIndex++)
        {
            DXEntity volcano = TemplateCatalog.TemplateGroup18.GetTemplate18005().CreateInstance(null);
            mapDrawer.ExtraEntities.Add(volcano);
            volcano.Cell = playableMask.GetCellNearPoint(commandCenter.CellArea.Right, commandCenter.CellArea.Bottom, 1).Value;
            playableMask[volcano.CellX, volcano.CellY] = 0;
        }

        for (int fissureIndex = 0; fissureIndex < 1; fissureIndex++)
        {
            DXEntity fissure = TemplateCatalog.TemplateGroup18.GetTemplate18009().CreateInstance(null);
            mapDrawer.ExtraEntities.Add(fissure);
            fissure.Cell = playableMask.GetCellNearPoint(commandCenter.CellArea.Right, commandCenter.CellArea.Bottom, 1).Value;
            playableMask[fissure.CellX, fissure.CellY] = 0;
        }

        #endregion

        #region GENERATION OF INFECTED ZOMBIES
        DXNoyseLayer infectedLayer = new DXNoyseLayer(nCells);
        infectedLayer.FillWithNoyse(noiseZ, theme.InfectedDispersion, theme.InfectedDispersion, noiseOffsetX, noiseOffsetY,
          0);
        noiseOffsetX += random.NextDouble() * 1000;
        noiseOffsetY += random.NextDouble() * 1000;

        // The infected noise is kept off the border, the reserved strip and blocked cells, and a
        // circle of MinDistanceForWeakInfected around the base is removed.
        infectedLayer.Substract(borderLayer);
        infectedLayer.Substract(reservedMask);
        infectedLayer.MultiplyWith(playableMask);

        infectedLayer.SubstractCircle(commandCenter.CellX, commandCenter.CellY, theme.MinDistanceForWeakInfected, 0.5, 1);
        // The threshold scales the theme's infected share by the population factor, and cells
        // whose value reaches 1 minus it receive zombies. With InfectedFactor 0.4 and a factor of
        // 1, every value of 0.6 or more qualifies.
        double infectedThreshold = theme.InfectedFactor * parameters.FactorZombiePopulation * 1.00;

        #region GENERATION OF INFECTED

        #region RAVENS
        if (!SkipSpawning)
        {
            int ravenCount = random.Next(theme.NumRavens.First, theme.NumRavens.Last + 1);
            for (int ravenIndex = 0; ravenIndex < ravenCount; ravenIndex++)
            {
                Point ravenCell = new Point();

                do
                {
                    // Ravens take any reachable cell at least 10 from the edge and within nCells /
                    // 4 of the base on the larger axis, which is 64 cells on a 256 grid.
                    ravenCell.X = random.Next(10, nCells - 10);
                    ravenCell.Y = random.Next(10, nCells - 10);
                } while (!reachableCells[ravenCell.X, ravenCell.Y] ||
                         DXExtensions_Point.DistanceMaxAxis(ravenCell, commandCenter.Cell) > nCells / 4);

                DXEntity raven = TemplateCatalog.TemplateGroup18.GetTemplate18007().CreateInstance(random);
                raven.Cell = ravenCell;
                mapDrawer.ExtraEntities.Add(raven);
            }
        }
        #endregion

        #region LAYER ZOMBIE LEVELS
        if (!SkipSpawning)
        {
            for (int x = 0; x < nCells; x++)
                for (int y = 0; y < nCells; y++)
                {
                    double infectedValue = infectedLayer[x, y];

                    if (infectedValue < 1 - infectedThreshold) { continue; }

                    // zombieLevel maps the part of the value above the cut onto 0 to 4. With a
                    // threshold of 0.4, a value of 0.7 gives 4 × 0.1 / 0.4 = 1 and 0.9 gives 3. In
                    // the strong, medium and weak tiers, levels 0, 3 and 4 all take the third
                    // variant.
                    int zombieLevel = (int)Math.Round(4 * (infectedValue - (1.0 - infectedThreshold)) / (1.0 - (1.0 - infectedThreshold)));

                    float distance = DXExtensions_Point.DistanceTo(commandCenter.Cell, x, y);

                    // The roll from 0 to 99 and the distance from the base choose the tier. Below
                    // 30 there is no zombie, and 30 to 49 gives weak. A roll of 50 or more gives
                    // medium, strong or powerful as the distance passes each theme minimum, and
                    // powerful also needs 60 or more. A roll of 50 or more that is too close for
                    // medium falls through to the weak branch.
                    int roll = random.Next(0, 100);
                    if (roll >= 50 && distance >= theme.MinDistanceForMediumInfected)
                    {
                        if (roll >= 60 && distance >= theme.MinDistanceForPowerfulInfected)
                        {
                            if (zombieLevel <= 2)
                            {
                                mapDrawer.LayerZombies[x, y] = ZXMapLayerZombies.Powerful1;
                            }
                            else
                            {
                                mapDrawer.LayerZombies[x, y] = ZXMapLayerZombies.Powerful2;
                            }
                        }
                        else if (roll >= 40 && distance >= theme.MinDistanceForStrongInfected)
                        {
                            if (zombieLevel == 1)
                            {
                                mapDrawer.LayerZombies[x, y] = ZXMapLayerZombies.Strong1;
                            }
                            else if (zombieLevel == 2)
                            {
                                mapDrawer.LayerZombies[x, y] = ZXMapLayerZombies.Strong2;
                            }
                            else
                            {
                                mapDrawer.LayerZombies[x, y] = ZXMapLayerZombies.Strong3;
                            }
                        }
                        else if (zombieLevel == 1)
                        {
                            mapDrawer.LayerZombies[x, y] = ZXMapLayerZombies.Medium1;
                        }
                        else if (zombieLevel == 2)
                        {
                            mapDrawer.LayerZombies[x, y] = ZXMapLayerZombies.Medium2;
                        }
                        else
                        {
                            mapDrawer.LayerZombies[x, y] = ZXMapLayerZombies.Medium3;
                        }
                    }
                    else if (roll >= 30)
                    {
                        if (zombieLevel == 1)
                        {
                            mapDrawer.LayerZombies[x, y] = ZXMapLayerZombies.Weak1;
                        }
                        else if (zombieLevel == 2)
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
        #endregion

        #region GIANTS
        // The giant count depends on the population factor: none below 0.5, half the theme count
        // from 0.5 up to 1, the full count from 1, twice from 1.2 and three times from 1.4. With 2
        // per theme and a factor of 1.3, that makes 4.
        int giantCount = 0;

        if ((parameters.FactorZombiePopulation >= 0.5f) && (parameters.FactorZombiePopulation < 1.0f)) { giantCount = parameters.GetTheme().NumInfectedGiants / 2; }
        else if (parameters.FactorZombiePopulation >= 1.0f)
        {
            giantCount += parameters.GetTheme().NumInfectedGiants;
            if (parameters.FactorZombiePopulation >= 1.2f) { giantCount += parameters.GetTheme().NumInfectedGiants; }
            if (parameters.FactorZombiePopulation >= 1.4f) { giantCount += parameters.GetTheme().NumInfectedGiants; }
        }

        List<DXEntity> giants = new List<DXEntity>();
        for (int giantIndex = 0; giantIndex < giantCount; giantIndex++)
        {
            // Each giant gets up to 10000 random cells. It needs a positive infected value, a
            // distance of 68 or more from the base and no earlier giant within range 40; if every
            // try fails, that giant is not placed.
            for (int attempt = 0; attempt < 10000; attempt++)
            {
                Point giantCell = new Point(random.Next(nCells), random.Next(nCells));

                if ((infectedLayer[giantCell.X, giantCell.Y] <= 0) ||
                    (DXExtensions_Point.DistanceTo(commandCenter.Cell, giantCell.X, giantCell.Y) < 68) ||
                    giants.Any(entity =>
                    entity.Cell.InRange(giantCell, 40)))
                {
                    continue;
                }

                Zombie giant = (Zombie)TemplateCatalog.TemplateGroup16.GetTemplate16002().CreateInstance(giantCell, random);
                giant.CellsAwayCommandCenterWhenRoaming = 52;
                giant.AddComponent<CMiniMapInfo>().GetComponentConfiguration().InfoType = CMiniMapInfo.TComponentConfiguration.ZXTypeOfMiniMapInfo.Auto;
                mapDrawer.ExtraEntities.Add(giant);
                giants.Add(giant);
                break;
            }
        }
        #endregion

        #region MUTANTS
        // Mutants use the same count rule with the theme's mutant count, but they sit 62 or more
        // from the base and only need range 10 from each other.
        int mutantCount = 0;

        if ((parameters.FactorZombiePopulation >= 0.5f) && (parameters.FactorZombiePopulation < 1.0f)) { mutantCount = parameters.GetTheme().NumInfectedMutants / 2; }
        else if (parameters.FactorZombiePopulation >= 1.0f)
        {
            mutantCount += parameters.GetTheme().NumInfectedMutants;
            if (parameters.FactorZombiePopulation >= 1.2f) { mutantCount += parameters.GetTheme().NumInfectedMutants; }
            if (parameters.FactorZombiePopulation >= 1.4f) { mutantCount += parameters.GetTheme().NumInfectedMutants; }
        }

        List<DXEntity> mutants = new List<DXEntity>();
        for (int mutantIndex = 0; mutantIndex < mutantCount; mutantIndex++)
        {
            for (int attempt = 0; attempt < 10000; attempt++)
            {
                Point mutantCell = new Point(random.Next(nCells), random.Next(nCells));

                if ((infectedLayer[mutantCell.X, mutantCell.Y] <= 0) ||
                    (DXExtensions_Point.DistanceTo(commandCenter.Cell, mutantCell.X, mutantCell.Y) < 62) ||
                    mutants.Any(entity =>
                    entity.Cell.InRange(mutantCell, 10)))
                {
                    continue;
                }

                Zombie mutant = (Zombie)TemplateCatalog.TemplateGroup16.GetTemplate16006().CreateInstance(mutantCell, random);
                mutant.CellsAwayCommandCenterWhenRoaming = 42;
                mutant.AddComponent<CMiniMapInfo>().GetComponentConfiguration().InfoType = CMiniMapInfo.TComponentConfiguration.ZXTypeOfMiniMapInfo.Auto;
                mapDrawer.ExtraEntities.Add(mutant);
                mutants.Add(mutant);
                break;
            }
        }

        #endregion
        #endregion
        #endregion

        #region CLOSURE
        // The drawer gets the same generator once placement is done, so the tree entities added
        // next continue that draw sequence.
        mapDrawer.Random = random;
        theme.AddTreeEntities(mapDrawer);

        // The level records the rounded grid size and the playable share computed at the start,
        // and its extension holds the drawer.
        DXLevel level = new DXLevel();
        level.Random = random;
        level.NCells = nCells;
        level.FactorPlayableArea = playableFactor;
        level.Extension = new ZXLevelExtension(level);
        (level.Extension as ZXLevelExtension).MapDrawer = mapDrawer;
        ZXLevelExtension extension = level.Extension as ZXLevelExtension;

        // The border generators are sized from the PlayableArea of the level configured just
        // above.
        mapDrawer.ExtraEntities.AddRange(CreateMapBorderGenerators(level));
        // The list is cleared before the fixed set of six events is added, whatever the new
        // extension started with.
        extension.LevelEvents.Clear();

        int eventId = 1;

        levelEvent = new ZXLevelEvent();
        levelEvent.Name = StringTable.Lookup(-474379596);
        levelEvent.ID = eventId;
        eventId++;
        // The first event ends the game as won at GameTimeH 2400. Each event gets its own DXRandom
        // seeded from the level generator, so its draws are tied to the level seed.
        levelEvent.GameTimeH = 24 * 100;
        levelEvent.GameWon = true;
        levelEvent.Random = new DXRandom(random.Next());
        extension.LevelEvents.Add(levelEvent);

        eventId = 1;
        levelEvent = new ZXLevelEvent();
        levelEvent.Name = StringTable.Lookup(-474379609);
        levelEvent.Random = new DXRandom(random.Next());
        levelEvent.ID = eventId;
        eventId++;
        levelEvent.AttackCommandCenter = true;
        levelEvent.AutoNotifyPlayer = true;
        levelEvent.EntityType1 = typeof(ZombieDressedA).Name + StringTable.Lookup(-474379691);
        levelEvent.EntityType2 = typeof(ZombieMediumA).Name + StringTable.Lookup(-474379691);
        levelEvent.EntityType3 = typeof(ZombieMediumB).Name + StringTable.Lookup(-474379691);
        levelEvent.EntityType4 = typeof(ZombieWorkerA).Name + StringTable.Lookup(-474379691);
        levelEvent.EntityType5 = typeof(ZombieWorkerB).Name + StringTable.Lookup(-474379691);
        levelEvent.EntityType6 = typeof(ZombieStrongA).Name + StringTable.Lookup(-474379705);
        levelEvent.EntityType7 = typeof(ZombieHarpy).Name + StringTable.Lookup(-474379705);
        levelEvent.EntityType8 = typeof(ZombieVenom).Name + StringTable.Lookup(-474379705);
        levelEvent.TimeToNotifyInAdvance = StringTable.Lookup(-474379664);
        levelEvent.Generators = StringTable.Lookup(-474379650);
        levelEvent.MaxRepetitions = 1;
        levelEvent.GameTime = StringTable.Lookup(-474379758);
        levelEvent.ShowCountdown = true;
        levelEvent.MaxFactorUnitsNumberPerRepetition = 200;
        levelEvent.FactorUnitsNumberPerRepetition = 5;
        levelEvent.Message = GameMain.Localize(StringTable.Lookup(-474379240));
        levelEvent.ShowMiniMapIndicator = true;
        levelEvent.AllInfectedToCommandCenter = true;
        levelEvent.MaxCellDispersionGeneration = 0;
        levelEvent.FinalSwarm = true;
        levelEvent.ShowAllMap = true;
        levelEvent.ShowAsNextSwarm = true;
        // A reference to the final swarm is kept so that its time can be replaced after the
        // scaling loop.
        ZXLevelEvent finalSwarm = levelEvent;
        extension.LevelEvents.Add(levelEvent);

        levelEvent = new ZXLevelEvent();
        levelEvent.Name = StringTable.Lookup(-474379752);
        levelEvent.Random = new DXRandom(random.Next());
        levelEvent.ID = eventId;
        eventId++;
        levelEvent.AttackCommandCenter = true;
        levelEvent.AutoNotifyPlayer = true;
        levelEvent.EntityType2 = typeof(ZombieMediumA).Name + StringTable.Lookup(-474379767);
        levelEvent.EntityType3 = typeof(ZombieMediumB).Name + StringTable.Lookup(-474379767);
        levelEvent.EntityType4 = typeof(ZombieWorkerA).Name + StringTable.Lookup(-474379767);
        levelEvent.EntityType5 = typeof(ZombieWorkerB).Name + StringTable.Lookup(-474379767);
        levelEvent.GameTime = StringTable.Lookup(-474379717);
        levelEvent.GameTimeRandomOffset = StringTable.Lookup(-474379743);
        levelEvent.TimeToNotifyInAdvance = StringTable.Lookup(-474379730);
        levelEvent.RepeatTime = StringTable.Lookup(-474379305);
        levelEvent.Generators = StringTable.Lookup(-474379299);
        levelEvent.MaxRepetitions = 4;
        levelEvent.ShowCountdown = true;
        levelEvent.MaxFactorUnitsNumberPerRepetition = 200;
        levelEvent.FactorUnitsNumberPerRepetition = 3f;
        levelEvent.ShowMiniMapIndicator = true;
        levelEvent.MaxCellDispersionGeneration = 8;
        levelEvent.ShowAsNextSwarm = true;
        extension.LevelEvents.Add(levelEvent);

        eventId = 1;
        levelEvent = new ZXLevelEvent();
        levelEvent.Name = StringTable.Lookup(-474379279);
        levelEvent.Random = new DXRandom(random.Next());
        levelEvent.ID = eventId;
        eventId++;
        levelEvent.AttackCommandCenter = true;
        levelEvent.AutoNotifyPlayer = true;
        levelEvent.EntityType1 = typeof(ZombieDressedA).Name + StringTable.Lookup(-474379290);
        levelEvent.EntityType2 = typeof(ZombieMediumA).Name + StringTable.Lookup(-474379290);
        levelEvent.EntityType3 = typeof(ZombieMediumB).Name + StringTable.Lookup(-474379290);
        levelEvent.EntityType4 = typeof(ZombieWorkerA).Name + StringTable.Lookup(-474379290);
        levelEvent.EntityType5 = typeof(ZombieWorkerB).Name + StringTable.Lookup(-474379290);
        levelEvent.EntityType6 = typeof(ZombieStrongA).Name + StringTable.Lookup(-474379370);
        levelEvent.GameTimeRandomOffset = StringTable.Lookup(-474379743);
        levelEvent.TimeToNotifyInAdvance = StringTable.Lookup(-474379730);
        levelEvent.Generators = StringTable.Lookup(-474379299);
        levelEvent.MaxRepetitions = 5;
        levelEvent.MaxCellDispersionGeneration = 20;
        levelEvent.GameTime = StringTable.Lookup(-474379392);
        levelEvent.ShowMiniMapIndicator = true;
        levelEvent.RepeatTime = StringTable.Lookup(-474379378);
        levelEvent.ShowCountdown = true;
        levelEvent.MaxFactorUnitsNumberPerRepetition = 200;
        levelEvent.FactorUnitsNumberPerRepetition = 3.5f;
        extension.LevelEvents.Add(levelEvent);

        levelEvent = new ZXLevelEvent();
        levelEvent.Name = StringTable.Lookup(-474379337);
        levelEvent.Random = new DXRandom(random.Next());
        levelEvent.ID = eventId;
        eventId++;
        levelEvent.AttackCommandCenter = true;
        levelEvent.AutoNotifyPlayer = false;
        levelEvent.EntityType1 = typeof(ZombieWeakA).Name + StringTable.Lookup(-474379437);
        levelEvent.EntityType2 = typeof(ZombieWeakB).Name + StringTable.Lookup(-474379437);
        levelEvent.EntityType3 = typeof(ZombieWeakC).Name + StringTable.Lookup(-474379437);
        levelEvent.GameTime = StringTable.Lookup(-474379427);
        levelEvent.GameTimeRandomOffset = null;
        levelEvent.TimeToNotifyInAdvance = null;
        levelEvent.Generators = StringTable.Lookup(-474379650);
        levelEvent.MaxRepetitions = 10;
        levelEvent.RepeatTime = StringTable.Lookup(-474379427);
        levelEvent.ShowCountdown = false;
        levelEvent.MaxFactorUnitsNumberPerRepetition = 20;
        levelEvent.FactorUnitsNumberPerRepetition = 0.1f;
        levelEvent.ShowMiniMapIndicator = false;
        // For population factors below 0.5, this event uses different time strings and at most 5
        // repetitions; the next event is adjusted the same way.
        if (parameters.FactorZombiePopulation < 0.5f)
        {
            levelEvent.GameTime = StringTable.Lookup(-474379305);
            levelEvent.RepeatTime = StringTable.Lookup(-474379446);
            levelEvent.MaxRepetitions = 5;
        }

        extension.LevelEvents.Add(levelEvent);

        levelEvent = new ZXLevelEvent();
        levelEvent.Name = StringTable.Lookup(-474379405);
        levelEvent.Random = new DXRandom(random.Next());
        levelEvent.ID = eventId;
        eventId++;
        levelEvent.AttackCommandCenter = true;
        levelEvent.AutoNotifyPlayer = false;
        levelEvent.EntityType1 = typeof(ZombieDressedA).Name + StringTable.Lookup(-474379437);
        levelEvent.EntityType2 = typeof(ZombieMediumA).Name + StringTable.Lookup(-474379437);
        levelEvent.EntityType3 = typeof(ZombieMediumB).Name + StringTable.Lookup(-474379437);
        levelEvent.EntityType4 = typeof(ZombieWorkerA).Name + StringTable.Lookup(-474379437);
        levelEvent.EntityType5 = typeof(ZombieWorkerB).Name + StringTable.Lookup(-474379437);
        levelEvent.GameTime = StringTable.Lookup(-474379411);
        levelEvent.GameTimeRandomOffset = StringTable.Lookup(-474379743);
        levelEvent.TimeToNotifyInAdvance = null;
        levelEvent.Generators = StringTable.Lookup(-474379650);
        levelEvent.MaxRepetitions = 10;
        levelEvent.RepeatTime = StringTable.Lookup(-474379493);
        levelEvent.ShowCountdown = false;
        levelEvent.MaxFactorUnitsNumberPerRepetition = 20;
        levelEvent.FactorUnitsNumberPerRepetition = 0.5f;
        levelEvent.ShowMiniMapIndicator = false;
        if (parameters.FactorZombiePopulation < 0.5f)
        {
            levelEvent.GameTime = StringTable.Lookup(-474379520);
            levelEvent.RepeatTime = StringTable.Lookup(-474379305);
            levelEvent.MaxRepetitions = 5;
        }

        extension.LevelEvents.Add(levelEvent);

        // Every event, including the win event and the final swarm, is scaled by the population
        // factor, with 100 as the second argument, and by the game duration factor.
        foreach (ZXLevelEvent scheduledEvent in extension.LevelEvents)
        {
            scheduledEvent.ScaleEntityTypes(parameters.FactorZombiePopulation, 100);
            scheduledEvent.ScaleTiming(parameters.FactorGameDuration);
        }

        // For duration factors above 5, the final swarm's hour is set from NDaysToWin after the
        // scaling loop, so ScaleTiming does not touch it. For example, 60 days gives (60 - 8) × 24
        // = 1248.
        if (parameters.FactorGameDuration > 5.0f)
        {
            finalSwarm.GameTimeH = (parameters.NDaysToWin - 8) * 24;
        }
        #endregion
        return level;
    }
    #endregion

    #region SECOND PHASE: CURRENT LEVEL

    /// <summary>
    /// Builds four unit generators as thin strips just outside the playable area, one per side,
    /// each 2 units thick and 70 percent of the playable width long, pushed 10 units out from the
    /// edge. With a playable width of 200, each strip is 140 long. The list always holds the top,
    /// bottom, right and left generators in that order, each named from the string table.
    /// </summary>
    internal static List<DXEntity> CreateMapBorderGenerators(DXLevel level)
    {
        DXEntity generator;
        int offset = 10;
        List<DXEntity> generators = new List<DXEntity>(4);

        RectangleF playableArea = level.PlayableArea;
        float lengthFactor = 0.7f,
              thickness = 2f;

        // The top strip is anchored with its bottom centre on the area's top centre and then moved
        // up by offset, so it lies fully outside the area.
        generator = TemplateCatalog.TemplateGroup02.GetTemplate02018().CreateInstance(null);
        generators.Add(generator);
        generator.Width = playableArea.Width * lengthFactor;
        generator.Height = thickness;
        generator.BottomCenter = playableArea.GetTopCenter();
        generator.GetComponent<CUnitGenerator>().Configuration.Name = StringTable.Lookup(-474379093);
        generator.Y -= offset;

        generator = TemplateCatalog.TemplateGroup02.GetTemplate02018().CreateInstance(null);
        generators.Add(generator);
        generator.Width = playableArea.Width * lengthFactor;
        generator.Height = thickness;
        generator.TopCenter = playableArea.GetBottomCenter();
        generator.Y += offset;
        generator.GetComponent<CUnitGenerator>().Configuration.Name = StringTable.Lookup(-474379101);

        // Side strips swap width and height so they run vertically. The right one is anchored on
        // the middle of the right edge and moved outward along X, and the left one mirrors it.
        generator = TemplateCatalog.TemplateGroup02.GetTemplate02018().CreateInstance(null);
        generators.Add(generator);
        generator.Width = thickness;
        generator.Height = playableArea.Width * lengthFactor;
        generator.MiddleLeft = playableArea.GetMiddleRight();
        generator.GetComponent<CUnitGenerator>().Configuration.Name = StringTable.Lookup(-474379181);
        generator.X += offset;

        generator = TemplateCatalog.TemplateGroup02.GetTemplate02018().CreateInstance(null);
        generators.Add(generator);
        generator.Width = thickness;
        generator.Height = playableArea.Width * lengthFactor;
        generator.MiddleRight = playableArea.GetMiddleLeft();
        generator.GetComponent<CUnitGenerator>().Configuration.Name = StringTable.Lookup(-474389097);
        generator.X -= offset;

        return generators;
    }

    #endregion
}
