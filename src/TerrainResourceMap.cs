/*
 * Stores one terrain resource type per level cell in a square grid, and publishes the active
 * instance through a static slot. Initialize must run first: it registers the instance and fills
 * the grid with None. After that, the other methods only read the grid. They can paint it as an
 * image, compute an entity's resource yield from nearby free cells, test a footprint's neighbours
 * for a type, count a type inside a rectangle, and answer, without any grid, which terrain types
 * an activity can collect.
 */
using System ;
using System.Collections.Generic ;
using System.Drawing ;
using System.Linq;
using DXVision ;
using ZX ;
using ZX.GameSystems ;
using ZX.Entities ;

internal sealed class TerrainResourceMap : GameComponentBase
{
	/// <summary>
	/// Null until SetCurrent is called, which Initialize does.
	/// </summary>
	private static TerrainResourceMap
		current ;
	
	/// <summary>
	/// Indexed as [x, y]; Initialize makes it square, NCells by NCells.
	/// </summary>
	private ZXTerrainResourceType[,]
		terrainResourceCells ;

	public TerrainResourceMap()
	{
	}
	
	public static TerrainResourceMap
		GetCurrent()
	{
		return TerrainResourceMap.current ;
	}
	
	public static void
		SetCurrent(TerrainResourceMap map)
	{
		TerrainResourceMap.current = map ;
	}

	public ZXTerrainResourceType[,]
		TerrainResourceCells
	{
		get
		{
			return terrainResourceCells ;
		}
		set
		{
			terrainResourceCells = value ;
		}
	}

	/// <summary>
	/// No bounds check: an out-of-range cell throws IndexOutOfRangeException, and a grid that was
	/// never set throws NullReferenceException.
	/// </summary>
	public ZXTerrainResourceType
		this[int x, int y]
	{
		get
		{
			return TerrainResourceCells[x, y] ;
		}
	}
	
	/// <summary>
	/// Registers this instance as current before allocating the grid, then writes None into every
	/// cell.
	/// </summary>
	public void
		Initialize(DXLevel level)
	{
		TerrainResourceMap.SetCurrent(this) ;
		
		TerrainResourceCells = new ZXTerrainResourceType[level.NCells, level.NCells] ;
		for (int x = 0; x < level.NCells; ++x)
			for (int y = 0; y < level.NCells; ++y)
				TerrainResourceCells[x, y] = ZXTerrainResourceType.None ;
	}
	
	/// <summary>
	/// Paints one pixel per cell, with x as the column and y as the row; the size is read from
	/// dimension 0 only, which assumes a square grid. Types with no matching branch leave their
	/// pixel untouched. UnlockBits must run before the bitmap is wrapped and returned, or the
	/// written pixels are not committed.
	/// </summary>
	public DXImage
		CreateTerrainImage()
	{
		int
			x,
			y ;
		
		DXHelper_Image.LockBitmap bitmapLock;
		int size = TerrainResourceCells.GetLength(0);
		Bitmap bitmap = new Bitmap(size, size) ;
		bitmapLock = new DXHelper_Image.LockBitmap(bitmap);
		bitmapLock.LockBits();
		
		for (x = 0; x < size; ++x)
			for (y = 0; y < size; ++y)
			{
				ZXTerrainResourceType
					cellType = TerrainResourceCells[x, y] ;
				
				if (cellType == ZXTerrainResourceType.None)
					bitmapLock.SetPixel(x, y, Color.Transparent) ;
				
				if (cellType == ZXTerrainResourceType.Sea)
					bitmapLock.SetPixel(x, y, Color.MidnightBlue) ;
				if (cellType == ZXTerrainResourceType.Earth)
					bitmapLock.SetPixel(x, y, Color.Wheat) ;
				if (cellType == ZXTerrainResourceType.Gold)
					bitmapLock.SetPixel(x, y, Color.Gold) ;
				if (cellType == ZXTerrainResourceType.Grass)
					bitmapLock.SetPixel(x, y, Color.LightGreen) ;
				if (cellType == ZXTerrainResourceType.Iron)
					bitmapLock.SetPixel(x, y, Color.LightSkyBlue) ;
				if (cellType == ZXTerrainResourceType.Mountain)
					bitmapLock.SetPixel(x, y, Color.Black) ;
				if (cellType == ZXTerrainResourceType.Oil)
					bitmapLock.SetPixel(x, y, Color.Purple) ;
				if (cellType == ZXTerrainResourceType.Stone)
					bitmapLock.SetPixel(x, y, Color.DarkGray) ;
				if (cellType == ZXTerrainResourceType.Wood)
					bitmapLock.SetPixel(x, y, Color.DarkGreen) ;
			}
		
		bitmapLock.UnlockBits();
		
		return (DXImage)bitmap ;
	}
	
	/// <summary>
	/// Starts from the entity's default supply and generation values, and returns them unchanged
	/// when there is no collection type, the radius is 0, or there is no grid. Otherwise it counts
	/// cells in the footprint enlarged by the radius and clipped to the grid. Cells inside the
	/// footprint itself, and cells holding entities under flag 2048, are skipped. The activity's
	/// share, the ceiling of count times cell value, is then added; for example, fishing with 12
	/// sea cells at 0.5 adds 6 food. Activities without a branch here, such as OilExtraction, add
	/// nothing.
	/// </summary>
	public ZXResourcesCost
		CalculateResourceYield(Rectangle area, ZXEntity entity)
	{
		// Gather basic data and perform checks
		ZXEntityDefaultParams
			defaultParams = entity.GetDefaultParams();
		
		Dictionary<ZXTerrainResourceType, int>
			cellCounts;
		
		int
			x,
			y;
		
		ZXMapTheme
			mapTheme;
		
		ZXResourcesCost
			cost;
		
		
		cost = default(ZXResourcesCost);
		cost.Workers = defaultParams.WorkersSupply;
		cost.Food = defaultParams.FoodSupply;
		cost.Energy = defaultParams.EnergySupply;
		
		cost.Gold = defaultParams.GoldGen;
		cost.Wood = defaultParams.WoodGen;
		cost.Stone = defaultParams.StoneGen;
		cost.Iron = defaultParams.IronGen;
		cost.Oil = defaultParams.OilGen;
		if (defaultParams.ResourceCollectionType == ZXResourceActivityType.None || defaultParams.ResourceCollectionRadius == 0 || TerrainResourceCells == null)
			return cost; // Do not calculate - Entity does not produce resources through the terrain
		
		// Every enum value starts at zero, so the increment below never meets a missing key.
		cellCounts = DXHelper_Enum.GetValues<ZXTerrainResourceType>().ToDictionary(resourceType => resourceType, resourceType => 0);
		
		Rectangle
			collectionArea = area.Enlarge(defaultParams.ResourceCollectionRadius);
		
		// Clips to the grid; if there is no overlap, the rectangle becomes empty and the loops do
		// not run.
		collectionArea.Intersect(new Rectangle(0, 0, TerrainResourceCells.GetLength(0), TerrainResourceCells.GetLength(0)));
		for (x = collectionArea.X; x < collectionArea.Right; ++x)
			for (y = collectionArea.Y; y < collectionArea.Bottom; ++y)
				if (!area.Contains(x, y))
					if (DXWorldGrid.EntitiesAtCell(x, y, 2048u).Count <= 0)
						++cellCounts[TerrainResourceCells[x, y]];
		
		// Calculate resource extraction
		mapTheme = ZXMapTheme.CurrentTheme() ;
		
		if (defaultParams.ResourceCollectionType == ZXResourceActivityType.Hunting)
			cost.Food += (int)Math.Ceiling((float)(cellCounts[ZXTerrainResourceType.Wood] * mapTheme.TreesFoodFactor + cellCounts[ZXTerrainResourceType.Grass] * mapTheme.GrassFoodFactor + cellCounts[ZXTerrainResourceType.Earth] * mapTheme.EarthFoodFactor) * defaultParams.ResourceCollectionCellValue);
		if (defaultParams.ResourceCollectionType == ZXResourceActivityType.Fishing)
			cost.Food += (int)Math.Ceiling((float)cellCounts[ZXTerrainResourceType.Sea] * defaultParams.ResourceCollectionCellValue);
		if (defaultParams.ResourceCollectionType == ZXResourceActivityType.Farming)
			cost.Food += (int)Math.Ceiling((float)cellCounts[ZXTerrainResourceType.Grass] * defaultParams.ResourceCollectionCellValue);
		
		if (defaultParams.ResourceCollectionType == ZXResourceActivityType.WoodCutting)
			cost.Wood += (int)Math.Ceiling((float)cellCounts[ZXTerrainResourceType.Wood] * defaultParams.ResourceCollectionCellValue);
		if (defaultParams.ResourceCollectionType == ZXResourceActivityType.Mining)
		{
			cost.Stone += (int)Math.Ceiling((float)cellCounts[ZXTerrainResourceType.Stone] * defaultParams.ResourceCollectionCellValue);
			cost.Iron += (int)Math.Ceiling((float)cellCounts[ZXTerrainResourceType.Iron] * defaultParams.ResourceCollectionCellValue);
			// Gold counts 20 times per cell; for example, 3 gold cells at 0.5 add ceil(30) = 30.
			cost.Gold += (int)Math.Ceiling((float)(cellCounts[ZXTerrainResourceType.Gold] * 20 * defaultParams.ResourceCollectionCellValue));
		}
		
		return cost ;
	}
	
	/// <summary>
	/// Checks the cells bordering the area, with diagonals optional, skipping any that DXWorldGrid
	/// reports as nonexistent, and returns true at the first match.
	/// </summary>
	public bool
		HasAdjacentResource(Rectangle area, ZXTerrainResourceType resourceType, bool includeDiagonals)
	{
		foreach (Point
					cell in area.GetAdjacentCells(includeDiagonals))
			if (DXWorldGrid.ExistCell(cell))
				if (TerrainResourceCells[cell.X, cell.Y] == resourceType)
					return true ;

		return false ;
	}
	
	/// <summary>
	/// Clamps the area to the current level's NCells, then counts every matching cell inside it.
	/// Unlike the yield calculation, cells occupied by entities are not excluded.
	/// </summary>
	public int
		CountResourceCells(Rectangle area, ZXTerrainResourceType resourceType)
	{
		int
			count = 0 ;
		
		area = DXHelper_Rectangle.RectConstrainedTo(area, new Rectangle(0, 0, DXLevel.Current.NCells, DXLevel.Current.NCells));
		for (int x = area.X; x < area.Right; ++x)
			for (int y = area.Y; y < area.Bottom; ++y)
				if (TerrainResourceCells[x, y] == resourceType)
					++count ;
		
		return count ;
	}
	
	/// <summary>
	/// Static rule table: None and any unlisted activity collect nothing, and each other activity
	/// accepts only its listed terrain types.
	/// </summary>
	public static bool
		CanCollectResource(ZXTerrainResourceType resourceType, ZXResourceActivityType activityType)
	{
		switch (activityType)
		{
			case ZXResourceActivityType.None:
				return false;
			case ZXResourceActivityType.Farming:
				return resourceType == ZXTerrainResourceType.Grass;
			case ZXResourceActivityType.Fishing:
				return resourceType == ZXTerrainResourceType.Sea;
			case ZXResourceActivityType.Hunting:
				return resourceType == ZXTerrainResourceType.Grass || resourceType == ZXTerrainResourceType.Wood || resourceType == ZXTerrainResourceType.Earth;
			case ZXResourceActivityType.Mining:
				return resourceType == ZXTerrainResourceType.Gold || resourceType == ZXTerrainResourceType.Stone || resourceType == ZXTerrainResourceType.Iron;
			case ZXResourceActivityType.OilExtraction:
				return resourceType == ZXTerrainResourceType.Oil;
			case ZXResourceActivityType.WoodCutting:
				return resourceType == ZXTerrainResourceType.Wood;
				default:
					return false ;
		}
	}
	
	public override void
		OnWorldCreated()
	{
		base.OnWorldCreated();
	}
}
