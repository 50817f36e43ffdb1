/*
 * Turns a square map's authored grid layers (terrain, objects, roads, zombies, fortress, pipes and
 * belts) into entity instances and adds them to a DXLevel. RegenerateLevel drives the flow: it
 * fixes the theme, removes the previous pass's entities, adopts the level's random generator,
 * calls GenerateLevel to fill the concurrent set generatedEntities, and then adds that set to the
 * level. GenerateLevel works on a cloned terrain layer. It emits ground, water, cliff edges,
 * grass, fortress floors, structures, roads, mountains, trees, herbs, minerals, zombies and extra
 * entities in that order, and several of these stages run in parallel chunks. Because
 * GenerateLevel clears generatedEntities, removal has to run before it, or the old entities stay
 * in the level untracked.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using DXVision;
using ZX.Components;
using ZX.Entities;

namespace ZX.GameSystems
{
	/// <summary>
	/// ExpandableObjectConverter lets a property grid expand the drawer. Every member marked
	/// Browsable(false) is hidden there, so ThemeType is the only public property it shows.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	sealed internal class ZXMapDrawer
	{
		/// <summary>
		/// Side length of every square layer, in cells. It is also the upper bound for every scan
		/// loop below.
		/// </summary>
		int nCells;

		/// <summary>
		/// Concrete theme that GetTheme uses when ThemeType is Random. Only RegenerateLevel updates
		/// it, and only with a non-Random ThemeType, so a Random map keeps the last concrete theme.
		/// Before that, it is BR.
		/// </summary>
		ZXMapThemeType currentThemeType = ZXMapThemeType.BR;

		/// <summary>
		/// Requested theme, which may be Random. Changing it has no effect until GetTheme or the
		/// next RegenerateLevel reads it.
		/// </summary>
		ZXMapThemeType themeType = ZXMapThemeType.BR;

		/// <summary>
		/// Each layer holds one enum value per cell of an NCells by NCells grid. Terrain defaults
		/// to Earth and every other layer defaults to None when created here, in ResetLayers or
		/// EnsureLayers, or lazily during generation.
		/// </summary>
		DXGridLayerEnum<ZXMapLayerTerrainType> layerTerrain;

		DXGridLayerEnum<ZXMapLayerObjectType> layerObjects;

		DXGridLayerEnum<ZXMapLayerRoad> layerRoads;

		/// <summary>
		/// The enum name of a zombie cell carries the count as its last character. GenerateLevel
		/// parses it, so each cell can spawn at most nine zombies.
		/// </summary>
		DXGridLayerEnum<ZXMapLayerZombies> layerZombies;

		DXGridLayerEnum<ZXMapLayerFortress> layerFortress;

		DXGridLayerEnum<ZXMapLayerPipes> layerPipes;

		DXGridLayerEnum<ZXMapLayerBelts> layerBelts;

		/// <summary>
		/// Concurrent because the parallel stages of GenerateLevel add to it from several chunks at
		/// once. RemoveGeneratedEntities uses it to tell which level entities came from the last
		/// pass.
		/// </summary>
		DXConcurrentHashSet<DXEntity> generatedEntities = new DXConcurrentHashSet<DXEntity>();

		/// <summary>
		/// Entities appended after generation. When a prepared level exists, those carrying
		/// CSalvable are skipped.
		/// </summary>
		List<DXEntity> extraEntities;

		/// <summary>
		/// Replaced by the level's generator in RegenerateLevel, so generation draws from the
		/// level's own sequence.
		/// </summary>
		DXRandom random;

		/// <summary>
		/// Designer overlay, reused across regenerations. ShowAreaHighlight rebuilds its mask only
		/// when the level size changes.
		/// </summary>
		DXObject areaHighlight = new DXObject(StringTable.Lookup(-474383333));

		/// <summary>
		///     Inicializa una nueva instancia de la clase <see cref="ZXMapDrawer" />.
		/// </summary>
		public ZXMapDrawer()
		{
			// The list is non-null from construction. ResetLayers and GenerateLevel enumerate or
			// clear it without checking, so assigning null later makes them throw.
			this.ExtraEntities = new List<DXEntity>();
			// Placeholder generator. RegenerateLevel overwrites it with Level.Random before any
			// generation.
			this.Random = new DXRandom();
		}

		/// <summary>
		///     Inicializa una nueva instancia de la clase <see cref="ZXMapDrawer" />.
		/// </summary>
		/// <param name="NCells">Número de celdas que tendrá el mapa.</param>
		public ZXMapDrawer(int NCells) : this() => this.InitializeLayers(NCells);

		/// <summary>
		///     Celdas del mapa.
		/// </summary>
		[Browsable(false)]
		public int NCells
		{
			get => this.nCells;

			// The private setter means only InitializeLayers changes the size. ResetLayers,
			// EnsureLayers and the lazy layer creation reuse whatever value is stored.
			private set => this.nCells = value;
		}

		/// <summary>
		///     Devuelve o establece el tema del mapa.
		/// </summary>
		public ZXMapThemeType ThemeType
		{
			get => this.themeType;

			set => this.themeType = value;
		}

		/// <summary>
		///     Devuelve el tema del mapa actual.
		/// </summary>
		/// <returns>EL tema del mapa actual.</returns>
		public ZXMapTheme GetTheme()
		{
			// A concrete ThemeType is used directly, even before RegenerateLevel has copied it.
			// For example, ThemeType VO returns the VO theme at once, while Random on a fresh
			// drawer returns BR from currentThemeType.
			if (this.ThemeType != ZXMapThemeType.Random)
				return ZXMapTheme.GetThemes()[this.ThemeType];

			return ZXMapTheme.GetThemes()[this.currentThemeType];
		}

		/// <summary>
		///     Capa del terreno del mapa.
		/// </summary>
		[Browsable(false)]
		public DXGridLayerEnum<ZXMapLayerTerrainType> LayerTerrain
		{
			get => this.layerTerrain;

			// Assembly code can swap a layer wholesale. The generation loops index every layer up
			// to NCells, so a replacement is expected to have that size.
			internal set => this.layerTerrain = value;
		}

		/// <summary>
		///     Capa de los objetos del mapa.
		/// </summary>
		[Browsable(false)]
		public DXGridLayerEnum<ZXMapLayerObjectType> LayerObjects
		{
			get => this.layerObjects;

			internal set => this.layerObjects = value;
		}

		/// <summary>
		///     Capa de las carreteras del mapa.
		/// </summary>
		[Browsable(false)]
		public DXGridLayerEnum<ZXMapLayerRoad> LayerRoads
		{
			get => this.layerRoads;

			internal set => this.layerRoads = value;
		}

		/// <summary>
		///     Capa con las celdas de los zombis.
		/// </summary>
		[Browsable(false)]
		public DXGridLayerEnum<ZXMapLayerZombies> LayerZombies
		{
			get => this.layerZombies;

			internal set => this.layerZombies = value;
		}

		/// <summary>
		///     Capa con las celdas de las fortificaciones.
		/// </summary>
		[Browsable(false)]
		public DXGridLayerEnum<ZXMapLayerFortress> LayerFortress
		{
			get => this.layerFortress;

			internal set => this.layerFortress = value;
		}

		/// <summary>
		///     Capa con las celdas de las tuberías.
		/// </summary>
		[Browsable(false)]
		public DXGridLayerEnum<ZXMapLayerPipes> LayerPipes
		{
			get => this.layerPipes;

			internal set => this.layerPipes = value;
		}

		/// <summary>
		///     Capa con las celdas de las cintas transportadoras.
		/// </summary>
		[Browsable(false)]
		public DXGridLayerEnum<ZXMapLayerBelts> LayerBelts
		{
			get => this.layerBelts;

			internal set => this.layerBelts = value;
		}

		/// <summary>
		///     Entidades extras que se deben añadir al mapa.
		/// </summary>
		[Browsable(false)]
		public List<DXEntity> ExtraEntities
		{
			get => this.extraEntities;

			// Replacing the list changes which extras the next GenerateLevel appends. Entities
			// already added to a level stay tracked only through generatedEntities.
			set => this.extraEntities = value;
		}

		/// <summary>
		///     El generador de numeros aleatorios que se usa en el mapa.
		/// </summary>
		[Browsable(false)]
		public DXRandom Random
		{
			// Any value set here is overwritten by RegenerateLevel before it generates.
			get => this.random;

			set => this.random = value;
		}

		/// <summary>
		///     Inicializa las capas del mapa.
		/// </summary>
		/// <param name="NCells">Número de celdas que tendrá el mapa.</param>
		public void InitializeLayers(int NCells)
		{
			// Discards all seven layers and builds fresh ones of the new size: terrain filled with
			// Earth, everything else with None. ExtraEntities and generated entities are left as
			// they are.
			this.NCells = NCells;
			this.LayerTerrain = new DXGridLayerEnum<ZXMapLayerTerrainType>(this.NCells, ZXMapLayerTerrainType.Earth);
			this.LayerObjects = new DXGridLayerEnum<ZXMapLayerObjectType>(this.NCells, ZXMapLayerObjectType.None);
			this.LayerRoads = new DXGridLayerEnum<ZXMapLayerRoad>(this.NCells, ZXMapLayerRoad.None);
			this.LayerZombies = new DXGridLayerEnum<ZXMapLayerZombies>(this.NCells, ZXMapLayerZombies.None);
			this.LayerFortress = new DXGridLayerEnum<ZXMapLayerFortress>(this.NCells, ZXMapLayerFortress.None);
			this.LayerPipes = new DXGridLayerEnum<ZXMapLayerPipes>(this.NCells, ZXMapLayerPipes.None);
			this.LayerBelts = new DXGridLayerEnum<ZXMapLayerBelts>(this.NCells, ZXMapLayerBelts.None);
		}

		/// <summary>
		///     Crea un nuevo mapa con los datos actuales.
		/// </summary>
		/// <returns>El nuevo mapa.</returns>
		public DXLevel CreateLevel()
		{
			// Builds the level, links a ZXLevelExtension back to this drawer, and runs a full
			// regeneration into it.
			var level = new DXLevel();
			level.NCells = this.NCells;
			// The extension has to be in place before RegenerateLevel, because GenerateLevel reads
			// WaterLevelType through Level.Extension.
			level.Extension = new ZXLevelExtension(level);
			((ZXLevelExtension)level.Extension).MapDrawer = this;
			this.RegenerateLevel(level);

			return level;
		}

		/// <summary>
		/// Callback run when a water-edge piece creates its scene object. It applies the edge mask,
		/// if any, copies contrast, brightness and saturation from the theme's earth template so
		/// the edge matches the ground, and then adjusts them per theme. BR and VO scale the copied
		/// values, for example an earth contrast of 1 becomes 0.2 under BR. AL, TM and DS overwrite
		/// them with fixed values. Any other theme keeps the earth values unchanged.
		/// </summary>
		void ApplyCliffPieceVisuals(
		   ZXMapTheme MapTheme,
		   DXEntity   Piece,
		   ulong      IDMaskUponTerrain,
		   DXObjectState objectstate)
		{
			var ComponentImageTemplateConfiguration =
				Piece.GetComponent<DXComponentImage>().ComponentConfiguration as DXComponentImage.TComponentConfiguration;

			// A mask ID of zero means the piece keeps the mask image its template already has.
			if (IDMaskUponTerrain != 0)
				ComponentImageTemplateConfiguration.IDMaskImage = IDMaskUponTerrain;

			var DefaultVisualStateTemplateConfiguration =
				MapTheme.TemplateTerrainEarth.GetComponentTemplateConfiguration<DXComponentDefaultVisualState>() as
					DXComponentDefaultVisualState.TTemplateConfiguration;
			objectstate.Contrast = DefaultVisualStateTemplateConfiguration.Contrast;
			objectstate.Brightness = DefaultVisualStateTemplateConfiguration.Brightness;
			objectstate.Saturation = DefaultVisualStateTemplateConfiguration.Saturation;

			if (MapTheme.MapThemeType == ZXMapThemeType.BR)
			{
				objectstate.Contrast *= 0.2f;
				objectstate.Brightness *= 1.4f;
				objectstate.Saturation *= 1.2f;
			}
			else if (MapTheme.MapThemeType == ZXMapThemeType.VO)
			{
				objectstate.Contrast *= 0.6f;
				objectstate.Saturation *= 0.5f;
				objectstate.Brightness *= 1.04f;
			}
			else if (MapTheme.MapThemeType == ZXMapThemeType.AL)
			{
				// From here on the branches assign absolute values, so the earth template's
				// settings are discarded for these themes.
				objectstate.Contrast = 1f;
				objectstate.Brightness = 1.03f;
				objectstate.Saturation = 0f;
			}
			else if (MapTheme.MapThemeType == ZXMapThemeType.TM)
			{
				objectstate.Contrast = 0.8f;
				objectstate.Brightness = 0.98f;
				objectstate.Saturation = 0.7f;
				// HueRotation is set only in the TM and DS branches. Other themes leave whatever
				// value the object state already had.
				objectstate.HueRotation = 20f;
			}
			else if (MapTheme.MapThemeType == ZXMapThemeType.DS)
			{
				objectstate.Contrast = 0.95f;
				objectstate.Brightness = 1f;
				objectstate.Saturation = 0.7f;
				objectstate.HueRotation = 10f;
			}
		}

		/// <summary>
		/// Has the same signature as the cliff-piece callback. It sets LevelZ_Offset to the negated
		/// sum of the template's LevelZ and its offset; for example, LevelZ 3 with offset 2 gives
		/// -5.
		/// </summary>
		void ApplyPieceOffsets(
		   ZXMapTheme MapTheme,
		   DXEntity   Piece,
		   ulong      IDMaskUponTerrain,
		   DXObjectState objectstate)
		{
			_ = Piece.GetComponent<DXComponentImage>().ComponentConfiguration;

			Piece.LevelZ_Offset = 0 - ((int)Piece.Template.LevelZ + Piece.Template.LevelZ_Offset);
			Piece.Z_Offset      = 43;
		}

		/// <summary>
		/// Scans interior cells and adds pieces along the outer edge of the region where Grid
		/// equals RegionValue. Each edge cell gets one entity from Cliff.Place, plus decorative
		/// pieces whose neighbour patterns match, taken from the CliffPiecesBase lists of
		/// MapThemeType. MapTheme is passed separately to the visual callback, so pieces can come
		/// from one theme's lists while being styled for another. DrawWalls adds Template
		/// rectangles over the grid as well.
		/// </summary>
		List<DXEntity> CreateCliffPieces(
		   ZXMapTheme MapTheme,
		   DXEntityTemplate Template,
		   ZXMapThemeType MapThemeType,
		   DXGridBool Grid,
		   ulong      IDMaskUponTerrain,
		   bool       RegionValue,
		   Action<ZXMapTheme, DXEntity, ulong, DXObjectState> ApplyChangesToPiece,
		   bool       DrawWalls)
		{
			List<DXEntity> Entities = new List<DXEntity>();
			// A single mutable Point is reused for every cell. Each Piece.Cell receives a copy.
			var Cell = new Point();

			// The closure captures Cell, but Point is a struct and is copied into
			// Piece.Cell at creation, so later loop changes to Cell do not move pieces
			// already added.
			void AddPiece(DXEntityTemplate PieceTemplate, ulong IDMask)
			{
				var Piece = PieceTemplate.CreateInstance(null);
				Piece.Cell = Cell;
				Entities.Add(Piece);
				// The handler captures this piece and its mask, and runs later, when the scene
				// object is created, not at this point.
				Piece.EventOnCreateSceneObject +=
					delegate (DXObjectState objectstate)
					{ ApplyChangesToPiece(MapTheme, Piece, IDMask, objectstate); };
			}

			// Both calls in GenerateLevel pass false, so there only the edge pieces are produced.
			if (DrawWalls)
			{
				// One Template instance per rectangle that GetMinRectanglesToFillBoolGrid returns
				// for the grid's cells.
				foreach (var Rectangle in DXNoyseLayer.GetMinRectanglesToFillBoolGrid(Grid.Cells, true, false) )
				{
					var Entity = Template.CreateInstance(null);
					Entity.CellArea = Rectangle;
					Entities.Add(Entity);
				}
			}

			// The loops start at 2 and stop at NCells-3 because the pattern tests read up to two
			// cells away. For NCells 64, i runs from 2 to 61, so i+2 reaches 63 at most.
			for (var i = 2; i < this.NCells - 2; i++)
			{
				Cell.X = i;

				for (var j = 2; j < this.NCells - 2; j++)
				{
					Cell.Y = j;

					// A piece is only considered on a cell whose value differs from
					// RegionValue and that touches such a cell orthogonally, so
					// pieces follow the boundary on the outer side of the marked region. Passing
					// true for RegionValue places them around water or abyss cells,
					// not on them.
					if (Grid[i, j] != RegionValue)
					{
						if (Grid[i + 1, j] == RegionValue ||
							Grid[i - 1, j] == RegionValue ||
							Grid[i, j + 1] == RegionValue ||
							Grid[i, j - 1] == RegionValue)
						{
							// Added for every edge cell, whether or not any decorative pattern
							// below matches.
							Entities.Add(Cliff.Place(Template, Cell));

							// Lists are keyed by ZXCliffPieceType. Each test below is independent
							// rather than an else-if, so one cell can receive several pieces.
							var ListCliffPieces = ZXMapTheme.GetThemes()[MapThemeType].CliffPiecesBase;
							List<DXEntityTemplate> ListTemplatesOfCliff;

							// The Count guard avoids a modulo by zero. The variant is picked by
							// column; for example, with 3 templates and i = 10 the index is 1.
							// Base matches when the region cell directly below (j+1) has no region
							// cell beyond it at j+2 or beside it at i-1 and i+1.
							ListTemplatesOfCliff = ListCliffPieces[ZXCliffPieceType.Base];
							if (ListTemplatesOfCliff.Count > 0)
								if (Grid[i, j + 1]     == RegionValue &&
									Grid[i, j + 2]     != RegionValue &&
									Grid[i - 1, j + 1] != RegionValue &&
									Grid[i + 1, j + 1] != RegionValue)
									AddPiece(ListTemplatesOfCliff[i % ListTemplatesOfCliff.Count], 0);

							// The region lies to the right (i+1), continues below it (i+1, j+1),
							// and is absent above it (i+1, j-1) and two cells to the right (i+2).
							ListTemplatesOfCliff = ListCliffPieces[ZXCliffPieceType.CurvedBaseLeft];
							if (ListTemplatesOfCliff.Count > 0)
								if (Grid[i + 1, j]     == RegionValue &&
									Grid[i + 1, j - 1] != RegionValue &&
									Grid[i + 2, j]     != RegionValue &&
									Grid[i + 1, j + 1] == RegionValue)
									AddPiece(ListTemplatesOfCliff[i % ListTemplatesOfCliff.Count], 0);

							// Mirror of the previous test: the region lies to the right and
							// continues above it (i+1, j-1), but not below it and not two cells to
							// the right.
							ListTemplatesOfCliff = ListCliffPieces[ZXCliffPieceType.CurvedBaseRight];
							if (ListTemplatesOfCliff.Count > 0)
								if (Grid[i + 1, j]     == RegionValue &&
									Grid[i + 1, j + 1] != RegionValue &&
									Grid[i + 2, j]     != RegionValue &&
									Grid[i + 1, j - 1] == RegionValue)
									AddPiece(ListTemplatesOfCliff[i % ListTemplatesOfCliff.Count], 0);

							// Region below at j+1 and down-right, but nothing at j+2 or down-left.
							// CurvedBaseRightInverted is the mirror case.
							ListTemplatesOfCliff = ListCliffPieces[ZXCliffPieceType.CurvedBaseLeftInverted];
							if (ListTemplatesOfCliff.Count > 0)
								if (Grid[i, j + 1] == RegionValue &&
									Grid[i, j + 2] != RegionValue &&
									Grid[i - 1, j + 1] != RegionValue &&
									Grid[i + 1, j + 1] == RegionValue)
									AddPiece(ListTemplatesOfCliff[i % ListTemplatesOfCliff.Count], 0);

							ListTemplatesOfCliff = ListCliffPieces[ZXCliffPieceType.CurvedBaseRightInverted];
							if (ListTemplatesOfCliff.Count > 0)
								if (Grid[i, j + 1] == RegionValue &&
									Grid[i, j + 2] != RegionValue &&
									Grid[i - 1, j + 1] == RegionValue &&
									Grid[i + 1, j + 1] != RegionValue)
									AddPiece(ListTemplatesOfCliff[i % ListTemplatesOfCliff.Count], 0);

							// Length pieces receive IDMaskUponTerrain, as do WidthRight,
							// CornerDownLeft, CornerUpLeft, CornerUpRight and
							// RoundedAngleInverseLeft. Every other piece passes 0 and keeps its
							// own mask. Length matches when the whole row below, from i-1 to i+1,
							// is region.
							ListTemplatesOfCliff = ListCliffPieces[ZXCliffPieceType.Length];
							if (ListTemplatesOfCliff.Count > 0)
								if (Grid[i, j + 1] == RegionValue &&
									Grid[i - 1, j + 1] == RegionValue &&
									Grid[i + 1, j + 1] == RegionValue)
									AddPiece(ListTemplatesOfCliff[i % ListTemplatesOfCliff.Count], IDMaskUponTerrain);

							// Width is the upward counterpart of Length: the whole row above, from
							// i-1 to i+1, is region.
							ListTemplatesOfCliff = ListCliffPieces[ZXCliffPieceType.Width];
							if (ListTemplatesOfCliff.Count > 0)
								if (Grid[i, j - 1] == RegionValue &&
									Grid[i - 1, j - 1] == RegionValue &&
									Grid[i + 1, j - 1] == RegionValue)
									AddPiece(ListTemplatesOfCliff[i % ListTemplatesOfCliff.Count], 0);

							// WidthRight and WidthLeft follow vertical edges, where i stays fixed.
							// Using i would pick the same variant on every cell, so they index by
							// j instead. WidthRight matches when the column to the right, from j-1
							// to j+1, is region.
							ListTemplatesOfCliff = ListCliffPieces[ZXCliffPieceType.WidthRight];
							if (ListTemplatesOfCliff.Count > 0)
								if (Grid[i + 1, j] == RegionValue &&
									Grid[i + 1, j + 1] == RegionValue &&
									Grid[i + 1, j - 1] == RegionValue)
									AddPiece(ListTemplatesOfCliff[j % ListTemplatesOfCliff.Count], IDMaskUponTerrain);

							ListTemplatesOfCliff = ListCliffPieces[ZXCliffPieceType.WidthLeft];
							if (ListTemplatesOfCliff.Count > 0)
								if (Grid[i - 1, j] == RegionValue &&
									Grid[i - 1, j + 1] == RegionValue &&
									Grid[i - 1, j - 1] == RegionValue)
									AddPiece(ListTemplatesOfCliff[j % ListTemplatesOfCliff.Count], 0);

							// The four corner tests need the two orthogonal neighbours on one
							// diagonal side plus the diagonal cell between them. CornerDownLeft,
							// for example, needs the cells above, above-right and right.
							ListTemplatesOfCliff = ListCliffPieces[ZXCliffPieceType.CornerDownLeft];
							if (ListTemplatesOfCliff.Count > 0)
								if (Grid[i, j - 1] == RegionValue &&
									Grid[i + 1, j - 1] == RegionValue &&
									Grid[i + 1, j] == RegionValue)
									AddPiece(ListTemplatesOfCliff[i % ListTemplatesOfCliff.Count], IDMaskUponTerrain);

							ListTemplatesOfCliff = ListCliffPieces[ZXCliffPieceType.CornerDownRight];
							if (ListTemplatesOfCliff.Count > 0)
								if (Grid[i, j - 1] == RegionValue &&
									Grid[i - 1, j - 1] == RegionValue &&
									Grid[i - 1, j] == RegionValue)
									AddPiece(ListTemplatesOfCliff[i % ListTemplatesOfCliff.Count], 0);

							ListTemplatesOfCliff = ListCliffPieces[ZXCliffPieceType.CornerUpLeft];
							if (ListTemplatesOfCliff.Count > 0)
								if (Grid[i, j + 1] == RegionValue &&
									Grid[i + 1, j + 1] == RegionValue &&
									Grid[i + 1, j] == RegionValue)
									AddPiece(ListTemplatesOfCliff[i % ListTemplatesOfCliff.Count], IDMaskUponTerrain);

							ListTemplatesOfCliff = ListCliffPieces[ZXCliffPieceType.CornerUpRight];
							if (ListTemplatesOfCliff.Count > 0)
								if (Grid[i, j + 1] == RegionValue &&
									Grid[i - 1, j + 1] == RegionValue &&
									Grid[i - 1, j] == RegionValue)
									AddPiece(ListTemplatesOfCliff[i % ListTemplatesOfCliff.Count], IDMaskUponTerrain);

							// An inner angle: the region lies two cells straight up (j-1 and j-2)
							// and at the up-right diagonal, while the up-left diagonal is outside.
							// AngleInverseLeft is the mirror.
							ListTemplatesOfCliff = ListCliffPieces[ZXCliffPieceType.AngleInverseRight];
							if (ListTemplatesOfCliff.Count > 0)
								if (Grid[i - 1, j - 1] != RegionValue &&
									Grid[i, j - 1] == RegionValue &&
									Grid[i + 1, j - 1] == RegionValue &&
									Grid[i, j - 2] == RegionValue)
									AddPiece(ListTemplatesOfCliff[i % ListTemplatesOfCliff.Count], 0);

							ListTemplatesOfCliff = ListCliffPieces[ZXCliffPieceType.AngleInverseLeft];
							if (ListTemplatesOfCliff.Count > 0)
								if (Grid[i + 1, j - 1] != RegionValue &&
									Grid[i, j - 1] == RegionValue &&
									Grid[i, j - 2] == RegionValue &&
									Grid[i - 1, j - 1] == RegionValue)
									AddPiece(ListTemplatesOfCliff[i % ListTemplatesOfCliff.Count], 0);

							// The cells right, two to the right, and right-below are region, and
							// the up-right diagonal is not. When the mask passed in is
							// ExtendedImageId35, the default water-edge mask from GenerateLevel,
							// this piece uses ExtendedImageId36 instead. Any other mask is passed
							// through unchanged.
							ListTemplatesOfCliff = ListCliffPieces[ZXCliffPieceType.RoundedAngleInverseLeft];
							if (ListTemplatesOfCliff.Count > 0)
								if (Grid[i + 1, j - 1] != RegionValue &&
									Grid[i + 2, j] == RegionValue &&
									Grid[i + 1, j] == RegionValue &&
									Grid[i + 1, j + 1] == RegionValue)
									AddPiece(ListTemplatesOfCliff[i % ListTemplatesOfCliff.Count],
											 IDMaskUponTerrain == ImageCatalog.ExtendedImages.ExtendedImageId35()
												 ? ImageCatalog.ExtendedImages.ExtendedImageId36()
												 : IDMaskUponTerrain);

							ListTemplatesOfCliff = ListCliffPieces[ZXCliffPieceType.RoundedAngleInverseRight];
							if (ListTemplatesOfCliff.Count > 0)
								if (Grid[i - 1, j - 1] != RegionValue &&
									Grid[i - 1, j] == RegionValue &&
									Grid[i - 1, j + 1] == RegionValue &&
									Grid[i - 2, j] == RegionValue)
									AddPiece(ListTemplatesOfCliff[i % ListTemplatesOfCliff.Count], 0);
						}
					}
				}
			}

			return Entities;
		}

		/// <summary>
		/// Covers every cell holding TerrainLayerType with the fewest rectangles the helper finds,
		/// and makes one Template entity per rectangle. int.MinValue is the lowest possible
		/// LevelZ_Offset, the same value the water squares receive.
		/// </summary>
		List<DXEntity> CreateTerrainRectangles(
		   DXGridLayerEnum<ZXMapLayerTerrainType> TerrainLayers,
		   ZXMapLayerTerrainType TerrainLayerType,
		   DXEntityTemplate Template)
		{
			var rectangles =
				DXNoyseLayer.GetMinRectanglesToFillBoolGrid(
					TerrainLayers.GetBoolGridForValue(TerrainLayerType).Cells, true, false);
			var Entities = new List<DXEntity>();

			foreach (var rectangle in rectangles)
			{
				var Entity = Template.CreateInstance();
				Entity.CellArea        = rectangle;
				Entity.LevelZ_Offset = int.MinValue;
				Entities.Add(Entity);
			}

			return Entities;
		}

		/// <summary>
		/// Makes three passes: fortress cells first, then belts, then pipes. Each picks a template
		/// from the cell's value and from which orthogonal neighbours are occupied. Multi-cell
		/// pieces (gates, long pipes) are emitted once from one anchor cell and skip the shared add
		/// at the end of the pass. The belt and pipe layers are created here if missing.
		/// </summary>
		List<DXEntity> CreateStructurePieces(DXLevel Level)
		{
			DXEntityTemplate Template;


			var Results = new List<DXEntity>();
			// Only these neighbour values count as connected. A neighbour holding anything else,
			// such as None or CollapsedWall, counts as open.
			var FortressTypesForTerrainList = new ZXMapLayerFortress[]
											  {
												  ZXMapLayerFortress.WallSolid, ZXMapLayerFortress.WallWithBars,
												  ZXMapLayerFortress.Cross, ZXMapLayerFortress.HighCross,
												  ZXMapLayerFortress.Gate, ZXMapLayerFortress.WallLowWithBars,
												  ZXMapLayerFortress.PillarLight
											  };

			var Cell = new Point();
			for (var x = 0; x < this.NCells; x++)
			{
				Cell.X = x;

				for (var y = 0; y < this.NCells; y++)
				{
					var FortressTypeInCell = this.LayerFortress[x, y];
					if (FortressTypeInCell == ZXMapLayerFortress.None)
						continue;

					Cell.Y = y;

					// The y > 0 and x > 0 guards keep the top and left reads from going to -1 on
					// the first row and column.
					var T_isSurroundedByOtherForts = y > 0 &&
													 this.LayerFortress.HasCellAnyValueOf(x, y - 1,
																						  FortressTypesForTerrainList);
					var B_isSurroundedByOtherForts = y < this.NCells &&
													 this.LayerFortress.HasCellAnyValueOf(x, y + 1,
																						  FortressTypesForTerrainList);
					var R_isSurroundedByOtherForts = x < this.NCells &&
													 this.LayerFortress.HasCellAnyValueOf(x + 1, y,
																						  FortressTypesForTerrainList);
					var L_isSurroundedByOtherForts = x > 0 &&
													 this.LayerFortress.HasCellAnyValueOf(x - 1, y,
																						  FortressTypesForTerrainList);

					// Reset for each cell. A fortress value with no branch below leaves it null,
					// and the cell then produces nothing.
					Template = null;

					// A collapsed wall checks the left neighbour before the right one. With
					// neither connected, it gets the free-standing variant.
					if (FortressTypeInCell == ZXMapLayerFortress.CollapsedWall)
					{
						if (L_isSurroundedByOtherForts) Template = TemplateCatalog.TemplateGroup15.GetTemplate15107();
						else if (R_isSurroundedByOtherForts) Template = TemplateCatalog.TemplateGroup15.GetTemplate15108();
						else Template                                 = TemplateCatalog.TemplateGroup15.GetTemplate15015();
					}

					else if (FortressTypeInCell == ZXMapLayerFortress.HighCross)
					{
						Template = TemplateCatalog.TemplateGroup15.GetTemplate15045();
					}

					else if (FortressTypeInCell == ZXMapLayerFortress.Cross)
					{
						Template = TemplateCatalog.TemplateGroup15.GetTemplate15047();
					}

					else if (FortressTypeInCell == ZXMapLayerFortress.PillarLight)
					{
						Template = TemplateCatalog.TemplateGroup15.GetTemplate15046();
					}

					else if (FortressTypeInCell == ZXMapLayerFortress.Gate)
					{
						// A gate is two cells long and is emitted only from one end. Horizontally,
						// that is the left cell of a pair: for gates at (5,3) and (6,3), x=5 makes
						// a 2 by 1 entity at (5,3), and x=6 makes nothing. Vertically, it is the
						// lower cell, covering y-1 and y. Every path ends in continue, so the
						// per-cell add at the end of the pass is skipped.
						if (this.LayerFortress[x + 1, y] == ZXMapLayerFortress.Gate &&
							this.LayerFortress[x - 1, y] != ZXMapLayerFortress.Gate)
						{
							Template = TemplateCatalog.TemplateGroup08.GetTemplate08015();

							var Entity = Template.CreateInstance();
							Entity.CellArea = new Rectangle(x, y, 2, 1);
							Results.Add(Entity);
							continue;
						}

						if (this.LayerFortress[x, y - 1] == ZXMapLayerFortress.Gate &&
							this.LayerFortress[x, y + 1] != ZXMapLayerFortress.Gate)
						{
							Template = TemplateCatalog.TemplateGroup08.GetTemplate08016();

							var Entity     = Template.CreateInstance();
							Entity.CellArea = new Rectangle(x, y - 1, 1, 2);
							Results.Add(Entity);
						}

						continue;
					}

					else if (
						FortressTypeInCell == ZXMapLayerFortress.WallSolid ||
						FortressTypeInCell == ZXMapLayerFortress.WallWithBars ||
						FortressTypeInCell == ZXMapLayerFortress.WallLowWithBars)
					{
						// These defaults serve WallWithBars. WallLowWithBars replaces only the
						// straight templates and keeps these angles, while WallSolid replaces all
						// six.
						var VerticalWallTemplate   = TemplateCatalog.TemplateGroup15.GetTemplate15053();
						var HorizontalWallTemplate = TemplateCatalog.TemplateGroup15.GetTemplate15056();

						var LTRBAngleTemplate  = TemplateCatalog.TemplateGroup15.GetTemplate15043();
						var RTLBAngleTemplate  = TemplateCatalog.TemplateGroup15.GetTemplate15044();
						var LBRTAngleTemplate  = TemplateCatalog.TemplateGroup15.GetTemplate15041();
						var RBLTAngleTemplate  = TemplateCatalog.TemplateGroup15.GetTemplate15042();

						if (FortressTypeInCell == ZXMapLayerFortress.WallLowWithBars)
						{
							VerticalWallTemplate   = TemplateCatalog.TemplateGroup15.GetTemplate15035();
							HorizontalWallTemplate = TemplateCatalog.TemplateGroup15.GetTemplate15036();
						}

						if (FortressTypeInCell == ZXMapLayerFortress.WallSolid)
						{
							VerticalWallTemplate   = TemplateCatalog.TemplateGroup15.GetTemplate15054();
							HorizontalWallTemplate = TemplateCatalog.TemplateGroup15.GetTemplate15055();

							LTRBAngleTemplate  = TemplateCatalog.TemplateGroup15.GetTemplate15039();
							RTLBAngleTemplate  = TemplateCatalog.TemplateGroup15.GetTemplate15040();
							LBRTAngleTemplate  = TemplateCatalog.TemplateGroup15.GetTemplate15037();
							RBLTAngleTemplate  = TemplateCatalog.TemplateGroup15.GetTemplate15038();
						}

						// The tests are checked in order and the first match wins. All four
						// neighbours selects one piece. Three neighbours selects the piece for the
						// missing side. Two adjacent neighbours select an angle; for example, top
						// and right only gives RTLBAngleTemplate. Vertical neighbours only, or
						// horizontal only, select a straight wall. An isolated wall falls to the
						// last case, the same template Cross uses.
						if (T_isSurroundedByOtherForts &  B_isSurroundedByOtherForts &  L_isSurroundedByOtherForts &  R_isSurroundedByOtherForts) Template = TemplateCatalog.TemplateGroup15.GetTemplate15052();
						else if (!T_isSurroundedByOtherForts & B_isSurroundedByOtherForts &  L_isSurroundedByOtherForts &  R_isSurroundedByOtherForts) Template = TemplateCatalog.TemplateGroup15.GetTemplate15049();
						else if (T_isSurroundedByOtherForts &  !B_isSurroundedByOtherForts &  L_isSurroundedByOtherForts &  R_isSurroundedByOtherForts) Template = TemplateCatalog.TemplateGroup15.GetTemplate15050();
						else if (T_isSurroundedByOtherForts &  B_isSurroundedByOtherForts &  !L_isSurroundedByOtherForts &  R_isSurroundedByOtherForts) Template = TemplateCatalog.TemplateGroup15.GetTemplate15048();
						else if (T_isSurroundedByOtherForts &  B_isSurroundedByOtherForts &  L_isSurroundedByOtherForts &  !R_isSurroundedByOtherForts) Template = TemplateCatalog.TemplateGroup15.GetTemplate15051();
						else if (T_isSurroundedByOtherForts &  !B_isSurroundedByOtherForts &  L_isSurroundedByOtherForts &  !R_isSurroundedByOtherForts) Template = LTRBAngleTemplate;
						else if (T_isSurroundedByOtherForts &  !B_isSurroundedByOtherForts &  !L_isSurroundedByOtherForts &  R_isSurroundedByOtherForts) Template = RTLBAngleTemplate;
						else if (!T_isSurroundedByOtherForts & B_isSurroundedByOtherForts &  L_isSurroundedByOtherForts &  !R_isSurroundedByOtherForts) Template = LBRTAngleTemplate;
						else if (!T_isSurroundedByOtherForts & B_isSurroundedByOtherForts &  !L_isSurroundedByOtherForts &  R_isSurroundedByOtherForts) Template = RBLTAngleTemplate;
						else if ((T_isSurroundedByOtherForts | B_isSurroundedByOtherForts) &  !L_isSurroundedByOtherForts &  !R_isSurroundedByOtherForts) Template = VerticalWallTemplate;
						else if (!T_isSurroundedByOtherForts & !B_isSurroundedByOtherForts &  (L_isSurroundedByOtherForts | R_isSurroundedByOtherForts)) Template = HorizontalWallTemplate;
						else Template                                                                                         = TemplateCatalog.TemplateGroup15.GetTemplate15047();
					}

					// CreateInstance(Cell) places the piece on the current cell.
					if (Template != null) Results.Add(Template.CreateInstance(Cell));
				}
			}

			// The layer is sized from Level.NCells, while the loops run on this.NCells, so the two
			// are expected to be equal.
			if (this.LayerBelts == null)
				this.LayerBelts = new DXGridLayerEnum<ZXMapLayerBelts>(Level.NCells, ZXMapLayerBelts.None);

			// Scanning 1 to NCells-2 keeps every ±1 neighbour read inside the grid.
			for (var x = 1; x < this.NCells - 1; x++)
			{
				Cell.X = x;

				for (var y = 1; y < this.NCells - 1; y++)
				{
					var beltLayer = this.LayerBelts[x, y];
					if (beltLayer == ZXMapLayerBelts.None)
						continue;

					Cell.Y = y;

					var TopBelt    = y > 0      && this.LayerBelts[x, y - 1] != ZXMapLayerBelts.None;
					var BottomBelt = y < this.NCells && this.LayerBelts[x, y + 1] != ZXMapLayerBelts.None;
					var RightBelt  = x < this.NCells && this.LayerBelts[x + 1, y] != ZXMapLayerBelts.None;
					var LeftBelt   = x > 0      && this.LayerBelts[x - 1, y] != ZXMapLayerBelts.None;

					Template = null;

					if (beltLayer == ZXMapLayerBelts.Belt)
					{
						// Corners are tested before straight runs, so a belt with top, bottom and
						// right neighbours still becomes the top-right corner. An isolated belt
						// gets the same vertical template as a vertical run.
						if (TopBelt && RightBelt) Template    = TemplateCatalog.TemplateGroup04.GetTemplate04003();
						else if (TopBelt && LeftBelt) Template = TemplateCatalog.TemplateGroup04.GetTemplate04004();
						else if (BottomBelt && RightBelt) Template = TemplateCatalog.TemplateGroup04.GetTemplate04002();
						else if (BottomBelt && LeftBelt) Template = TemplateCatalog.TemplateGroup04.GetTemplate04001();
						else if (TopBelt | BottomBelt) Template = TemplateCatalog.TemplateGroup04.GetTemplate04014();
						else if (LeftBelt | RightBelt) Template = TemplateCatalog.TemplateGroup04.GetTemplate04021();
						else Template                            = TemplateCatalog.TemplateGroup04.GetTemplate04014();
					}

					else if (beltLayer == ZXMapLayerBelts.Terminator)
					{
						// A terminator faces the first occupied side in the order top, bottom,
						// left, right. With no neighbour, Template stays null and nothing is
						// placed.
						if (TopBelt) Template    = TemplateCatalog.TemplateGroup04.GetTemplate04019();
						else if (BottomBelt) Template = TemplateCatalog.TemplateGroup04.GetTemplate04018();
						else if (LeftBelt) Template   = TemplateCatalog.TemplateGroup04.GetTemplate04017();
						else if (RightBelt) Template  = TemplateCatalog.TemplateGroup04.GetTemplate04020();
					}

					if (Template != null) Results.Add(Template.CreateInstance(Cell));
				}
			}

			if (this.LayerPipes == null)
				this.LayerPipes = new DXGridLayerEnum<ZXMapLayerPipes>(Level.NCells, ZXMapLayerPipes.None);

			for (var x = 1; x < this.NCells - 1; x++)
			{
				Cell.X = x;

				for (var y = 1; y < this.NCells - 1; y++)
				{
					var pipeLayer = this.LayerPipes[x, y];
					if (pipeLayer == ZXMapLayerPipes.None)
						continue;

					Cell.Y = y;

					var TopPipe    = y > 0      && this.LayerPipes[x, y - 1] != ZXMapLayerPipes.None;
					var BottomPipe = y < this.NCells && this.LayerPipes[x, y + 1] != ZXMapLayerPipes.None;
					var RightPipe  = x < this.NCells && this.LayerPipes[x + 1, y] != ZXMapLayerPipes.None;
					var LeftPipe   = x > 0      && this.LayerPipes[x - 1, y] != ZXMapLayerPipes.None;

					Template = null;
					DXEntity Pipe   = null;

					// A valve with a neighbour above or below uses one template. Anything else,
					// including a lone valve, uses the other.
					if (pipeLayer == ZXMapLayerPipes.TopValve)
					{
						if (BottomPipe | TopPipe) Template = TemplateCatalog.TemplateGroup04.GetTemplate04073();
						else Template                      = TemplateCatalog.TemplateGroup04.GetTemplate04074();
					}

					else if (pipeLayer == ZXMapLayerPipes.HubTerminator)
					{
						// HubTerminator, ExtractorPillar and FanA all check top, then bottom, then
						// left. A right-only neighbour and no neighbour at all share the final
						// template.
						if (TopPipe) Template    = TemplateCatalog.TemplateGroup04.GetTemplate04089();
						else if (BottomPipe) Template = TemplateCatalog.TemplateGroup04.GetTemplate04088();
						else if (LeftPipe) Template   = TemplateCatalog.TemplateGroup04.GetTemplate04087();
						else Template                 = TemplateCatalog.TemplateGroup04.GetTemplate04090();
					}

					else if (pipeLayer == ZXMapLayerPipes.ExtractorPillar)
					{
						if (TopPipe) Template     = TemplateCatalog.TemplateGroup04.GetTemplate04081();
						else if (BottomPipe) Template = TemplateCatalog.TemplateGroup04.GetTemplate04080();
						else if (LeftPipe) Template   = TemplateCatalog.TemplateGroup04.GetTemplate04082();
						else Template                 = TemplateCatalog.TemplateGroup04.GetTemplate04079();
					}

					else if (pipeLayer == ZXMapLayerPipes.FanA)
					{
						if (TopPipe) Template     = TemplateCatalog.TemplateGroup04.GetTemplate04084();
						else if (BottomPipe) Template = TemplateCatalog.TemplateGroup04.GetTemplate04085();
						else if (LeftPipe) Template   = TemplateCatalog.TemplateGroup04.GetTemplate04086();
						else Template                 = TemplateCatalog.TemplateGroup04.GetTemplate04083();
					}

					else if (pipeLayer == ZXMapLayerPipes.LongPipeA)
					{
						// A long pipe is a two-cell piece emitted from one cell. Vertically, that
						// cell is where the cell above holds another pipe type, and the piece
						// covers y and y+1. Horizontally, it is where the right neighbour holds
						// another pipe type, and the piece covers x-1 and x. The remaining
						// LongPipeA cells produce nothing.
						if (TopPipe && this.LayerPipes[x, y - 1] != ZXMapLayerPipes.LongPipeA)
						{
							Template    = TemplateCatalog.TemplateGroup04.GetTemplate04092();
							Pipe             = Template.CreateInstance(Cell);
							Pipe.CellArea = new Rectangle(x, y, 1, 2);
							Results.Add(Pipe);
							continue;
						}

						if (RightPipe && this.LayerPipes[x + 1, y] != ZXMapLayerPipes.LongPipeA)
						{
							Template      = TemplateCatalog.TemplateGroup04.GetTemplate04091();
							var Entity        = Template.CreateInstance(Cell);
							Entity.CellArea = new Rectangle(x - 1, y, 2, 1);
							Results.Add(Entity);
						}

						continue;
					}

					else if (pipeLayer == ZXMapLayerPipes.DownToFloor)
					{
						// DownToFloor turns toward the first neighbour holding a different pipe
						// type, checked top, bottom, then left. Otherwise it uses the default
						// template.
						if (TopPipe && this.LayerPipes[x, y - 1] != ZXMapLayerPipes.DownToFloor)
							Template    = TemplateCatalog.TemplateGroup04.GetTemplate04102();
						else if (BottomPipe && this.LayerPipes[x, y + 1] != ZXMapLayerPipes.DownToFloor)
							Template = TemplateCatalog.TemplateGroup04.GetTemplate04101();
						else if (LeftPipe && this.LayerPipes[x - 1, y] != ZXMapLayerPipes.DownToFloor)
							Template = TemplateCatalog.TemplateGroup04.GetTemplate04100();
						else Template = TemplateCatalog.TemplateGroup04.GetTemplate04103();
					}

					else if (pipeLayer == ZXMapLayerPipes.Pipe)
					{
						// && binds looser than & and |, so TopPipe | BottomPipe && !RightPipe &&
						// !LeftPipe means a vertical-only run, and TopPipe && !BottomPipe &
						// RightPipe && !LeftPipe means top plus right only. Three-way junctions
						// and isolated pipes fall to the final else and share the four-way
						// template.
						if (TopPipe & BottomPipe & RightPipe & LeftPipe) Template    = TemplateCatalog.TemplateGroup04.GetTemplate04097();
						else if (TopPipe | BottomPipe && !RightPipe && !LeftPipe) Template = TemplateCatalog.TemplateGroup04.GetTemplate04099();
						else if (!TopPipe && !BottomPipe && RightPipe | LeftPipe) Template = TemplateCatalog.TemplateGroup04.GetTemplate04098();
						else if (TopPipe && !BottomPipe & RightPipe && !LeftPipe) Template = TemplateCatalog.TemplateGroup04.GetTemplate04095();
						else if (TopPipe && !BottomPipe && !RightPipe & LeftPipe) Template = TemplateCatalog.TemplateGroup04.GetTemplate04094();
						else if (!TopPipe & BottomPipe && RightPipe && !LeftPipe) Template = TemplateCatalog.TemplateGroup04.GetTemplate04093();
						else if (!TopPipe & BottomPipe && !RightPipe & LeftPipe) Template  = TemplateCatalog.TemplateGroup04.GetTemplate04096();
						else Template = TemplateCatalog.TemplateGroup04.GetTemplate04097();
					}

					if (Template != null) Results.Add(Template.CreateInstance(Cell));
				}
			}

			return Results;
		}

		/// <summary>
		///     Genera las entidades de todas las capas del mapa y las guarda en la lista de entidades generadas.
		/// </summary>
		/// <param name="Level">Mapa para el que se generan las entidades.</param>
		public void GenerateLevel(DXLevel Level)
		{
			// The world grid is rebuilt at the level's size first. ExistCell and IsCellAvailable
			// below query it.
			DXWorldGrid.Create(Level.NCells, 0, 0, true);

			// A missing level state counts as not prepared. When a prepared level exists, zombie
			// spawning and CSalvable extras are skipped.
			var NewLevelPrepared = ZXLevelState.GetCurrent()?.CurrentGeneratedLevel != null;

			// The five layers read below are created on demand. Pipes and belts are created inside
			// CreateStructurePieces.
			if (this.LayerTerrain == null)
				this.LayerTerrain = new DXGridLayerEnum<ZXMapLayerTerrainType>(this.NCells, ZXMapLayerTerrainType.Earth);

			if (this.LayerObjects == null)
				this.LayerObjects = new DXGridLayerEnum<ZXMapLayerObjectType>(this.NCells, ZXMapLayerObjectType.None);

			if (this.LayerRoads == null)
				this.LayerRoads = new DXGridLayerEnum<ZXMapLayerRoad>(this.NCells, ZXMapLayerRoad.None);

			if (this.LayerZombies == null)
				this.LayerZombies = new DXGridLayerEnum<ZXMapLayerZombies>(this.NCells, ZXMapLayerZombies.None);

			if (this.LayerFortress == null)
				this.LayerFortress = new DXGridLayerEnum<ZXMapLayerFortress>(this.NCells, ZXMapLayerFortress.None);

			// The previous pass's set is forgotten here. RegenerateLevel removes those entities
			// from the level before calling this.
			this.generatedEntities.Clear();

			// VO is the fallback when the resolved theme is missing.
			var MapTheme = this.GetTheme();
			if (MapTheme == null)
				MapTheme = ZXMapTheme.GetThemes()[ZXMapThemeType.VO];

			// Every template in this category whose name has the looked-up prefix is given a
			// default visual state component, which the theme then configures. The change is made
			// on the shared templates, so it carries over to instances created from them.
			foreach (var Template in DXProject.Current.CategoryFromName(StringTable.Lookup(-474380105))
											   .EntityTemplates.Where(F => F.Name.StartsWith(StringTable.Lookup(-474379506))))
			{
				var DefaultVisualStateTemplateComponent =
					Template.Components.OfType<DXComponentDefaultVisualState>()
							.FirstOrDefault();
				if (DefaultVisualStateTemplateComponent == null)
					DefaultVisualStateTemplateComponent = new DXComponentDefaultVisualState();

				Template.AddComponent(DefaultVisualStateTemplateComponent);
				MapTheme.ConfigureVisualState(DefaultVisualStateTemplateComponent.TemplateConfiguration);
			}

			CShadow.SetShadowOpacity(MapTheme.ShadowOpacity);

			// Terrain is a working copy: custom masks and fortress floors are written to it so the
			// painted terrain layer stays as authored.
			var Terrain = this.LayerTerrain.Clone();

			//Los terrenos que necesitan máscara.
			foreach (var MaskedEntity in
				Level.Entities.Where(F => F.HasComponent<CTerrainCustomMask>()))
			{
				// Each entity with CTerrainCustomMask stamps its configured terrain onto the
				// working copy over its own cell area, where the mask bit is set and the cell
				// exists. For example, top-left (10,4) with size 3 by 2 covers x 10 to 12 and y 4
				// to 5.
				var TerrainCustomMask = MaskedEntity.GetComponent<CTerrainCustomMask>();
				var CellSize               = MaskedEntity.CellSize;
				var TopLeft               = MaskedEntity.CellArea.GetTopLeft();
				var Bitmask = TerrainCustomMask.GetConfiguration()
												.CreateMaskGrid(CellSize);

				// j walks rows and k walks columns, so the mask is indexed [x, y] as Bitmask[k,
				// j].
				for (var j = 0; j < CellSize.Height; j++)
				{
					for (var k = 0; k < CellSize.Width; k++)
						if (DXWorldGrid.ExistCell(TopLeft.X + k, TopLeft.Y + j) && Bitmask[k, j])
							Terrain[TopLeft.X + k, TopLeft.Y + j] = TerrainCustomMask.GetConfiguration().Terrain;
				}
			}

			//Fortalezas.
			for (var i = 1; i < this.NCells - 1; i++)
				for (var l = 1; l < this.NCells - 1; l++)
					if (this.LayerTerrain[i, l] == ZXMapLayerTerrainType.None)
						if (this.LayerTerrain[i,     l + 1] != ZXMapLayerTerrainType.None ||
							this.LayerTerrain[i + 1, l]     != ZXMapLayerTerrainType.None)
							if (this.LayerFortress[i, l] != ZXMapLayerFortress.None)
								Terrain[i, l] = ZXMapLayerTerrainType.FortressFloorA;

			// One map-sized entity carries the accessibility grid. Mountains and trees later clear
			// their cell areas in accessibleMask.
			var entity = new DXEntity();
			entity.Template.CacheWorldPosition = false;
			entity.CellArea =
				new Rectangle(0, 0, this.NCells, this.NCells);
			var accesibleLayer = entity.AddComponent<CAccesibleLayer>();

			// Any terrain value outside this list, for example Water, Abyss or Sky, counts as not
			// accessible.
			var accessibleMask = Terrain.GetBoolGridForValue(new[]
												  {
													  ZXMapLayerTerrainType.Earth, ZXMapLayerTerrainType.Grass,
													  ZXMapLayerTerrainType.FortressFloorA,
													  ZXMapLayerTerrainType.Accesible
												  });

			accesibleLayer.AccesibleArea = accessibleMask.Cells;
			this.generatedEntities.Add(entity);

			//Suelo.
			if (Terrain.HasValue(ZXMapLayerTerrainType.Earth))
			{
				// A single map-wide earth entity is masked to the Earth and Grass cells, so ground
				// also lies under the grass. Point filtering is used for the image and linear
				// filtering for the mask border.
				var MaskBitmapForValue =
					(DXImage) Terrain.GetMaskBitmapForValue(ZXMapLayerTerrainType.Earth,
														   ZXMapLayerTerrainType.Grass);

				var Entity = MapTheme.TemplateTerrainEarth.CreateInstance(this.Random);
				Entity.CellArea = new Rectangle(0, 0, this.NCells, this.NCells);
				var cCustomMask = Entity.AddComponent<CCustomMask>();
				cCustomMask.Mask            = MaskBitmapForValue;
				cCustomMask.ImageFilter     = DXObject.TImageFilter.Point;
				cCustomMask.MaskImageFilter = DXObject.TImageFilter.Linear;
				this.generatedEntities.Add(Entity);
			}

			//Agua.
			foreach (var Square in DXNoyseLayer.GetMinSquaresToFillBoolGrid(
				Terrain.GetBoolGridForValue(ZXMapLayerTerrainType.Water).Cells, true, 8))
			{
				// Water squares come from the working terrain and sit at the lowest LevelZ_Offset,
				// like the fortress floors.
				var Water = MapTheme.TemplateTerrainWater.CreateInstance();
				Water.CellArea        = Square;
				Water.LevelZ_Offset = int.MinValue;
				this.generatedEntities.Add(Water);
			}

			//Orillas del agua.
			var waterGrid =
				Terrain.GetBoolGridForValue(ZXMapLayerTerrainType.Water);

			// Medium water uses ExtendedImageId34 and every other level uses ExtendedImageId35.
			// Level.Extension has to be a ZXLevelExtension, as CreateLevel sets it; otherwise the
			// as-cast yields null and the read throws.
			var DefaultMaskApply = ImageCatalog.ExtendedImages.ExtendedImageId35();
			if ((Level.Extension as ZXLevelExtension).WaterLevelType == ZXLevelExtension.ZXWaterLevelType.Medium)
				DefaultMaskApply = ImageCatalog.ExtendedImages.ExtendedImageId34();

			// RegionValue true places edge pieces on the non-water cells bordering water. They are
			// styled by ApplyCliffPieceVisuals with the current theme.
			foreach (var Piece in this.CreateCliffPieces(MapTheme, MapTheme.TemplateTerrainEarth, MapTheme.MapThemeType,
											   waterGrid, DefaultMaskApply, true, this.ApplyCliffPieceVisuals, false))
				this.generatedEntities.Add(Piece);


			//Abismos.
			var abyssGrid =
				Terrain.GetBoolGridForValue(ZXMapLayerTerrainType.Abyss,
										   ZXMapLayerTerrainType.Sky);
			// Abyss and Sky cells form one region. The piece lists always come from BR, and the
			// inline callback ignores the theme, so abyss edges look the same under every theme
			// apart from the mask.
			foreach (var Piece in this.CreateCliffPieces(MapTheme, MapTheme.TemplateTerrainEarth, ZXMapThemeType.BR, abyssGrid,
											   ImageCatalog.ExtendedImages.ExtendedImageId11(), true,
											   delegate(
														  ZXMapTheme theme,
														  DXEntity piece,
														  ulong    idMask,
														  DXObjectState objectState)
											   {
												   var ComponentImageTemplateConfiguration =
													   piece.GetComponent<DXComponentImage>().ComponentConfiguration as
														   DXComponentImage.TComponentConfiguration;

												   // Sets mask, contrast 0.5 and saturation 1.5,
												   // leaving brightness untouched.
												   if (idMask != 0) ComponentImageTemplateConfiguration.IDMaskImage = idMask;
												   objectState.Contrast   = .5f;
												   objectState.Saturation = 1.5f;
											   }, false))
				this.generatedEntities.Add(Piece);


			//Hierba.
			if (Terrain.HasValue(ZXMapLayerTerrainType.Grass))
			{
				// Grass is a second map-wide entity masked to Grass cells only, with point
				// filtering and a per-cell mask ID.
				var maskBitmapForValue2 =
					(DXImage) Terrain.GetMaskBitmapForValue(ZXMapLayerTerrainType.Grass);

				var entity2 = MapTheme.TemplateTerrainGrass.CreateInstance(this.Random);
				entity2.CellArea = new Rectangle(0, 0, this.NCells, this.NCells);
				var cCustomMask2 = entity2.AddComponent<CCustomMask>();
				cCustomMask2.Mask            = maskBitmapForValue2;
				cCustomMask2.ImageFilter     = DXObject.TImageFilter.Point;
				cCustomMask2.MaskImageFilter = DXObject.TImageFilter.Point;
				cCustomMask2.IDMaskPerCell   = ImageCatalog.ExtendedImages.ExtendedImageId39();
				this.generatedEntities.Add(entity2);
			}

			//Suelo de las fortalezas.
			var fortressFloorLayer = Terrain.Clone();
			// Grass next to fortress floor (any of its 8 neighbours) also becomes floor. Reads go
			// to Terrain and writes to a separate clone, so results do not depend on the order the
			// parallel chunks run.
			DXHelper_Task.For(1, this.NCells - 1, delegate(int a, int b)
			{
				// Each chunk covers columns a to b-1. Rows skip the border so the 3 by 3 area
				// stays inside the grid.
				for (var x = a; x < b; x++)
					for (var y = 1; y < this.NCells - 1; y++)
						if (Terrain[x, y] == ZXMapLayerTerrainType.Grass &&
							Terrain.HasAreaValue(new Rectangle(x - 1, y - 1, 3, 3), ZXMapLayerTerrainType.FortressFloorA))
							fortressFloorLayer[x, y] = ZXMapLayerTerrainType.FortressFloorA;
			}, 0, 0);

			// Fortress floor cells come from two steps. First, the earlier loop turns authored
			// None terrain that holds a fortress value, with non-None terrain below or to the
			// right, into FortressFloorA; it reads LayerTerrain, so custom masks don't change
			// which cells qualify. Then the widening above adds the neighbouring grass.
			this.generatedEntities.AddRange(this.CreateTerrainRectangles(fortressFloorLayer, ZXMapLayerTerrainType.FortressFloorA,
									   TemplateCatalog.TemplateGroup12.GetTemplate12019()));

			// Structures are appended after the floors they stand on.
			this.generatedEntities.AddRange(this.CreateStructurePieces(Level));

			//Carreteras.
			var TileScaling =
				(TemplateCatalog.TemplateGroup12.GetTemplate12044().GetComponentTemplateConfiguration<CTileable>() as
					CTileable.TTemplateConfiguration).TileScaling;

			var roadMask = this.LayerRoads.GetBoolGridForValue(TileScaling, ZXMapLayerRoad.Highway);

			var tileCount =
				this.NCells / TileScaling;
			for (var a = 0; a < tileCount; a++)
			for (var b = 0; b < tileCount; b++)
				if (roadMask[a, b])
				{
					var entity3 = TemplateCatalog.TemplateGroup12.GetTemplate12044().CreateInstance(this.Random);
					entity3.CellArea = new Rectangle(a * TileScaling, b * TileScaling, TileScaling, TileScaling);
					// Each tile receives the whole downsampled mask rather than just its own cell.
					entity3.GetComponent<CTileable>().SetTileMap(roadMask.Cells);
					this.generatedEntities.Add(entity3);
				}

			//Montañas.
			var mountainMask =
				this.LayerObjects.GetBoolGridForValue(ZXMapLayerObjectType.Mountain);

			// Centres of height-5 mountains. It is concurrent because chunks enqueue in parallel,
			// and it keeps new height-5 peaks at least 12 cells from earlier ones.
			var mountainPoints =
				new ConcurrentQueue<Point>();
			// Chunks split the half-index range, so x = 2a steps over even columns from 8. Rows
			// start at 4 and step by 2. For NCells 64, x runs 8 to 60 and y runs 4 to 60, and each
			// mountain anchors a 2 by 2 block.
			DXHelper_Task.For(4, (this.NCells - 2) / 2, delegate(int a, int b)
			{
				var x = 2 * a;
				while (x < 2 * b)
				{
					var y = 4;

					while (y < this.NCells - 2)
					{
						// An anchored block claims its other three cells in the authored object
						// layer. An unanchored block clears any Mountain marks there, so after
						// this pass only aligned blocks remain.
						if (mountainMask[x, y])
						{
							this.LayerObjects[x, y + 1]     = ZXMapLayerObjectType.Mountain;
							this.LayerObjects[x + 1, y + 1] = ZXMapLayerObjectType.Mountain;
							this.LayerObjects[x + 1, y]     = ZXMapLayerObjectType.Mountain;

							var mountainTemplate = MapTheme.TemplateMountainPiece1;
							var height = 1;
							var scale = 1f;

							if (MapTheme.MountainsDrawingMode == ZXMapTheme.TMountainsDrawingMode.AutoScaling)
							{
								// AutoScaling grows a mountain when a large all-mountain square
								// surrounds it, and uses the diagonal sum to space the biggest
								// ones. For example, at (8,8) the sum 16 passes %16, so a full 12
								// by 12 area from (3,3) gives scale 2.5.
								if ((x + y) % 16 == 0 && mountainMask.IsAllAreaWithValue(new Rectangle(x - 5, y - 5, 12, 12), true))
									scale = 2.5f;
								else if ((x + y) % 8 == 0 && mountainMask.IsAllAreaWithValue(new Rectangle(x - 4, y - 4, 10, 10), true))
									scale = 2.25f;
								else if ((x + y) % 4 == 0 && mountainMask.IsAllAreaWithValue(new Rectangle(x - 3, y - 3, 8, 8), true))
									scale = 2f;
								else if (mountainMask.IsAllAreaWithValue(new Rectangle(x - 2, y - 2, 6, 6), true))
									scale = 1.5f;
							}
							else if (MapTheme.MountainsDrawingMode == ZXMapTheme.TMountainsDrawingMode.AssetsPerHeight)
							{
								// AssetsPerHeight swaps the template instead of scaling, and scale
								// stays 1. Height 5 needs an 18 by 18 all-mountain area and no
								// earlier height-5 peak within 12 cells. Smaller full areas give
								// heights 4 to 2, and height 4 also needs (x+y) % 6 == 0.
								if (mountainMask.IsAllAreaWithValue(new Rectangle(x - 8, y - 8, 18, 18), true) &&
									!mountainPoints.Any(point => point.InRange(new Point(x, y), 12)))
								{
									height = 5;
									mountainTemplate = MapTheme.TemplateMountainPiece5;
									mountainPoints.Enqueue(new Point(x, y));
								}
								else if ((x + y) % 6 == 0 && mountainMask.IsAllAreaWithValue(new Rectangle(x - 6, y - 6, 14, 14), true))
								{
									height = 4;
									mountainTemplate = MapTheme.TemplateMountainPiece4;
								}
								else if (mountainMask.IsAllAreaWithValue(new Rectangle(x - 4, y - 4, 10, 10), true))
								{
									height = 3;
									mountainTemplate = MapTheme.TemplateMountainPiece3;
								}
								else if (mountainMask.IsAllAreaWithValue(new Rectangle(x - 2, y - 2, 6, 6), true))
								{
									height = 2;
									mountainTemplate = MapTheme.TemplateMountainPiece2;
								}
							}

							// Placed at the centre of its 2 by 2 block and then scaled. Z_Offset
							// grows with scale; for example, 2.5 gives (2.5-1)*40 = 60, and 1
							// gives 0.
							var mountain = mountainTemplate.CreateInstance(this.Random);
							mountain.Position = new PointF(x + 1f, y + 1f);
							mountain.Size = new SizeF(2f, 2f);
							mountain.Area = mountain.Area.Scale(scale, true);
							mountain.Z_Offset = (int)((scale - 1f) * 40f);
							mountain.PhysicsDisabled = true;
							// Blocks access over the scaled cell area, so large mountains cover
							// more than their own block.
							accessibleMask.SetArea(mountain.CellArea, false);
							mountain.CreateSceneObject(null);

							// In AutoScaling height stays 1, so this amounts to removing the
							// shadow from scaled mountains only.
							if ((scale > 1f || height > 1) &&
								MapTheme.MountainsDrawingMode == ZXMapTheme.TMountainsDrawingMode.AutoScaling)
								mountain.RemoveComponent<CShadow>();

							this.generatedEntities.Add(mountain);
						}
						else
						{
							if (this.LayerObjects[x + 1, y] == ZXMapLayerObjectType.Mountain)
								this.LayerObjects[x + 1, y] = ZXMapLayerObjectType.None;

							if (this.LayerObjects[x + 1, y + 1] == ZXMapLayerObjectType.Mountain)
								this.LayerObjects[x + 1, y + 1] = ZXMapLayerObjectType.None;

							if (this.LayerObjects[x, y + 1] == ZXMapLayerObjectType.Mountain)
								this.LayerObjects[x, y + 1] = ZXMapLayerObjectType.None;
						}

						// Steps by 2 to move to the next block anchor.
						y += 2;
					}

					x += 2;
				}
			}, 0, 0);

			//Árboles.
			var treeTemplatesOnGround =
				MapTheme.TemplateDicForTreesOnGround;

			var treeTemplatesOnGrass =
				MapTheme.TemplateDicForTreesOnGrass;
			DXHelper_Task.For(0, this.NCells, delegate(int a, int b)
			{
				for (var x = a; x < b; x++)
				for (var y = 0; y < this.NCells; y++)
				{
					// Each Tree cell yields exactly one tree. Its template is drawn by weight from
					// the grass set or the ground set, according to the working terrain.
					if (this.LayerObjects[x, y] != ZXMapLayerObjectType.Tree) continue;

					var treeTemplates = treeTemplatesOnGround;
					if (Terrain[x, y] == ZXMapLayerTerrainType.Grass)
						treeTemplates = treeTemplatesOnGrass;

					var isBigTree = true;
					var tree = this.Random.ChooseValueWithWeights(treeTemplates).CreateInstance(this.Random);

					// The size tier depends on how large an all-tree area surrounds the cell, and
					// the bounds tests keep each area inside the map. With MaxScaleFactorForTrees
					// 2.2, the tiers draw from 1.7 to 2.2, 1.3 to 1.6, and 1.1 to 1.3. Math.Min
					// caps a tier whose lower bound exceeds the maximum.
					if (x > 2 && x < this.NCells - 3 && y > 2 && y < this.NCells - 3 &&
						this.LayerObjects.IsAllAreaWithValue(new Rectangle(x - 3, y - 3, 5, 5), ZXMapLayerObjectType.Tree))
					{
						tree.Position = new PointF(x + 0.5f, y + 0.5f).GetRandom(0.3f);
						tree.Area = tree.Area.Scale(Math.Min(MapTheme.MaxScaleFactorForTrees,
															 this.Random.NextFloat(1.7f, MapTheme.MaxScaleFactorForTrees)), true);
					}
					else if (x > 1 && x < this.NCells - 2 && y > 1 && y < this.NCells - 2 &&
							 this.LayerObjects.IsAllAreaWithValue(new Rectangle(x - 2, y - 2, 4, 4), ZXMapLayerObjectType.Tree))
					{
						tree.Position = new PointF(x + 0.5f, y + 0.5f).GetRandom(0.3f);
						tree.Area = tree.Area.Scale(Math.Min(MapTheme.MaxScaleFactorForTrees,
															 this.Random.NextFloat(1.3f, 1f + (MapTheme.MaxScaleFactorForTrees - 1f) / 2f)), true);
					}
					else if (x > 0 && x < this.NCells - 1 && y > 0 && y < this.NCells - 1 &&
							 this.LayerObjects.IsAllAreaWithValue(new Rectangle(x - 1, y - 1, 3, 3), ZXMapLayerObjectType.Tree))
					{
						tree.Position = new PointF(x + 0.5f, y + 0.5f).GetRandom(0.3f);
						tree.Area = tree.Area.Scale(Math.Min(MapTheme.MaxScaleFactorForTrees,
															 this.Random.NextFloat(1.1f, 1f + (MapTheme.MaxScaleFactorForTrees - 1f) / 4f)), true);
					}
					else
					{
						// Trees outside any full area stay exactly at the cell centre, unscaled,
						// and keep their shadow.
						isBigTree = false;
						tree.Position = new PointF(x + 0.5f, y + 0.5f);
					}

					// Scaled trees lose their shadow.
					if (isBigTree)
						tree.RemoveComponent<CShadow>();

					tree.PhysicsDisabled = true;
					// Every tree blocks access over its cell area.
					accessibleMask.SetArea(tree.CellArea, false);
					this.generatedEntities.Add(tree);
				}
			}, 0, 0);

			//Matas de hierba.
			var grassQuality =
				ZXGameConfiguration.GetInstance().GrassQuality;

			// Herbs are skipped entirely in the designer and at quality None.
			if (grassQuality != DXQuality4Type.None && !DXGame.IsInDesigner)
				DXHelper_Task.For(2, this.NCells - 3, delegate(int a, int b)
				{
					for (var x = a; x < b; x++)
					for (var y = 2; y < this.NCells - 3; y++)
					{
						if (DXGame.IsInDesigner && !DXWorldGrid.IsCellAvailable(x, y)) continue;

						// A cell qualifies when it is grass, or earth with grass directly on one
						// of its four sides.
						if (!(Terrain[x, y] == ZXMapLayerTerrainType.Grass ||
							  Terrain[x, y] == ZXMapLayerTerrainType.Earth &&
							  (Terrain[x + 1, y] == ZXMapLayerTerrainType.Grass ||
							   Terrain[x, y + 1] == ZXMapLayerTerrainType.Grass ||
							   Terrain[x - 1, y] == ZXMapLayerTerrainType.Grass ||
							   Terrain[x, y - 1] == ZXMapLayerTerrainType.Grass)))
							continue;

						// Cells overlapped by mountain blocks to the right or below, or holding a
						// tree or mountain themselves, get no herbs.
						if (this.LayerObjects[x + 1, y]     == ZXMapLayerObjectType.Mountain ||
							this.LayerObjects[x + 1, y + 1] == ZXMapLayerObjectType.Mountain ||
							this.LayerObjects[x + 1, y - 1] == ZXMapLayerObjectType.Mountain ||
							this.LayerObjects[x, y + 1]     == ZXMapLayerObjectType.Mountain ||
							this.LayerObjects[x, y + 2]     == ZXMapLayerObjectType.Mountain ||
							this.LayerObjects[x + 2, y]     == ZXMapLayerObjectType.Mountain ||
							this.LayerObjects[x + 2, y + 1] == ZXMapLayerObjectType.Mountain ||
							this.LayerObjects.HasCellAnyValueOf(x, y, new[] { ZXMapLayerObjectType.Tree, ZXMapLayerObjectType.Mountain }))
							continue;

						// Skips cells within one cell of any level entity whose terrain resource
						// is something other than Grass. Entities without CTerrainResource yield
						// null and do not block.
						if (Level.Entities.Any(other =>
						{
							if (!other.CellArea.Enlarge(1).Contains(x, y))
								return false;

							var resource = other.GetComponent<CTerrainResource>()?.GetConfiguration()?.TerrainResource;
							return resource.HasValue && resource.Value != ZXTerrainResourceType.Grass;
						}))
							continue;

						// Each quality subtracts 2 from its roll and floors the result at zero, so
						// lower qualities often place none.
						var herbCount = 0;
						if (grassQuality == DXQuality4Type.High)
							herbCount = Math.Max(0, this.Random.Next(3, 8) - 2);

						if (grassQuality == DXQuality4Type.Medium)
							herbCount = Math.Max(0, this.Random.Next(0, 7) - 2);

						if (grassQuality == DXQuality4Type.Low)
							herbCount = Math.Max(0, this.Random.Next(0, 3) - 2);

						for (var n = 0; n < herbCount; n++)
						{
							var herb = MapTheme.TemplateGrassHerb.CreateInstance(this.Random);
							// Each herb is jittered around the cell centre and given a randomised
							// size near 0.35.
							herb.Position = new PointF(x + 0.5f, y + 0.5f).GetRandom(0.3f, this.Random);
							this.generatedEntities.Add(herb);
							herb.Size = new SizeF(0.35f, 0.35f).GetRandom(0.1f, this.Random);
						}
					}
				}, 0, 0);

			//Minerales.
			DXHelper_Task.For(0, this.NCells, delegate(int a, int b)
			{
				// Each mineral cell gets four pooled pieces on a 2 by 2 sub-grid. For cell (10,4)
				// the bases are (10.25,4.25), (10.75,4.25), (10.25,4.75) and (10.75,4.75), each
				// jittered by up to 0.22.
				for (var x = a; x < b; x++)
				for (var y = 0; y < this.NCells; y++)
				{
					DXEntityTemplate mineralTemplate = null;
					var objectType = this.LayerObjects[x, y];

					if (objectType == ZXMapLayerObjectType.MineralGold)
						mineralTemplate = MapTheme.TemplateMineralGold;

					if (objectType == ZXMapLayerObjectType.MineralIron)
						mineralTemplate = MapTheme.TemplateMineralIron;

					if (objectType == ZXMapLayerObjectType.MineralStone)
						mineralTemplate = MapTheme.TemplateMineralStone;

					if (mineralTemplate == null) continue;

					for (var f = 0; f < 2; f++)
					for (var g = 0; g < 2; g++)
					{
						var mineral = DXEntityPool.New(mineralTemplate);
						mineral.Position = new PointF(x + 0.25f + f * 0.5f, y + 0.25f + g * 0.5f)
										   .GetRandom(0.22f, this.Random);
						mineral.Size = new SizeF(0.6f, 0.6f).GetRandom(0.15f);
						this.generatedEntities.Add(mineral);
					}
				}
			}, 0, 0);

			//Zombis.
			if (!NewLevelPrepared)
			{
				// These lists are the pools that the name prefixes below choose from. The large
				// pool adds one template to the medium set.
				var zombieTemplatesSmall = new List<DXEntityTemplate>
					{
						TemplateCatalog.TemplateGroup16.GetTemplate16009(), TemplateCatalog.TemplateGroup16.GetTemplate16010(),
						TemplateCatalog.TemplateGroup16.GetTemplate16011()
					};
				var zombieTemplatesMedium = new List<DXEntityTemplate>
					{
						TemplateCatalog.TemplateGroup16.GetTemplate16012(), TemplateCatalog.TemplateGroup16.GetTemplate16013(),
						TemplateCatalog.TemplateGroup16.GetTemplate16004(), TemplateCatalog.TemplateGroup16.GetTemplate16005()
					};
				var zombieTemplatesLarge = new List<DXEntityTemplate>
					{
						TemplateCatalog.TemplateGroup16.GetTemplate16012(), TemplateCatalog.TemplateGroup16.GetTemplate16013(),
						TemplateCatalog.TemplateGroup16.GetTemplate16004(), TemplateCatalog.TemplateGroup16.GetTemplate16005(),
						TemplateCatalog.TemplateGroup16.GetTemplate16001()
					};
				var zombieTemplatesBoss = new List<DXEntityTemplate>
					{ TemplateCatalog.TemplateGroup16.GetTemplate16001() };
				var zombieTemplatesArmored = new List<DXEntityTemplate>
					{
						TemplateCatalog.TemplateGroup16.GetTemplate16007(), TemplateCatalog.TemplateGroup16.GetTemplate16003(),
						TemplateCatalog.TemplateGroup16.GetTemplate16008()
					};
				var zombieTemplatesSpecial = new List<DXEntityTemplate>
					{ TemplateCatalog.TemplateGroup16.GetTemplate16002() };

				DXHelper_Task.For(0, this.NCells, delegate(int a, int b)
				{
					for (var j = a; j < b; j++)
					for (var k = 0; k < this.NCells; k++)
					{
						var CellZombies = this.LayerZombies[j, k];
						if (CellZombies == ZXMapLayerZombies.None) continue;

						// The last character of the enum name must be a decimal digit, or
						// int.Parse throws. For example, a name ending in 3 spawns three zombies.
						var CellZombiesName = DXHelper_Enum.ToString(CellZombies);
						var count = int.Parse(CellZombiesName.Substring(CellZombiesName.Length - 1));
						for (var l = 0; l < count; l++)
						{
							DXEntityTemplate ZombieTemplate = null;

							// Prefixes are tested in order and the first match wins. A name
							// matching none leaves the template null, so that slot is skipped.
							if (CellZombiesName.StartsWith(StringTable.Lookup(-474379457)))
								ZombieTemplate = DXLinq.RandomElement(zombieTemplatesSmall, this.Random);
							else if (CellZombiesName.StartsWith(StringTable.Lookup(-474379478)))
								ZombieTemplate = DXLinq.RandomElement(zombieTemplatesMedium, this.Random);
							else if (CellZombiesName.StartsWith(StringTable.Lookup(-474380076)))
								ZombieTemplate = DXLinq.RandomElement(zombieTemplatesLarge, this.Random);
							else if (CellZombiesName.StartsWith(StringTable.Lookup(-474380095)))
								ZombieTemplate = DXLinq.RandomElement(zombieTemplatesBoss, this.Random);
							else if (CellZombiesName.StartsWith(StringTable.Lookup(-474380046)))
								ZombieTemplate = DXLinq.RandomElement(zombieTemplatesArmored, this.Random);
							else if (CellZombiesName.StartsWith(StringTable.Lookup(-474380035)))
								ZombieTemplate = DXLinq.RandomElement(zombieTemplatesSpecial, this.Random);
							else if (CellZombiesName.StartsWith(StringTable.Lookup(-474380055)))
								ZombieTemplate = TemplateCatalog.TemplateGroup16.GetTemplate16003();
							else if (CellZombiesName.StartsWith(StringTable.Lookup(-474380133)))
								ZombieTemplate = TemplateCatalog.TemplateGroup16.GetTemplate16007();
							else if (CellZombiesName.StartsWith(StringTable.Lookup(-474380150)))
								ZombieTemplate = TemplateCatalog.TemplateGroup16.GetTemplate16008();

							if (ZombieTemplate == null) continue;

							// Pooled instances, scattered up to 0.4 around the cell centre.
							var ZombieEntity = DXEntityPool.New(ZombieTemplate);
							this.generatedEntities.Add(ZombieEntity);
							ZombieEntity.Position = new PointF(j + 0.5f, k + .5f)
											   .GetRandom(0.4f, this.Random);
						}
					}
				}, 0, 0);
			}

			// Extras are added after generated content and are tracked with it, so
			// RemoveGeneratedEntities also strips them on the next pass.
			foreach (var ExtraEntity in this.ExtraEntities)
			{
				if (NewLevelPrepared && ExtraEntity.HasComponent<CSalvable>()) continue;

				this.generatedEntities.Add(ExtraEntity);
			}

			// In the designer every generated entity gets a scene object that cannot be edited.
			// The lock is held while the set is enumerated.
			if (DXGame.IsInDesigner)
			{
				foreach (var Entity in this.generatedEntities.GetObjectLocked())
				{
					Entity.CreateSceneObject();
					Entity.SceneObject.DisableEditionInDesigner = true;
					Entity.SceneObject.Editable                = false;
				}

				this.generatedEntities.ReleaseObjectLocked();
			}
		}

		/// <summary>
		///     Elimina del mapa todas las entidades que se generaron en GenerateLevel.
		/// </summary>
		/// <param name="Level">Mapa al que se eliminaran las entidades, si ya se añadieron.</param>
		public void RemoveGeneratedEntities(DXLevel Level)
		{
			// Walks backwards so RemoveAt does not shift indexes still to be visited. With three
			// entities, indexes 2, 1 and 0 are checked in turn.
			for (var i = Level.Entities.Count - 1; i >= 0; i--)
			{
				var Entity = Level.Entities[i];
				if (!this.generatedEntities.Contains(Entity)) continue;

				Entity.RemoveFromScene();
				Level.Entities.RemoveAt(i);

				// Only Unit instances go back to the pool. Other entities are just detached.
				if (Entity is Unit) DXEntityPool.Free(Entity);
			}
		}

		/// <summary>
		///     Añade al mapa las entidades que se generaron en GenerateLevel.
		/// </summary>
		/// <param name="Level">Mapa al que se añadirán las entidades, si ya se generaron.</param>
		public void AddGeneratedEntities(DXLevel Level)
		{
			// The set is locked during enumeration and released afterwards. Entities are added in
			// whatever order the set yields.
			foreach (var Entity in this.generatedEntities.GetObjectLocked())
				Level.AddEntity(Entity);

			this.generatedEntities.ReleaseObjectLocked();
		}

		/// <summary>
		///     Update the DXLevel per. the drawer.
		/// </summary>
		/// <param name="Level">Mapa al que se le aplicarán las entidades generadas.</param>
		public void RegenerateLevel(DXLevel Level)
		{
			// The order matters. Fix the concrete theme, remove the old entities while the set
			// still lists them, adopt the level's generator, regenerate, and then add.
			if (this.ThemeType != ZXMapThemeType.Random) this.currentThemeType = this.ThemeType;

			this.RemoveGeneratedEntities(Level);

			// Generation draws from the level's generator, so the random choices follow its
			// sequence.
			this.Random = Level.Random;

			this.GenerateLevel(Level);
			this.AddGeneratedEntities(Level);

			if (DXGame.IsInDesigner && DXIsometricGridObject.Current != null)
				this.ShowAreaHighlight(Level);
		}

		void ShowAreaHighlight(DXLevel Level)
		{
			// The mask is rebuilt only when the size differs. At the same size, the earlier
			// playable mask is kept.
			if (this.areaHighlight.Width != Level.NCells)
			{
				var boolGrid = new DXGridBool();
				// The overlay shows where the playable grid is false.
				boolGrid.SetGrid(SelectionController.ComputePlayableMask(Level, 0));
				var MaskBitmapForValue =
					(DXImage) boolGrid.GetMaskBitmapForValue(false);
				// Both lives are set to AlwaysAlive, so the mask stays loaded for reuse across
				// regenerations.
				MaskBitmapForValue.BitmapLife = DXImage.TBitmapLife.AlwaysAlive;
				MaskBitmapForValue.GPULife    = DXImage.TGPULife.AlwaysAlive;

				this.areaHighlight.Image = (DXImage) Color.FromArgb(1, 1, 1);
				this.areaHighlight.Opacity = 0.25f;
				this.areaHighlight.MaskImage = MaskBitmapForValue;
				this.areaHighlight.Size = new Size().Set(Level.NCells);
				this.areaHighlight.ImageFilter = DXObject.TImageFilter.Linear;
				this.areaHighlight.MaskImageFilter = DXObject.TImageFilter.Linear;
			}

			// Detach first so the overlay is attached to the middle layer only once.
			this.areaHighlight.RemoveFromParent();
			DXIsometricGridObject.Current.IsometricMiddle.AddObject(this.areaHighlight);
		}

		/// <summary>
		///     Resetea las capas del mapa y remueve todas las entidades adicionales del mapa.
		/// </summary>
		public void ResetLayers()
		{
			// Same effect as InitializeLayers at the current NCells, plus clearing the extras.
			// Entities already in a level are not removed.
			this.LayerTerrain = new DXGridLayerEnum<ZXMapLayerTerrainType>(this.NCells, ZXMapLayerTerrainType.Earth);
			this.LayerObjects = new DXGridLayerEnum<ZXMapLayerObjectType>(this.NCells, ZXMapLayerObjectType.None);
			this.LayerZombies = new DXGridLayerEnum<ZXMapLayerZombies>(this.NCells, ZXMapLayerZombies.None);
			this.LayerRoads = new DXGridLayerEnum<ZXMapLayerRoad>(this.NCells, ZXMapLayerRoad.None);
			this.LayerFortress = new DXGridLayerEnum<ZXMapLayerFortress>(this.NCells, ZXMapLayerFortress.None);
			this.LayerPipes = new DXGridLayerEnum<ZXMapLayerPipes>(this.NCells, ZXMapLayerPipes.None);
			this.LayerBelts = new DXGridLayerEnum<ZXMapLayerBelts>(this.NCells, ZXMapLayerBelts.None);
			this.ExtraEntities.Clear();
		}

		/// <summary>
		///     Crea las capas del mapa que no existan.
		/// </summary>
		internal void EnsureLayers()
		{
			// Fills only the four layers that may be absent. Terrain, objects and zombies are left
			// alone.
			if (this.LayerRoads == null)
				this.LayerRoads = new DXGridLayerEnum<ZXMapLayerRoad>(this.NCells, ZXMapLayerRoad.None);

			if (this.LayerFortress == null)
				this.LayerFortress = new DXGridLayerEnum<ZXMapLayerFortress>(this.NCells, ZXMapLayerFortress.None);

			if (this.LayerPipes == null)
				this.LayerPipes = new DXGridLayerEnum<ZXMapLayerPipes>(this.NCells, ZXMapLayerPipes.None);

			if (this.LayerBelts == null)
				this.LayerBelts = new DXGridLayerEnum<ZXMapLayerBelts>(this.NCells, ZXMapLayerBelts.None);
		}
	}
}
