/*
 * Chooses which clip variant the cottage shows from the sea cells around it, and does this before
 * the scene object is created. In the designer, or without a clip component, no variant is set.
 * The eight neighbour flags are read from the terrain resource map and matched in tiers of
 * decreasing strictness, with clip 21 as the fallback.
 */
using DXVision;

namespace ZX.Entities
{
	internal sealed class FishermanCottage : Building
	{
		public FishermanCottage()
		{
		}
		
		protected override DXObject OnCreateSceneObject(DXObjectState objstate = null)
		{
			if (!DXGame.IsInDesigner)
			{
				DXComponentClip vCompClip = GetComponent<DXComponentClip>();
				if (vCompClip != null)
				{
					var terrainResources = TerrainResourceMap.GetCurrent();
					
					// The names stand as written: left and the left corners read CellX + 1, and
					// right and the right corners read CellX - 1.
					bool top = terrainResources[CellX, CellY - 1] == ZXTerrainResourceType.Sea;
					bool topLeft = terrainResources[CellX + 1, CellY - 1] == ZXTerrainResourceType.Sea;
					bool topRight = terrainResources[CellX - 1, CellY - 1] == ZXTerrainResourceType.Sea;

					bool bottom = terrainResources[CellX, CellY + 1] == ZXTerrainResourceType.Sea;
					bool bottomLeft = terrainResources[CellX + 1, CellY + 1] == ZXTerrainResourceType.Sea;
					bool bottomRight = terrainResources[CellX - 1, CellY + 1] == ZXTerrainResourceType.Sea;

					bool left = terrainResources[CellX + 1, CellY] == ZXTerrainResourceType.Sea;
					bool right = terrainResources[CellX - 1, CellY] == ZXTerrainResourceType.Sea;

					// Tiers are tried in order: a side whose three cells are all sea, then a side
					// with at least one of its corners, then a side alone, each checked top,
					// right, bottom, left. For example, if right and topRight are sea but top and
					// bottomRight are not, tier one fails and tier two gives clip 22.
					if (top && topLeft && topRight)
						vCompClip.IDSpecificClip = ClipCatalog.Buildings.GetClip21().ID;
					else if (right && bottomRight && topRight)
						vCompClip.IDSpecificClip = ClipCatalog.Buildings.GetClip22().ID;
					else if (bottom && bottomLeft && bottomRight)
						vCompClip.IDSpecificClip = ClipCatalog.Buildings.GetClip23().ID;
					else if (left && bottomLeft && topLeft)
						vCompClip.IDSpecificClip = ClipCatalog.Buildings.GetClip24().ID;
					else if (top && (topLeft || topRight))
						vCompClip.IDSpecificClip = ClipCatalog.Buildings.GetClip21().ID;
					else if (right && (bottomRight || topRight))
						vCompClip.IDSpecificClip = ClipCatalog.Buildings.GetClip22().ID;
					else if (bottom && (bottomLeft || bottomRight))
						vCompClip.IDSpecificClip = ClipCatalog.Buildings.GetClip23().ID;
					else if (left && (bottomLeft || topLeft))
						vCompClip.IDSpecificClip = ClipCatalog.Buildings.GetClip24().ID;
					
					else if (top)
						vCompClip.IDSpecificClip = ClipCatalog.Buildings.GetClip21().ID;
					else if (right)
						vCompClip.IDSpecificClip = ClipCatalog.Buildings.GetClip22().ID;
					else if (bottom)
						vCompClip.IDSpecificClip = ClipCatalog.Buildings.GetClip23().ID;
					else if (left)
						vCompClip.IDSpecificClip = ClipCatalog.Buildings.GetClip24().ID;
					else
						vCompClip.IDSpecificClip = ClipCatalog.Buildings.GetClip21().ID;
				}
			}

			// IDSpecificClip is already chosen when the base creates the scene object.
			return base.OnCreateSceneObject(objstate);
		}
	}
}
