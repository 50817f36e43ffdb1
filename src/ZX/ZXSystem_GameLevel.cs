/*
 * Holds the state of the in-level game system: the current level, command center, mouse tracking,
 * pending command and target, camera center and references to the world, GUI, minimap, meters and
 * text objects. Read-only properties work out the selection mode, target-selection state and
 * building mode from the current command, and from the cell area cursor when checking validity.
 * The command center selection property compares against, and changes, the static selection list
 * of the selectable component. OnLoad disposes the start screen system and loads the minimap
 * updater (left disabled), terrain resources and event manager systems. OnDispose disposes the
 * minimap updater and terrain resources systems, unloads the level data and clears the static
 * current level.
 */
using DXVision;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using ZX.Infrastructure.Entities;
using ZX.Systems;
using ZX.GUI;
using ZX.Commands;
using ZX.Effects;
using DXVision.Effects;
using ZX.GameSystems;
using System.Windows.Forms;
using TheyAreBillions;
using ZX.Entities;
using ZX.Graph;
using ZX.Worlds;
using ZX.GameSystems.Budgets;
using DXVision.GUI;

namespace ZX
{
    partial class ZXSystem_GameLevel : ZXSystem
    {
        private const string CameraBorderName= "CameraBorder";
        private const int DefaultCameraWidth = 24;
        public const int UnitsDistributionCellWidth = 8;
        private const int MaxSelectionGroups = 8;

        public static ZXSystem_GameLevel
            Current
        {
            get
            {
                // The "as" cast makes this null whenever the game's current system is some other
                // type, so callers have to handle null.
                return ZXGame.Current.CurrentGameSystem as ZXSystem_GameLevel;
            }
        }

        private DXLevel _CurrentLevel; 
		private CommandCenter _CurrentCommandCenter;
        public CommandCenter CurrentCommandCenter
        {
            get { return _CurrentCommandCenter; }
            set { _CurrentCommandCenter = value; }
        }
        public bool GamePlaying;
        public bool EndingGame;

        internal ZXBodyMask[,] _UnitsDistribution;
        private int _NIterationUnitsDistribution;

        private Point _MouseScreenPosition;
        private PointF _MouseWorldPosition;
        private Point _MouseCell;
        private DXEntity _MouseEntity;
        public DXEntity MouseEntity
        {
            get { return _MouseEntity; }
        }
        private int _NTriesGetMiniMapImage;
        private int nIteration;
        public int _LastAutoBackupTime;
        private float _CurrentZoomSpeed;
        private const int NewGameAnimationDuration = 6000;
        private RectangleF _NewGameAnimationFinalArea;
        private float _VibrationPower;
        private ZXCommandCategory _SelectedCommandCategory;
        private bool _ShouldUpdateSelection;
        
        #region Command Control
        /// <summary>
        /// The pending command; while it is null the selection mode is None and neither target
        /// selection nor building mode applies.
        /// </summary>
        internal ZXCommand 
            _CurrentCommand;

        internal ZXCommandTarget 
            _CurrentTarget;

        ZXTypeOfCommandTarget
            CurrentSelectionMode
        {
            get
            {
                // With no pending command there is nothing to target, so the mode is None and
                // SelectingTargetForCommand is false.
                if (_CurrentCommand == null) return ZXTypeOfCommandTarget.None;
                return _CurrentCommand.TargetType;
            }
        }
      
        public bool SelectingTargetForCommand
        {
            get
            {
                // True for any pending command whose target type is not None, for example a
                // command that targets a cell area while the player picks where to build.
                return CurrentSelectionMode!= ZXTypeOfCommandTarget.None
                    ;
            }
        }
       
        List<ZXCommand> _CurrentAvailableCommandsForSelectedEntity;
        #endregion

        #region Cameras
        public PointF? NewCameraCenter
        {
            get; set;
        }

        #endregion

        #region Events

        ZXLevelEvent _CurrentCountdownEvent;
        #endregion

        DXIsometricGridObject _OWorld;
        DXObject_ProjectClip _OGUI;

        ZXButtonMetal _OButtonPlay;
        ZXButtonMetal _OButtonCommandCenter;
        ZXButtonMetal _OButtonOptions;
        ZXButtonMetal _OButtonMayors;
        ZXButtonMetal _OButtonRepairAll;

        OMiniMap _OMiniMap;
        DXObject _OMapFog;
        DXObject _OMapEnergy;
        DXObject _OMapResources;
        DXTextObject _OMessage;
        DXTextObject _OGameTimeDay;
        DXTextObject _OGameTimeHour;
        DXObject_ProjectClip _OCountDown;

        DXImage _ImageMiniMap;

        DXObject _OLimitLeft;
        DXObject _OLimitRight;
        DXObject _OLimitTop;
        DXObject _OLimitBottom;

        DXObject _OCinemaTop;
        DXObject _OCinemaBottom;

        /// <summary>
        /// Status: Colonists, workers, food, energy
        /// </summary>
        /// 
        DXTextObject _OColonistsValue;
        DXTextObject _OWorkersValue;
        DXTextObject _OFoodValue;
        DXTextObject _OEnergyValue;

        /// <summary>
        /// Resources: wood, stone, iron, oil, gold
        /// </summary>
        /// 
        OMeter _OWoodMeter;
        OMeter _OStoneMeter;
        OMeter _OIronMeter;
        OMeter _OOilMeter;
        OMeter _OGoldMeter;

        DXObject_ProjectClip _OWoodValue;
        DXObject_ProjectClip _OStoneValue;
        DXObject_ProjectClip _OIronValue;
        DXObject_ProjectClip _OOilValue;
        DXObject_ProjectClip _OGoldValue;

        /// <summary>
        /// Debug
        /// </summary>
        DXTextObject _OHelpDebug;

        /// <summary>
        /// Queue of messages
        /// </summary>
        OMessageQueue _OQueueEvents;
        OMessageQueue _OQueueMessages;

        /// <summary>
        /// Target for actions (build, etc)
        /// </summary>
        DXObject_ProjectClip _OTravelTarget;

        /// <summary>
        /// Info on Entities
        /// </summary>
        DXObject_ProjectClip _OEntityInfo;

        /// <summary>
        /// Control for commands buttons
        /// </summary>
        ZXControlCommandsManager _CommandsControl;

        /// <summary>
        /// Control for selecting entities with mouse drag or click
        /// </summary>
        ZXControlSelectionManager _SelectionControl;

        /// <summary>
        /// Control for tutorials and hints to the player
        /// </summary>
        ZXFeaturesManager _Features; 

        /// <summary>
        /// Control for building actions with the selection area visualization
        /// </summary>
        OMeter _OCurrentCommandActionMetter;
        DXGridLayout _OGridCommandsQueue;
        DXObject_ProjectClip _OTargetControl;
        OCellAreaCursor _OCellAreaCursor;

        bool _OnDoubleClick;

        public bool IsInBuildingMode
        {
            get
            {
                // Three conditions must all hold: a command is pending, it targets a cell area and
                // it is an EntityCommand. Because of the last check, the casts to EntityCommand in
                // the two properties below never produce null once IsInBuildingMode is true.
                return _CurrentCommand != null 
                    && _CurrentCommand.TargetType== ZXTypeOfCommandTarget.CellArea 
                    && _CurrentCommand as EntityCommand != null;
            }
        }

        public ZXEntity CurrentEntityInBuildMode
        {
            get
            {
                if (IsInBuildingMode == false) return null;

                return (_CurrentCommand as EntityCommand).Entity;
            }
        }
        public ZXEntity CurrentEntityInBuildModeValid
        {
            get
            {
                // This adds cursor checks to CurrentEntityInBuildMode: it returns null when the
                // cell area cursor is missing or reports an invalid placement, so a non-null
                // result means the current placement is accepted.
                if (IsInBuildingMode == false) return null;
                if (_OCellAreaCursor == null) return null;
                if (_OCellAreaCursor.IsValid == false) return null;
                return (_CurrentCommand as EntityCommand).Entity;
            }
        }

        public bool InBuildingModeExtraEnergyEnabled
        {
            get
            {
                // The cursor is used here without a null check, so this should only be read while
                // the cell area cursor exists. It is true when the cursor recorded a last cell
                // with energy transfer.
                return _OCellAreaCursor.LastCellWithEnergyTransfer.HasValue ;
            }
        }

        #region Selection
        bool IsCommandCenterSelected
        {
            get
            {
                // True only when exactly one entity is selected and that entity is the current
                // command center. A multi-selection that includes it gives false.
                return
                    ZX.Components.CSelectable.AllSelected.Count == 1
                    && ZX.Components.CSelectable.AllSelected.First().Entity == _CurrentCommandCenter;
            }
            set
            {

                // Assigning false does nothing; this setter never deselects the command center.
                if(value == false) return;
                if (_CurrentCommandCenter == null) return;
                // Returning here avoids clearing and rebuilding a selection that already holds
                // only the command center.
                if (IsCommandCenterSelected) return;

                // Everything else is unselected first, so the command center ends up as the only
                // selected entity, matching the getter. The command category is also reset to
                // None.
                ZX.Components.CSelectable.UnSelectAll();
                _SelectedCommandCategory = ZXCommandCategory.None;
                _CurrentCommandCenter.GetComponent<Components.CSelectable>().Selected = true;
            }

        }
        #endregion

        bool IsMouseOnGUI
        {
            get
            {
                // Hit-tests the GUI clip at the last stored mouse screen position, so it is only
                // as current as the last update of _MouseScreenPosition.
                return _OGUI.ContainsPixel(_MouseScreenPosition, true, true, null, false);
            }
        }

        private const float MaxCameraWidthForVibration = 40;
        private const float MaxCameraWidthForVibration2 = 80;
        Rectangle _CellAreaForUnitsDistribution;

        public override void OnLoad()
        {
            base.OnLoad();

            // The system stays disabled after loading; OnLoad itself never turns it back on.
            Enabled = false;

            // Avoid memory explotion
            DXSystem.Dispose<ZXSystem_StartScreen>();

            #region LoadSystem
            DXSystem.Load<SysMiniMapUpdater>();
            // The minimap updater is loaded here but left disabled.
            DXSystem.Get<SysMiniMapUpdater>().Enabled = false;

            DXSystem.Load<SysTerrainResources>();
            DXSystem.Load<SysEventManager>();
            #endregion
        }

        public override void OnDispose()
        {
            #region UnLoadSystem
            DXSystem.Dispose<SysMiniMapUpdater>();

            DXSystem.Dispose<SysTerrainResources>();
            #endregion

            // Level data is unloaded only when a level was assigned, but DXLevel.Current is
            // cleared in every case, so no static reference to the old level remains after
            // disposal.
            if(_CurrentLevel != null)
                _CurrentLevel.UnLoadData();
            DXLevel.Current = null;
        }
    }
}
