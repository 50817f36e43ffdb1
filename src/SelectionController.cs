/*
 * Holds the in-game player view: the level, HUD panels and meters, camera settings, the current
 * selection, and the command waiting for a target. GetInstance finds this controller through the
 * game's current system, and other code reads its state through properties. activeCommand drives
 * targeting: SelectingTargetForCommand, IsInBuildingMode and the build-mode entity getters all
 * derive from it, and the valid-entity getter also checks cellAreaCursor. OnLoad disables the
 * component and reloads the map-support systems, and OnDispose tears those systems down and
 * unloads the level.
 */
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Threading;

using DXVision;
using DXVision.GUI;
using ZX;
using ZX.Entities;
using ZX.GameSystems;
using ZX.Components;
using ZX.GUI;
using ZX.Commands;

internal sealed partial class SelectionController : GameComponentBase
{
    #region gameplay vars

    // El nivel
    DXLevel level = null;
    public bool AllowScrolling;
    public bool EndingLevel;
    bool isHumanControlled;
    public static bool DrawingMiniMap = false;

    /// <summary>
    /// Static, so it is built once for the type and shared by every instance: a 20x20 rectangle
    /// drawn in gold on a transparent background.
    /// </summary>
    private static DXImage energyCellImage = DXHelper_Image.RectBitmap(new Size(20, 20), Color.Gold, Color.Transparent);
    /// <summary>
    /// A horizontal fill from opaque black to black with zero alpha, giving a 100x20 strip that
    /// fades out.
    /// </summary>
    private static DXImage mapLimitImage = DXHelper_Image.RectBitmap(new Size(100, 20), DXHelper_Image.TypeOfFill.Horizontal, Color.Black, Color.FromArgb(0, 0, 0, 0));

    internal ZXBodyMask[,] BodyMasks;

    int bodyMaskColumn;
    Point lastMousePoint;
    PointF cursorWorldPosition;
    Point cursorCell;

    /// <summary>
    /// The selection box draws a RoyalBlue outline of width 1 over a blue fill with alpha 64 of
    /// 255, about 25% opacity.
    /// </summary>
    DXSelectorByArea areaSelector = new DXSelectorByArea(new SizeF(100, 100), 1f, Color.RoyalBlue, Color.FromArgb(64, 0, 0, 255));

    ZX.Entities.CommandCenter CommandCenter;

    DXEntity hoveredEntity;

    /// <summary>
    /// Null means no command is waiting for a target, so GetCommandTargetType reports None and
    /// building mode is off.
    /// </summary>
    internal ZXCommand activeCommand;
    bool CommandExecuted;
    internal ZXCommandTarget commandTarget;

    List<ZXCommand> availableCommands;

    ZXLevelEvent activeLevelEvent;
    PointF? newCameraCenter;

    DXTextObject statusText;
    DXIsometricGridObject gridObject;
    DXObject_ProjectClip bottomPanel;
    DXObject_ProjectClip infoClip;
    DXObject_ProjectClip buttonClip;

    ZXButtonMetal pauseButton;
    ZXButtonMetal commandCenterButton;
    ZXButtonMetal menuButton;
    ZXButtonMetal missionOrMayorsButton;
    ZXButtonMetal repairAllButton;

    OMiniMap miniMap;

    DXObject fogOverlay;
    DXObject energyMapOverlay;
    DXObject debugOverlay;
    DXTextObject messageText;
    DXTextObject dayText;
    DXTextObject hourText;

    DXObject_ProjectClip levelEventPanel;
    DXImage minimapImage;

    DXObject mapLimitLeft;
    DXObject mapLimitRight;
    DXObject mapLimitTop;
    DXObject mapLimitBottom;
    DXObject cinemaBarTop;
    DXObject cinemaBarBottom;

    DXTextObject colonistsText;
    DXTextObject workersText;
    DXTextObject foodText;
    DXTextObject energyText;

    OMeter woodMeter;
    OMeter stoneMeter;
    OMeter ironMeter;
    OMeter oilMeter;
    OMeter goldMeter;

    DXObject_ProjectClip woodPanel;
    DXObject_ProjectClip stonePanel;
    DXObject_ProjectClip ironPanel;
    DXObject_ProjectClip oilPanel;
    DXObject_ProjectClip goldPanel;
    DXObject_ProjectClip eventHintPanel;

    DXTextObject debugText;

    OMessageQueue messageQueue;
    OMessageQueue alertQueue;

    DXObject_ProjectClip targetIndicator;
    DXObject_ProjectClip SelectionInfoPanel;

    ZXControlCommandsManager commandsManager;
    ZXControlSelectionManager selectionManager;

    ZXFeaturesManager FeaturesManager;
    internal ZXHelpPlace HelpPlaceMain = new ZXHelpPlace();
    ZXHelpPlace HelpPlaceSecondary = new ZXHelpPlace();
    ZXHelpPlace CategoryHelpPlace = new ZXHelpPlace();
    ZXHelpPlace HelpPlaceResources = new ZXHelpPlace();
    ZXHelpPlace HelpPlaceMiniMap = new ZXHelpPlace();
    ZXHelpPlace HelpPlaceClock = new ZXHelpPlace();
    ZXHelpPlace HelpPlaceGroups = new ZXHelpPlace();
    ZXHelpPlace HelpPlaceExtra = new ZXHelpPlace();

    OMeter ProgressMeter;

    /// <summary>
    /// 1.0 is the unscaled zoom.
    /// </summary>
    float zoomFactor = 1.0f;
    DXVision.GUI.DXGridLayout QueueGrid;
    #endregion
    DXObject_ProjectClip TargetingPanel;

    #region move building mode
    OCellAreaCursor cellAreaCursor;

    bool justDoubleClicked = false;
    #endregion

    #region NEW MousePosition
    DXObject flatModeOverlay = new DXObject("mouse");
    #endregion

    int lastEmpirePoints;
    int lastResearchPoints;

    #region camera movement
    bool flatModeActive = false;
    #endregion

    /// <summary>
    /// Starts unsignaled, and each Set releases a single waiter before the event resets itself.
    /// </summary>
    AutoResetEvent minimapRendered = new AutoResetEvent(false);

    bool[,] playableCells;
    int minimapRenderFailures;
    int gridHeight;
    Rectangle scanRect;

    public int LastAutoSaveTime;

    float zoomSpeed;

    RectangleF defaultCameraClip = new RectangleF(0f, 0f, 1f, 1f);
    /// <summary>
    /// Keeps the full width of defaultCameraClip but only 0.8 of its height, measured from the top.
    /// </summary>
    RectangleF cameraClipWithGui = new RectangleF(0f, 0f, 1f, 0.8f);

    float hudScale = 1f;

    RectangleF introFinalArea;
    bool cameraSuspended;
    float shakePower;
    public double lastEscapeHandledTicks;

    /// <summary>
    /// -1 means no group has been selected yet.
    /// </summary>
    int lastGroupSelectTime = -1;
    int lastGroupIndex = -1;

    List<DXObject_ProjectClip> clipObjects = new List<DXObject_ProjectClip>();

    List<(HumanArmyUnit, int)> armyCounts;

    ZXCommandCategory CurrentCategory;
    bool selectionChanged;

    /// <summary>
    /// Each tag is a separate object instance, so a tag compares equal only to itself by reference.
    /// </summary>
    object BackCommandTag = new object();
    object CancelCommandTag = new object();

    bool isExecutingCommand;

    private static DXShaderEffect_Bloom bloomEffect = new DXShaderEffect_Bloom();

    private static DXAnimation blurAnimation = null;

    private static bool isDataLoaded = false;
    private static int introStartTime = 0;
    private static float introProgress = 0f;

    /// <summary>
    /// Static and shared across instances, with room for 1000 entries before the list has to grow.
    /// </summary>
    private static List<CSelectable> CachedSelection = new List<CSelectable>(1000);

    public static SelectionController GetInstance()
    {
        // Yields null when there is no GameMain or when the current game system is not a
        // SelectionController.
        return GameMain.GetInstance()?.CurrentGameSystem as SelectionController;
    }

    public bool IsCampaign => ZXGameState.GetCurrent().InCampaign;

    public bool IsHumanControlled
    {
        get { return isHumanControlled; }
        set { isHumanControlled = value; }
    }

    public ZX.Entities.CommandCenter CurrentCommandCenter
    {
        get { return CommandCenter; }
        set { CommandCenter = value; }
    }

    public DXEntity MouseEntity
    {
        get { return hoveredEntity; }
    }

    ZXTypeOfCommandTarget GetCommandTargetType()
    {
        // With no active command the target type is None, and SelectingTargetForCommand then
        // returns false.
        if (activeCommand == null)
            return ZXTypeOfCommandTarget.None;
        return activeCommand.TargetType;
    }

    public bool SelectingTargetForCommand
    {
        get
        {
            return GetCommandTargetType() != ZXTypeOfCommandTarget.None;
        }
    }

    public PointF? NewCameraCenter
    {
        get { return newCameraCenter; }
        set { newCameraCenter = value; }
    }

    public bool IsInBuildingMode
    {
        get
        {
            // Both conditions must hold. A null activeCommand makes the left side null, which is
            // not CellArea, so the result is false.
            return activeCommand?.TargetType == ZXTypeOfCommandTarget.CellArea && activeCommand is EntityCommand;
        }
    }

    public ZXEntity CurrentEntityInBuildMode
    {
        get
        {
            // Outside building mode this returns null. Inside it, the entity comes from the active
            // EntityCommand.
            if (!IsInBuildingMode)
                return null;
            return (activeCommand as EntityCommand)?.Entity;
        }
    }

    public ZXEntity CurrentEntityInBuildModeValid
    {
        get
        {
            if (!IsInBuildingMode)
                return null;
            // Also returns null when there is no area cursor or its current placement is not
            // valid.
            if (cellAreaCursor == null || !cellAreaCursor.IsValid)
                return null;
            return (activeCommand as EntityCommand)?.Entity;
        }
    }

    public bool InBuildingModeExtraEnergyEnabled
    {
        get
        {
            // True once the cursor has recorded a cell with an energy transfer.
            return cellAreaCursor.LastCellWithEnergyTransfer.HasValue;
        }
    }

    bool IsCommandCenterSelected()
    {
        // True only when exactly one object is selected and its entity is this controller's
        // command center.
        return CSelectable.SelectedObjects.Count == 1 && CSelectable.SelectedObjects.First().Entity == CommandCenter;
    }

    /// <summary>
    /// Stops early when selection was not requested, when there is no command center, or when it is
    /// already the only selection. Otherwise it clears every selection and resets the category to
    /// None before selecting it.
    /// </summary>
    void SelectCommandCenter(bool need)
    {
        if (!need)
            return;
        if (CommandCenter == null)
            return;
        if (IsCommandCenterSelected())
            return;

        CSelectable.ClearAllSelections();
        CurrentCategory = ZXCommandCategory.None;

        CommandCenter.GetComponent<CSelectable>().Selected = true;
    }

    bool IsMouseOverGui()
    {
        // Tests the last recorded mouse position against the bottom HUD panel.
        return bottomPanel.ContainsPixel(lastMousePoint, true, true, null, false);
    }

    public bool ISGUIVisible
    {
        get
        {
            return bottomPanel.Visible;
        }
    }

    public override void OnLoad()
    {
        base.OnLoad();
        // The component starts disabled after the base load. Each system is disposed before
        // loading, so a fresh instance replaces any left over, and fog of war is loaded but kept
        // disabled.
        Enabled = false;
        DXSystem.Dispose<MainMenuSystem>();
        DXSystem.Dispose<FogOfWarSystem>();
        DXSystem.Load<FogOfWarSystem>(true);
        DXSystem.Get<FogOfWarSystem>().Enabled = false;
        DXSystem.Dispose<TerrainResourceMap>();
        DXSystem.Load<TerrainResourceMap>(true);
        DXSystem.Dispose<MapAlertService>();
        DXSystem.Load<MapAlertService>(true);
    }

    public override void OnDispose()
    {
        // Disposes the same three systems OnLoad created. Clearing DXLevel.Current and the static
        // blurAnimation means a later load does not reuse them.
        DXSystem.Dispose<MapAlertService>();
        DXSystem.Dispose<FogOfWarSystem>();
        DXSystem.Dispose<TerrainResourceMap>();
        if (level != null)
            level.UnLoadData();
        DXLevel.Current = null;
        blurAnimation = null;
    }

    /// <summary>
    /// Preloads assets for the first template of type T and does nothing when none exists. Each
    /// component is optional, so a missing sprite, atlas clip or clip configuration is skipped.
    /// </summary>
    void PreloadTemplates<T>() where T : DXEntity
    {
        DXEntity template = DXGame.Current.EntitiesOfTemplates.OfType<T>().FirstOrDefault();
        if (template == null)
            return;

        template.GetComponent<CSprite>()?.LoadAtlas();
        template.GetComponent<DXComponentAtlasClip>()?.LoadAtlas();
        template.GetComponent<DXComponentClip>()?.TemplateConfiguration?.ProjectClip.PreLoad();
    }
}
