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
					var zP = TerrainResourceMap.GetCurrent();
					
					bool one = zP[CellX, CellY - 1] == ZXTerrainResourceType.Sea;
					bool two = zP[CellX + 1, CellY - 1] == ZXTerrainResourceType.Sea;
					bool three = zP[CellX - 1, CellY - 1] == ZXTerrainResourceType.Sea;

					bool for1 = zP[CellX, CellY + 1] == ZXTerrainResourceType.Sea;
					bool for2 = zP[CellX + 1, CellY + 1] == ZXTerrainResourceType.Sea;
					bool for3 = zP[CellX - 1, CellY + 1] == ZXTerrainResourceType.Sea;

					bool left = zP[CellX + 1, CellY] == ZXTerrainResourceType.Sea;
					bool right = zP[CellX - 1, CellY] == ZXTerrainResourceType.Sea;

					if (one && two && three)
						vCompClip.IDSpecificClip = ClipCatalog.Buildings.GetClip21().ID;
					else if (right && for3 && three)
						vCompClip.IDSpecificClip = ClipCatalog.Buildings.GetClip22().ID;
					else if (for1 && for2 && for3)
						vCompClip.IDSpecificClip = ClipCatalog.Buildings.GetClip23().ID;
					else if (left && for2 && two)
						vCompClip.IDSpecificClip = ClipCatalog.Buildings.GetClip24().ID;
					else if (one && (two || three))
						vCompClip.IDSpecificClip = ClipCatalog.Buildings.GetClip21().ID;
					else if (right && (for3 || three))
						vCompClip.IDSpecificClip = ClipCatalog.Buildings.GetClip22().ID;
					else if (for1 && (for2 || for3))
						vCompClip.IDSpecificClip = ClipCatalog.Buildings.GetClip23().ID;
					else if (left && (for2 || two))
						vCompClip.IDSpecificClip = ClipCatalog.Buildings.GetClip24().ID;
					
					else if (one)
						vCompClip.IDSpecificClip = ClipCatalog.Buildings.GetClip21().ID;
					else if (right)
						vCompClip.IDSpecificClip = ClipCatalog.Buildings.GetClip22().ID;
					else if (for1)
						vCompClip.IDSpecificClip = ClipCatalog.Buildings.GetClip23().ID;
					else if (left)
						vCompClip.IDSpecificClip = ClipCatalog.Buildings.GetClip24().ID;
					else
						vCompClip.IDSpecificClip = ClipCatalog.Buildings.GetClip21().ID;
				}
			}

			return base.OnCreateSceneObject(objstate);
		}
	}
}
