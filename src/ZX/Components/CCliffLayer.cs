/*
 * Keeps a grid of edge entities over a square boolean accessibility mask. A cell gets an edge
 * entity when it is accessible and the next cell on either axis is not. InitializeEntities fills
 * the grid through the level, and RefreshEntitiesAround re-checks the cells around one position.
 * OnSceneAdded and OnCreateSceneObject build the grid when it is missing. OnSceneRemoved takes the
 * entities out of the scene and drops the grid, so the next scene add rebuilds it. The level, the
 * mask and the grid are shared by these methods, and OnReset clears all three.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DXVision;
using System.Drawing;
using System.ComponentModel;
using System.Drawing.Design;
using ZX.Entities;

namespace ZX.Components
{
	internal sealed class CCliffLayer : ZXComponent
	{
		#region Specific

		public CCliffLayer()
		{

		}


		#endregion

		#region Implementation of EntityComponent

		public override DXTypeOfComponentAvailability Availability
		{
			get
			{
				return DXTypeOfComponentAvailability.Both;
			}
		}

		public override string Description
		{
			get
			{
				return StringTable.Lookup(-474408724);
			}
		}

		#endregion

		#region Miembros
		/// <summary>
		/// Indexed [x, y]. Only the length of the first dimension is ever read, so the code treats
		/// the mask as square.
		/// </summary>
		private bool[,] accesibleArea;
		/// <summary>
		/// Has the same shape as the mask, and slot [x, y] holds that cell's edge entity or null. A
		/// null array means the grid has not been built yet.
		/// </summary>
		private DXEntity[,] cliffEntitities;

		private DXLevel level;

		#endregion
		public bool[,] AccesibleArea
		{
			get { return this.accesibleArea; }
			set { this.accesibleArea = value; }
		}

		#region Overridables

		#region OnReset
		protected override void OnReset()
		{
			base.OnReset();
			this.level = null;
			this.AccesibleArea = null;
			this.cliffEntitities = null;
		}
		#endregion

		#region OnInitFromPool
		protected override void OnInitFromPool()
		{
			base.OnInitFromPool();
		}
		#endregion

		/// <summary>
		/// Applies the same edge rule as InitializeEntities, but creates template instances without
		/// a level and without filling the grid; the caller gets the list. The last row and column
		/// are never tested because their forward neighbours would be out of range, so a 1x1 or
		/// empty mask gives an empty list.
		/// </summary>
		public static List<DXEntity> CreateEdgeInstances(bool[,] area)
		{
			List<DXEntity> entities = new List<DXEntity>();
			int sizeAccesibleArea = area.GetLength(0);
			for(int i = 0; i < sizeAccesibleArea - 1; i++)
			{
				for(int j = 0; j < sizeAccesibleArea - 1; j++)
				{
					if(area[j, i])
					{
						// Example: at (2,3), if (2,4) or (3,3) is false, an edge is centred at
						// (2.5, 3.5).
						if(!area[j, i + 1] || !area[j + 1, i])
						{
							DXEntity edge;
							edge = TemplateCatalog.TemplateGroup12.GetTemplate12002().CreateInstance(null);
							edge.Position = new PointF(j + 0.5f, i + 0.5f);
							entities.Add(edge);
						}
					}
				}
			}
			return entities;
		}


		/// <summary>
		/// The mask must be non-null, because GetLength is called on it before anything else.
		/// </summary>
		public void InitializeEntities(DXLevel level, bool[,] area)
		{
			this.level = level;
			this.AccesibleArea = area;
			int dimension = this.AccesibleArea.GetLength(0);
			this.cliffEntitities = new DXEntity[dimension, dimension];
			this.AccesibleArea = area;
			for(int i = 0; i < dimension - 1; i++)
			{
				for(int j = 0; j < dimension - 1; j++)
				{
					if(this.AccesibleArea[j, i])
					{
						if(!this.AccesibleArea[j, i + 1] || !this.AccesibleArea[j + 1, i])
						{
							DXEntity cliffEntity;
							cliffEntity = this.level.CreateEntity(TemplateCatalog.TemplateGroup12.GetTemplate12002(), new PointF(j + 0.5f, i + 0.5f));
							this.cliffEntitities[j, i] = cliffEntity;
						}
					}
				}
			}
		}

		/// <summary>
		/// Re-checks cells whose first index is x-1 or x and whose second index is y-1 or y,
		/// clamped to 0 and to the grid size. It creates or deletes entities so the grid matches
		/// the current mask. Example: x=0, y=5 checks (0,4) and (0,5). The grid must already be
		/// built.
		/// </summary>
		public void RefreshEntitiesAround(int x, int y)
		{
			int dimension;
			dimension = this.AccesibleArea.GetLength(0);
			for(int i = System.Math.Max(0, x - 1); i< System.Math.Min(dimension, x + 1); i++)
			{
				for (int j = System.Math.Max(0, y - 1); j < System.Math.Min(dimension, y + 1); j++)
				{
				    // This pass applies the same neighbour rule used during initialisation, so a cell
				    // in range gets an entity exactly when that rule calls for one.
				    bool needsEdge = i < dimension - 1 && j < dimension - 1 && this.AccesibleArea[i, j] && (!this.AccesibleArea[i, j + 1] || !this.AccesibleArea[i + 1, j]);
				    // Cells in the last row or column fail the bounds part of needsEdge, so they
				    // are never read past the edge and can only lose an entity, never gain one.
				    if(needsEdge && this.cliffEntitities[i,j] == null)
					{
						this.cliffEntitities[i, j] = this.level.CreateEntity(TemplateCatalog.TemplateGroup12.GetTemplate12002(), new PointF(i + 0.5f, j + 0.5f));
					}else if(!needsEdge && this.cliffEntitities[i, j] != null)
					{
						this.level.DeleteEntity(this.cliffEntitities[i,j]);
						this.cliffEntitities[i, j] = null;
					}
				}
			}
		}
		/// <summary>
		/// Builds the grid on first use, then gives each edge a mask image based on which forward
		/// neighbour is accessible.
		/// </summary>
		protected override void OnSceneAdded()
		{
			if(this.cliffEntitities == null)
			{
				this.InitializeEntities(DXLevel.Current, this.AccesibleArea);
			}
			int sizeAccesibleArea = this.AccesibleArea.GetLength(0);
			for(int i = 0; i < sizeAccesibleArea - 1; i++)
			{
				for(int j = 0; j < sizeAccesibleArea - 1; j++)
				{
					DXEntity entity = this.cliffEntitities[j, i];
					if(entity != null)
					{
						// Under the creation rule at least one of these two neighbours is blocked,
						// so at most one image is set here. When both neighbours are blocked, the
						// mask image is left as it was.
						if(this.AccesibleArea[j, i + 1])
						{
							entity.SceneObject.MaskImage = ImageCatalog.ExtendedImages.ExtendedImage18();
						}
						if (this.AccesibleArea[j + 1, i])
						{
							entity.SceneObject.MaskImage = ImageCatalog.ExtendedImages.ExtendedImage17();
						}
                    }
				}
			}
		}

		protected override void OnEntityAttached()
		{

		}

		protected override void OnCreateSceneObject(DXObjectState state)
		{
			if(this.cliffEntitities == null)
			{
				this.InitializeEntities(DXLevel.Current, this.AccesibleArea);
			}
		}

		protected override void OnSceneRemoved()
		{
			base.OnSceneRemoved();
			if(this.cliffEntitities != null)
			{
				int sizeAccesibleArea = this.AccesibleArea.GetLength(0);
				for (int i = 0; i < sizeAccesibleArea - 1; i++)
				{
					for (int j = 0; j < sizeAccesibleArea - 1; j++)
					{
						DXEntity entity = this.cliffEntitities[j, i];
						if(entity != null)
					    {
							entity.RemoveFromScene();
						}
					}
				}
				// Clearing the grid after removal makes OnSceneAdded or OnCreateSceneObject
				// rebuild it from the mask the next time.
				this.cliffEntitities = null;
			}
		}

		#endregion
	}
}
