/*
 * Turns game occurrences into on-screen alerts, point notifications and notification sounds, and
 * keeps a list of active map events that other code can read through GetMapEvents. The Notify and
 * Raise methods pick an event type, ask ShouldRaiseEvent whether a new event is allowed, and then
 * either build a pooled ZXMapEvent and pass it to AddMapEvent, or fall back to a sound and a point
 * notification. Spam control relies on two lists guarded by one lock: recent watched areas, and
 * live map events. OnStartUpdate prunes finished entries each update, and ResetForLevel empties
 * both lists.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using DXVision;
using ZX;
using ZX.Commands;
using ZX.Entities;
using ZX.GameSystems;

using ZX.Systems;

internal sealed class MapAlertService : GameComponentBase
{
	public MapAlertService()
	{
	}

	/// <summary>
	/// Returns null until OnLoad has registered a service through SetInstance.
	/// </summary>
	public static MapAlertService GetInstance()
	{
		return MapAlertService.instance;
	}

	public static void SetInstance(MapAlertService service)
	{
		MapAlertService.instance = service;
	}

	public List<ZXMapEvent> GetMapEvents()
	{
		// Reuses one buffer, so every call clears and refills the same list object that earlier
		// callers received. The copy is made under the lock, so the caller iterates without
		// holding it.
		if (this.mapEventsCopy == null)
		{
			this.mapEventsCopy = new List<ZXMapEvent>(this.mapEvents.Count);
		}
		this.mapEventsCopy.Clear();
		this.eventsLock.Enter();
		this.mapEventsCopy.AddRange(this.mapEvents);
		this.eventsLock.Exit();
		return this.mapEventsCopy;
	}

	public override void OnLoad()
	{
		MapAlertService.SetInstance(this);
	}

	public void ResetForLevel(DXLevel level)
	{
		this.eventsLock.Enter();
		this.mapEvents.Clear();
		// Clears both lists, so no watched area from the previous level can suppress alerts in the
		// new one.
		this.watchedAreas.Clear();
		this.eventsLock.Exit();
	}

	public override void OnDispose()
	{
		// Clears only the events; watched areas are left as they are.
		this.eventsLock.Enter();
		this.mapEvents.Clear();
		this.eventsLock.Exit();
	}

	public override void OnStartUpdate()
	{
		this.eventsLock.Enter();
		// Finished entries are removed once per update. A watched area started at time 5000 is
		// still kept at 15000 and is dropped from 15001 on, because Finished uses a strict
		// comparison.
		this.mapEvents.RemoveAll((ZXMapEvent mapEvent) => mapEvent.Finished);
		this.watchedAreas.RemoveAll((MapAlertService.ZXWatchedArea area) => area.Finished);
		this.eventsLock.Exit();
	}

	public bool NotifyBuildingInfected(ZXEntity entity)
	{
		ZXMapEventType eventType = ZXMapEventType.None;
		// Only player-owned entities can produce this alert; all others return false with no
		// sound.
		if (entity.Team == ZXTeamType.Player)
		{
			eventType = ZXMapEventType.BuildingsInfected;
		}
		else
		{
			return false;
		}
		Point cell = entity.Cell;
		// When the event is suppressed, the sound still plays, and a point notification is shown
		// only if PlayNotification returns nonzero. No map event is recorded.
		if (!this.ShouldRaiseEvent(eventType, cell))
		{
			if (SoundManager.Instance.PlayNotification(ZXNotificationType.BuildingsInfected, new Point?(cell)) != 0)
			{
				SelectionController.GetInstance().ShowPointNotification(new Point?(entity.Cell), this.GetAlertMessage(eventType), Color.OrangeRed, ImageCatalog.ImageCatalogPartA.SecondaryGalleryImage13());
			}
			return false;
		}
		ZXMapEvent mapEvent = DXPool.New<ZXMapEvent>();
		mapEvent.EventType = eventType;
		mapEvent.Cell = cell;
		mapEvent.Duration = 10000;
		mapEvent.Message = this.GetAlertMessage(eventType);
		mapEvent.Image = ImageCatalog.ImageCatalogPartA.SecondaryGalleryImage13();
		this.AddMapEvent(mapEvent);
		return true;
	}

	/// <summary>
	/// Returns false for None. Otherwise it checks, in order: an existing watched area, the
	/// on-screen camera test, then a same-type event nearby. 12 is the DistanceMaxAxis radius for
	/// both tests.
	/// </summary>
	private bool ShouldRaiseEvent(ZXMapEventType eventType, Point cell)
	{
		if (eventType == ZXMapEventType.None)
		{
			return false;
		}
		this.eventsLock.Enter();
		if (this.watchedAreas.Any((MapAlertService.ZXWatchedArea area) => area.Cell.DistanceMaxAxis(cell) <= 12))
		{
			this.eventsLock.Exit();
			return false;
		}
		// The area is recorded before the camera and duplicate tests run. An alert suppressed for
		// being on screen therefore still blocks later alerts of any type within 12 cells until
		// the area finishes.
		this.watchedAreas.Add(new MapAlertService.ZXWatchedArea(cell, DXGame.Current.GameTimeInt));
		// When DisplayAlertsVisibleOnScreen is off, cells whose scene point lies inside the camera
		// area give no event.
		if (!GameMain.GetInstance().Configuration.DisplayAlertsVisibleOnScreen && DXScene.Current.CameraArea.Contains(DXWorldGrid.ScenePointFromWorldCell(cell)))
		{
			this.eventsLock.Exit();
			return false;
		}
		if (this.mapEvents.Any((ZXMapEvent mapEvent) => mapEvent.EventType == eventType && mapEvent.Cell.DistanceMaxAxis(cell) <= 12))
		{
			this.eventsLock.Exit();
			return false;
		}
		this.eventsLock.Exit();
		return true;
	}

	/// <summary>
	/// TimeStart is stamped before insertion. Only the list update is locked; the UI and sound
	/// calls run after the lock is released.
	/// </summary>
	private void AddMapEvent(ZXMapEvent mapEvent)
	{
		mapEvent.TimeStart = DXGame.Current.GameTimeInt;
		this.eventsLock.Enter();
		this.mapEvents.Add(mapEvent);
		this.eventsLock.Exit();
		if (mapEvent.Message != null)
		{
			SelectionController.GetInstance().ShowPointNotification(new Point?(mapEvent.Cell), mapEvent.Message, Color.OrangeRed, mapEvent.Image);
		}
		if (mapEvent.ShowInMinimap)
		{
			SelectionController.GetInstance().ShowDelayedNotification(mapEvent.Cell, mapEvent.MiniMapText, mapEvent.Image, mapEvent.Duration);
		}
		// At most one sound is chosen from the event type. Types outside these four play nothing
		// here.
		if (mapEvent.EventType == ZXMapEventType.ColonyAttacked)
		{
			SoundManager.Instance.PlayNotification(ZXNotificationType.InfectedAttackingBuildings, new Point?(mapEvent.Cell));
			return;
		}
		if (mapEvent.EventType == ZXMapEventType.UnitsAttacked)
		{
			SoundManager.Instance.PlayNotification(ZXNotificationType.UnitsAttacked, new Point?(mapEvent.Cell));
			return;
		}
		if (mapEvent.EventType == ZXMapEventType.WallsAttacked)
		{
			SoundManager.Instance.PlayNotification(ZXNotificationType.InfectedAttackingWalls, new Point?(mapEvent.Cell));
			return;
		}
		if (mapEvent.EventType == ZXMapEventType.BuildingsInfected)
		{
			SoundManager.Instance.PlayNotification(ZXNotificationType.BuildingsInfected, new Point?(mapEvent.Cell));
		}
	}

	/// <summary>
	/// Events built here carry no Message, so AddMapEvent shows no point notification for them;
	/// minimap display depends on ShowInMinimap.
	/// </summary>
	public bool RaiseMapEvent(ZXMapEventType eventType, Point cell)
	{
		if (!this.ShouldRaiseEvent(eventType, cell))
		{
			return false;
		}
		ZXMapEvent mapEvent = DXPool.New<ZXMapEvent>();
		mapEvent.EventType = eventType;
		mapEvent.Cell = cell;
		mapEvent.Duration = 10000;
		this.AddMapEvent(mapEvent);
		return true;
	}

	public bool NotifyUnitOrStructureAttacked(ZXEntity entity)
	{
		ZXMapEventType eventType = ZXMapEventType.None;
		// The type checks run in order and the first match wins. A non-player entity, or one
		// matching none of the three, keeps None.
		if (entity.Team == ZXTeamType.Player)
		{
			if (entity is Human)
			{
				eventType = ZXMapEventType.UnitsAttacked;
			}
			else if (entity is Building)
			{
				eventType = ZXMapEventType.ColonyAttacked;
			}
			else if (entity is Structure)
			{
				eventType = ZXMapEventType.WallsAttacked;
			}
		}
		// When the level disables structure-attack notices, colony and wall attacks return false
		// before any sound or check; unit attacks still go through.
		if (!ZXLevelExtension.GetCurrent().NotifyStructureAttacks && (eventType == ZXMapEventType.BuildingsInfected || eventType == ZXMapEventType.ColonyAttacked || eventType == ZXMapEventType.WallsAttacked))
		{
			return false;
		}
		Point cell = entity.Cell;
		DXProjectImage image = null;
		if (eventType == ZXMapEventType.UnitsAttacked)
		{
			image = ImageCatalog.ImageCatalogPartA.SecondaryGalleryImage16();
		}
		if (eventType == ZXMapEventType.ColonyAttacked)
		{
			image = ImageCatalog.ImageCatalogPartA.SecondaryGalleryImage09();
		}
		if (eventType == ZXMapEventType.WallsAttacked)
		{
			image = ImageCatalog.ImageCatalogPartA.SecondaryGalleryImage20();
		}
		// With None, ShouldRaiseEvent returns false and played stays 0. GetAlertMessage, which
		// throws for None, is therefore never reached.
		if (!this.ShouldRaiseEvent(eventType, cell))
		{
			int played = 0;
			if (eventType == ZXMapEventType.UnitsAttacked)
			{
				played = SoundManager.Instance.PlayNotification(ZXNotificationType.UnitsAttacked, new Point?(cell));
			}
			if (eventType == ZXMapEventType.ColonyAttacked)
			{
				played = SoundManager.Instance.PlayNotification(ZXNotificationType.InfectedAttackingBuildings, new Point?(cell));
			}
			if (eventType == ZXMapEventType.WallsAttacked)
			{
				played = SoundManager.Instance.PlayNotification(ZXNotificationType.InfectedAttackingWalls, new Point?(cell));
			}
			if (played != 0)
			{
				SelectionController.GetInstance().ShowPointNotification(new Point?(entity.Cell), this.GetAlertMessage(eventType), Color.OrangeRed, image);
			}
			return false;
		}
		ZXMapEvent mapEvent = DXPool.New<ZXMapEvent>();
		mapEvent.EventType = eventType;
		mapEvent.Cell = cell;
		mapEvent.Image = image;
		mapEvent.Duration = 10000;
		mapEvent.Message = this.GetAlertMessage(eventType);
		this.AddMapEvent(mapEvent);
		return true;
	}

	public bool NotifyConstructionCompleted(ZXEntity entity)
	{
		if (entity is Building)
		{
			string name = entity.GetDefaultParams().Name;
			// A completed command center also opens an info window for a newly created telescope
			// entity with a fixed template, in addition to the usual notice.
			if (entity is CommandCenter)
			{
				TheGreatTelescope telescope = new TheGreatTelescope();
				telescope.Template = TemplateCatalog.TemplateGroup10.GetTemplate10044();
				SelectionController.GetInstance().ShowEntityInfoWindow(telescope);
			}
			SelectionController.GetInstance().ShowPointNotification(new Point?(entity.Cell), string.Format(GameComponentBase.LookupText(StringTable.Lookup(-474438272)), name), Color.YellowGreen, entity.GetPortraitImage());
			SoundManager.Instance.PlayNotification(ZXNotificationType.BuildingCompeted, null);
			return true;
		}
		// Units get a notification but no sound; any other entity returns false.
		if (!(entity is Unit))
		{
			return false;
		}
		SelectionController.GetInstance().ShowPointNotification(new Point?(entity.Cell), string.Format(GameComponentBase.LookupText(StringTable.Lookup(-474438214)), entity.GetDefaultParams().Name), Color.YellowGreen, entity.GetPortraitImage());
		return true;
	}

	public bool NotifyResearchCompleted(ZXEntity entity, ZXCommand command)
	{
		// With no command, nothing is shown or played.
		if (command == null)
		{
			return false;
		}
		SoundManager.Instance.PlayNotification(ZXNotificationType.ResearchCompeted, null);
		// Each provided type is resolved to an entity and announced at the current command center
		// cell. Building and Structure are exclusive branches, but the Unit check is separate and
		// can add a second notice for the same type.
		foreach (Type type in command.EntitiesProvided)
		{
			DXEntity entityFromType = GameMain.GetInstance().GetEntityFromType(type);
			if (entityFromType is Building)
			{
				SelectionController.GetInstance().ShowPointNotification(ZXLevelState.GetCurrent().CurrentCommandCenterCell, string.Format(GameComponentBase.LookupText(StringTable.Lookup(-474438232)), (entityFromType as Building).GetDefaultParams().Name), Color.Wheat, (entityFromType as ZXEntity).GetPortraitImage());
				SoundManager.Instance.PlayNotification(ZXNotificationType.NewBuildingsAvailable, null);
			}
			else if (entityFromType is Structure)
			{
				SelectionController.GetInstance().ShowPointNotification(ZXLevelState.GetCurrent().CurrentCommandCenterCell, string.Format(GameComponentBase.LookupText(StringTable.Lookup(-474438331)), (entityFromType as Structure).GetDefaultParams().Name), Color.Wheat, (entityFromType as ZXEntity).GetPortraitImage());
				SoundManager.Instance.PlayNotification(ZXNotificationType.NewBuildingsAvailable, null);
			}
			if (entityFromType is Unit)
			{
				SelectionController.GetInstance().ShowPointNotification(ZXLevelState.GetCurrent().CurrentCommandCenterCell, string.Format(GameComponentBase.LookupText(StringTable.Lookup(-474438297)), (entityFromType as Unit).GetDefaultParams().Name), Color.Wheat, (entityFromType as ZXEntity).GetPortraitImage());
				SoundManager.Instance.PlayNotification(ZXNotificationType.NewUnitsAvailable, null);
			}
		}
		// The research notice itself appears only when an entity is given. The method returns
		// false on every path past the null check.
		if (entity != null)
		{
			SelectionController.GetInstance().ShowPointNotification(new Point?((entity != null) ? entity.Cell : default(Point)), string.Format(GameComponentBase.LookupText(StringTable.Lookup(-474438372)), command.GetTitle(null)), Color.YellowGreen, entity.GetPortraitImage());
		}
		return false;
	}

	/// <summary>
	/// Maps the four alert types to localized text. Any other value, including None, throws
	/// ArgumentException.
	/// </summary>
	private string GetAlertMessage(ZXMapEventType eventType)
	{
		if (eventType == ZXMapEventType.ColonyAttacked)
		{
			return GameComponentBase.LookupText(StringTable.Lookup(-474438351));
		}
		if (eventType == ZXMapEventType.UnitsAttacked)
		{
			return GameComponentBase.LookupText(StringTable.Lookup(-474438357));
		}
		if (eventType == ZXMapEventType.WallsAttacked)
		{
			return GameComponentBase.LookupText(StringTable.Lookup(-474438948));
		}
		if (eventType == ZXMapEventType.BuildingsInfected)
		{
			return GameComponentBase.LookupText(StringTable.Lookup(-474438924));
		}
		throw new ArgumentException(StringTable.Lookup(-474439022) + eventType.ToString());
	}

	[ThreadStatic]
	private List<ZXMapEvent> mapEventsCopy;

	private static MapAlertService instance;

	private DXSimpleLock eventsLock = new DXSimpleLock();

	private List<ZXMapEvent> mapEvents = new List<ZXMapEvent>();

	/// <summary>
	/// Areas where an alert was recently considered. Each one blocks new events within 12 cells
	/// until its Finished turns true.
	/// </summary>
	private List<MapAlertService.ZXWatchedArea> watchedAreas = new List<MapAlertService.ZXWatchedArea>();

	private sealed class ZXWatchedArea
	{
		public ZXWatchedArea(Point cell, int startTime)
		{
			this.Cell = cell;
			this.StartTime = startTime;
		}

		public bool Finished
		{
			get
			{
				// An area lasts 10000 game-time units, the same value used as Duration for new map
				// events.
				return this.StartTime + 10000 < DXGame.Current.GameTimeInt;
			}
		}

		public Point Cell;

		public int StartTime;
	}
}
