using DXVision;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using ZX.Components;

namespace ZX.GameSystems
{
    /// <summary>
    /// Base for every visual theme. One shared instance per ZXMapThemeType lives in the static
    /// registry, and RefreshThemes reloads values into those same objects instead of replacing
    /// them, so references held elsewhere stay valid.
    /// </summary>
    abstract class ZXMapTheme
    {
        #region Fields

        /// <summary>
        /// Filled lazily by GetThemes. It stays null until the first call, and RefreshThemes
        /// dereferences it without a check, so GetThemes must run first.
        /// </summary>
        private static Dictionary<ZXMapThemeType, ZXMapTheme> Themes;

        /// <summary>
        /// La base para los trozos que forman acantilados de cada tema visual.
        /// </summary>
        private Dictionary<ZXCliffPieceType, List<DXEntityTemplate>> _cliffsPiecesBase;

        private string _name, _description;
        private int _order;
        private ZXMapThemeType _themeRequisiteToUnlock;
        private float _minScoreFactorToUnlock;
        private List<ZXParameterModificator> _mods;
        #endregion

        #region Abstract

        /// <summary>
        /// Tipo de mapa al que pertenece este tema.
        /// </summary>
        public abstract ZXMapThemeType MapThemeType { get; }

        #endregion
        #region Public class properties

        /// <summary>
        /// Rebuilt on every RefreshThemes call. Each piece type always gets an entry, which may
        /// hold an empty list when no template name matches.
        /// </summary>
        public Dictionary<ZXCliffPieceType, List<DXEntityTemplate>> CliffPiecesBase
        {
            get { return _cliffsPiecesBase; }
            set { _cliffsPiecesBase = value; }
        }
        /// <summary>
        /// Key used to find this theme's row in the "MapThemes" definition table and its texts, so
        /// it must match the row name exactly.
        /// </summary>
        public string IDTheme
        {
            get { return DXHelper_Enum.ToString<ZXMapThemeType>(MapThemeType); }
        }
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }
        public int Order
        {
            get { return _order; }
            set { _order = value; }
        }
        public ZXMapThemeType ThemeRequisiteToUnlock
        {
            get { return _themeRequisiteToUnlock; }
            set { _themeRequisiteToUnlock = value; }
        }
        public float MinScoreFactorToUnlock
        {
            get { return _minScoreFactorToUnlock; }
            set { _minScoreFactorToUnlock = value; }
        }
        /// <summary>
        /// Indica si el tema está bloqueado y no se puede usar en partidas nuevas.
        /// </summary>
        public bool Locked 
        {
            // A theme with no prerequisite (None) is never locked. Otherwise it stays locked while
            // the best score factor on the prerequisite theme is below MinScoreFactorToUnlock, and
            // it also unlocks once any finished survival game used this theme. For example, a best
            // of 0.8 against a minimum of 1.0 keeps it locked unless such a game exists.
            get { return ThemeRequisiteToUnlock == ZXMapThemeType.None ? false : ZXGameAccount.GetCurrent().GetMaxScoreFactor(ThemeRequisiteToUnlock) < MinScoreFactorToUnlock && !ZXGameAccount.GetCurrent().SurvivalGamesFinished.Any(sgf => sgf.Params.ThemeType == this.MapThemeType); }
        }
        /// <summary>
        /// Lista de modificadores que tienen efecto en los parámetros de una partida cuando se usa este tema.
        /// </summary>
        public List<ZXParameterModificator> Mods
        {
            get { return _mods; }
            set { _mods = value; }
        }
        #endregion
        #region Common fields

        /// <summary>
        /// El rango que de cuantas villas tendrá un mapa de forma normal.
        /// </summary>
        private DXRange<int> _numDoomVillages, _doomVillagesSize;

        /// <summary>
        /// El rango de cuantos tesoros tendrá un mapa de forma normal.
        /// </summary>
        private DXRange<int> _numTreasures;

        /// <summary>
        /// El rango de cuantos parches de comida normal tendrá un mapa de forma normal.
        /// </summary>
        private DXRange<int> _numSuppyFood;

        /// <summary>
        /// El rango de cuantos parches de energía tendrá un mapa de forma normal.
        /// </summary>
        private DXRange<int> _numSuppyEnergy;

        /// <summary>
        /// El rango de cuanto más infección agregará/quitará. Default = 1.0f.
        /// </summary>
        private float _infectionNestsFactor = 1f;

        /// <summary>
        /// El rango de cuantos cuervos tendrá tendrá un mapa de forma normal.
        /// </summary>
        private DXRange<int> _numRavens;

        /// <summary>
        /// El rango de cuantas torres antiguas se pondrán en el mapa.
        /// </summary>
        private DXRange<int> _numOldTowers;

        /// <summary>
        /// La cantidad de Gigantes con los que comenzarán los pueblos ocultos en fosas.
        /// </summary>
        private int _numInfectedGiants;

        /// <summary>
        /// La cantidad de mutantes con los que comenzarán los pueblos ocultos en fosas. Default = 0.
        /// </summary>
        private int _numInfectedMutants = 0;

        /// <summary>
        /// La distancia mínima para la que se consideran válidas las posiciones para poner formaciones de piedra.
        /// </summary>
        private int _stoneFormationMinDistance = 5;

        /// <summary>
        /// La distancia mínima para la que se consideran válidas las posiciones para poner formaciones de metal.
        /// </summary>
        private int _ironFormationMinDistance = 18;

        /// <summary>
        /// La distancia mínima para la que se consideran válidas las posiciones para poner formaciones de oro.
        /// </summary>
        private int _goldFormationMinDistance = 36;

        /// <summary>
        /// La versión del mapa a la que esta partida es compatible. Si es 0 no puede usarse en multijugador, si es 1 es incompatible con otro mapa de PW diferente, y así.
        /// </summary>
        private int _pw = 1;

        /// <summary>
        /// Expresa la cantidad de puntos que el jugador gana en la tabla de líderes.
        /// </summary>
        private float _scoreFactor;

        #endregion
        #region Common consts

        /// <summary>
        /// Generación de mapas: Valores para jugador único normal.
        /// </summary>
        private float _earthFoodFactor = 0.15f, _grassFoodFactor = 0.3f, _treesFoodFactor = 0.6f;

        /// <summary>
        /// Default generation values. RefreshThemes can overwrite them from the definition table
        /// through the matching public properties.
        /// </summary>
        private double _landWaterFactor = 0.75d, _grassEarthFactor = 0.35d, _mountainLandFactor = 0.2d, _landDispersionFactor = 0.5d;

        private int _landOctaves = 1, _vegetationOctaves = 3;
        private double _vegetationDispersionFactor = 0.5d, _forestGrassFactor = 0.05d, _forestEarthFactor = 0.01d;

        private int _nCellsPerOilSource = 48;
        private double _stoneEarthFactor = 0.12d, _ironEarthFactor = 0.09d, _goldEarthFactor = 0.07d, _infectedFactor = 0.4d, _infectedDispersion = 0.035d;

        private int _minDistanceForWeakInfected = 28, _minDistanceForMediumInfected = 44, _minDistanceForStrongInfected = 62, _minDistanceForPowerfulInfected = 75;

        #endregion
        #region Class constructors

        protected ZXMapTheme() { }

        static ZXMapTheme()
        {
        }
        #endregion
        #region Class methods

        /// <summary>
        /// Devuelve el tema visual que se está usando en el nivel actual.
        /// </summary>
        public static ZXMapTheme CurrentTheme()
        {
            //If in menu -> return null
            if (DXLevel.Current == null) return null;

            // Assumes the level extension is a ZXLevelExtension. With any other type, the 'as'
            // cast gives null and this throws.
            return (DXLevel.Current.Extension as ZXLevelExtension).MapDrawer.GetTheme();
        }
        /// <summary>
        /// Returns false both for themes left out of the registry and for registered themes whose
        /// IsAvailable is false.
        /// </summary>
        public static bool IsThemeAvailable(ZXMapThemeType type)
        {
            //Check if the theme its available on engine. Ex: First alpha/second alpha
            if (!GetThemes().ContainsKey(type)) return false;

            return GetThemes()[type].IsAvailable;
        }
        /// <summary>
        /// The first call builds the registry and loads definitions. FA and VO are only registered
        /// when online or patch access is allowed at that moment, and later calls do not re-check,
        /// so the set is fixed until the process restarts.
        /// </summary>
        public static Dictionary<ZXMapThemeType, ZXMapTheme> GetThemes()
        {
            //Lazy load the dictionary
            if (Themes == null)
            {
                //Fill the dictionary
                Themes = new Dictionary<ZXMapThemeType, ZXMapTheme>();
                Themes.Add(ZXMapThemeType.BR, new ZXMapThemeBR());
                Themes.Add(ZXMapThemeType.AL, new ZXMapThemeAL());
                Themes.Add(ZXMapThemeType.TM, new ZXMapThemeTM());
                Themes.Add(ZXMapThemeType.DS, new ZXMapThemeDS());
                if (GameMain.IsOnlineAllowed()) Themes.Add(ZXMapThemeType.FA, new ZXMapThemeFA());
                if (GameMain.IsPatchAllowed()) Themes.Add(ZXMapThemeType.VO, new ZXMapThemeVO());

                // Runs after every theme is added, so each one gets table values and cliff pieces
                // before the dictionary is returned. In the designer, table values are skipped
                // because false is passed.
                RefreshThemes(false);
            }
            return Themes;
        }

        /// <summary>
        /// Reloads from definitions all properties of all themes, without changing reference objects.
        /// </summary>
        internal static void RefreshThemes(bool forceInDesigner)
        {
            // Throws if Themes is still null, which is why only GetThemes calls this during
            // startup.
            foreach (ZXMapTheme theme in Themes.Values)
            {
                //Carga de los datos los valores de campos de Definitions
                if (!DXGame.IsInDesigner || forceInDesigner)
                {
                    try
                    {
                        // Fills public properties whose names match columns in this theme's row.
                        // When no debugger is attached, any failure is rethrown as corrupted game
                        // data. With a debugger, the original exception propagates unchanged.
                        GameMain.GetInstance().TableManagerDefinitions.AutoReadPropertiesInCols("MapThemes", theme, theme.IDTheme);
                    }
                    catch (Exception ex) when (!DXGame.IsDebuggerAttached) { throw new ZXExceptionGameDataFilesCorrupted(ex); }

                    //Obtener la lista de mods de los atributos de TableManagerDefinitions
                    theme.Mods = ZXParameterModificator.ParseList(GameMain.GetInstance().TableManagerDefinitions["MapThemes"][theme.IDTheme, "Mods"]);
                }

                //Fill the cache with cliff piece templates
                theme.CliffPiecesBase = new Dictionary<ZXCliffPieceType, List<DXEntityTemplate>>();

                // Only templates whose name starts with this prefix are scanned afterwards, which
                // avoids re-filtering the whole project for each piece type.
                var cliffPrefix = StringTable.Lookup(-474380164);
                var cliffTemplates = DXProject.Current.EntityTemplates.Values.Where(a => a.Name.StartsWith(cliffPrefix)).ToList();

                foreach (var pieceType in DXHelper_Enum.GetValues<ZXCliffPieceType>())
                {
                    var baseName = cliffPrefix + "_" + pieceType.ToString();
                    // A template counts as a piece only when its name is the base name exactly or
                    // the base name plus one of these suffixes. Any other variant name is silently
                    // left out.
                    var pieceTemplates = cliffTemplates.Where(a =>
                        a.Name == baseName ||
                        a.Name == baseName + "2" ||
                        a.Name == baseName + "W" ||
                        a.Name == baseName + "E" ||
                        a.Name == baseName + "NS" ||
                        a.Name == baseName + "EW").ToList();
                    theme.CliffPiecesBase.Add(pieceType, pieceTemplates);
                }

                //Descargar nombre y descripción
                if (GameMain.GetInstance() != null && (!DXGame.IsInDesigner || forceInDesigner))
                {
                    // Reloaded only when a game instance exists and, in the designer, only when
                    // forced. Otherwise the names from the previous load stay.
                    theme.Name = GameMain.GetText("MapThemes", theme.IDTheme, StringTable.Lookup(-474384275));
                    theme.Description = GameMain.GetText("MapThemes", theme.IDTheme, StringTable.Lookup(-474394876));
                }
            }
        }

        /// <summary>
        /// Reloads theme references from game definitions.
        /// </summary>
        public static void ReloadThemes()
        {
            // Reassigns the registry with itself and does not reload definitions, because
            // GetThemes rebuilds only while the registry is null.
            Themes = GetThemes();
        }

        #endregion

        #region Common Properties

        /// <summary>
        /// El rango que de cuantas villas tendrá un mapa de forma normal.
        /// </summary>
        public DXRange<int> NumDoomVillages
        {
            get { return _numDoomVillages; }
            set { _numDoomVillages = value; }
        }
        public DXRange<int> DoomVillagesSize
        {
            get { return _doomVillagesSize; }
            set { _doomVillagesSize = value; }
        }

        /// <summary>
        /// El rango de cuantos tesoros tendrá un mapa de forma normal.
        /// </summary>
        public DXRange<int> NumTreasures
        {
            get { return _numTreasures; }
            set { _numTreasures = value; }
        }

        /// <summary>
        /// El rango de cuantos parches de comida normal tendrá un mapa de forma normal.
        /// </summary>
        public DXRange<int> NumSuppyFood
        {
            get { return _numSuppyFood; }
            set { _numSuppyFood = value; }
        }

        /// <summary>
        /// El rango de cuantos parches de energía tendrá un mapa de forma normal.
        /// </summary>
        public DXRange<int> NumSuppyEnergy
        {
            get { return _numSuppyEnergy; }
            set { _numSuppyEnergy = value; }
        }

        /// <summary>
        /// El rango de cuanto más infección agregará/quitará. Default = 1.0f.
        /// </summary>
        public float InfectionNestsFactor
        {
            get { return _infectionNestsFactor; }
            set { _infectionNestsFactor = value; }
        }

        /// <summary>
        /// El rango de cuantos cuervos tendrá tendrá un mapa de forma normal.
        /// </summary>
        public DXRange<int> NumRavens
        {
            get { return _numRavens; }
            set { _numRavens = value; }
        }

        /// <summary>
        /// El rango de cuantas Old Towers se pondrán.
        /// </summary>
        public DXRange<int> NumOldTowers
        {
            get { return _numOldTowers; }
            set { _numOldTowers = value; }
        }

        /// <summary>
        /// La cantidad de Gigantes con los que comenzarán los pueblos ocultos en fosas.
        /// </summary>
        public int NumInfectedGiants
        {
            get { return _numInfectedGiants; }
            set { _numInfectedGiants = value; }
        }

        /// <summary>
        /// La cantidad de Mutantes con los que comenzarán los pueblos ocultos en fosas. Default = 0.
        /// </summary>
        public int NumInfectedMutants
        {
            get { return _numInfectedMutants; }
            set { _numInfectedMutants = value; }
        }

        /// <summary>
        /// La distancia mínima para la que se consideran válidas las posiciones para poner formaciones de piedra.
        /// </summary>
        public int StoneFormationMinDistance
        {
            get { return _stoneFormationMinDistance; }
            set { _stoneFormationMinDistance = value; }
        }
        /// <summary>
        /// La distancia mínima para la que se consideran válidas las posiciones para poner formaciones de metal.
        /// </summary>
        public int IronFormationMinDistance
        {
            get { return _ironFormationMinDistance; }
            set { _ironFormationMinDistance = value; }
        }
        /// <summary>
        /// La distancia mínima para la que se consideran válidas las posiciones para poner formaciones de oro.
        /// </summary>
        public int GoldFormationMinDistance
        {
            get { return _goldFormationMinDistance; }
            set { _goldFormationMinDistance = value; }
        }

        /// <summary>
        /// La versión del mapa a la que esta partida es compatible. Si es 0 no puede usarse en multijugador, si es 1 es incompatible con otro mapa de PW diferente, y así.
        /// </summary>
        public int PathWidth
        {
            // Backed by the _pw field described above. The property name differs from that
            // description.
            get { return _pw; }
            set { _pw = value; }
        }

        /// <summary>
        /// Expresa la cantidad de puntos que el jugador gana en la tabla de líderes.
        /// </summary>
        public float ScoreFactor
        {
            get { return _scoreFactor; }
            set { _scoreFactor = value; }
        }
        #endregion
        #region Common Consts

        /// <summary>
        /// Expresa cuan más o menos comida se genera por suelo de tierra.
        /// </summary>
        public float EarthFoodFactor
        {
            get { return _earthFoodFactor; }
            set { _earthFoodFactor = value; }
        }

        /// <summary>
        /// Expresa cuan más o menos comida se genera por suelo de césped.
        /// </summary>
        public float GrassFoodFactor
        {
            get { return _grassFoodFactor; }
            set { _grassFoodFactor = value; }
        }

        /// <summary>
        /// Expresa cuan más o menos comida se genera por árbol.
        /// </summary>
        public float TreesFoodFactor
        {
            get { return _treesFoodFactor; }
            set { _treesFoodFactor = value; }
        }

        /// <summary>
        /// Expresa el factor con el que se decide cuanto es tierra antes que agua.
        /// </summary>
        public double LandWaterFactor
        {
            get { return _landWaterFactor; }
            set { _landWaterFactor = value; }
        }

        /// <summary>
        /// Expresa el factor con el que se decide cuanto es césped antes que tierra.
        /// </summary>
        public double GrassEarthFactor
        {
            get { return _grassEarthFactor; }
            set { _grassEarthFactor = value; }
        }

        /// <summary>
        /// Expresa cuánto más es montaña antes que tierra.
        /// </summary>
        public double MountainLandFactor
        {
            get { return _mountainLandFactor; }
            set { _mountainLandFactor = value; }
        }

        /// <summary>
        /// Expresa la probabilidad de que los vecinos del lugar atractor sean de tierra o agua con respecto a la distancia actual.
        /// </summary>
        public double LandDispersionFactor
        {
            get { return _landDispersionFactor; }
            set { _landDispersionFactor = value; }
        }

        public int LandOctaves
        {
            get { return _landOctaves; }
            set { _landOctaves = value; }
        }

        public int VegetationOctaves
        {
            get { return _vegetationOctaves; }
            set { _vegetationOctaves = value; }
        }

        /// <summary>
        /// Expresa la probabilidad de que los vecinos del lugar atractor sean de césped o bosque con respecto a la distancia actual.
        /// </summary>
        public double VegetationDispersionFactor
        {
            get { return _vegetationDispersionFactor; }
            set { _vegetationDispersionFactor = value; }
        }

        /// <summary>
        /// Expresa cuánto más es césped antes que bosque.
        /// </summary>
        public double ForestGrassFactor
        {
            get { return _forestGrassFactor; }
            set { _forestGrassFactor = value; }
        }

        /// <summary>
        /// Expresa cuánto más es tierra antes que bosque.
        /// </summary>
        public double ForestEarthFactor
        {
            get { return _forestEarthFactor; }
            set { _forestEarthFactor = value; }
        }

        /// <summary>
        /// Expresa la cantidad de celdas del mapa que deben existir para que se ponga un pozo de petróleo.
        /// </summary>
        public int NCellsPerOilSource
        {
            get { return _nCellsPerOilSource; }
            set { _nCellsPerOilSource = value; }
        }

        /// <summary>
        /// Expresa la cantidad de tierra que debe haber (en porciento) para que un recurso de piedra valga la pena ser creado.
        /// </summary>
        public double StoneEarthFactor
        {
            get { return _stoneEarthFactor; }
            set { _stoneEarthFactor = value; }
        }

        /// <summary>
        /// Expresa la cantidad de tierra que debe haber (en porciento) para que un recurso de hierro valga la pena ser creado.
        /// </summary>
        public double IronEarthFactor
        {
            get { return _ironEarthFactor; }
            set { _ironEarthFactor = value; }
        }

        /// <summary>
        /// Expresa la cantidad de tierra que debe haber (en porciento) para que un recurso de oro valga la pena ser creado.
        /// </summary>
        public double GoldEarthFactor
        {
            get { return _goldEarthFactor; }
            set { _goldEarthFactor = value; }
        }

        public double InfectedFactor
        {
            get { return _infectedFactor; }
            set { _infectedFactor = value; }
        }

        public double InfectedDispersion
        {
            get { return _infectedDispersion; }
            set { _infectedDispersion = value; }
        }

        /// <summary>
        /// Expresa la distancia mínima que debe haber entre una Mina/Cuervo Muerto/Nido de Zombis y todo lo que tenga nivel de infección débil.
        /// </summary>
        public int MinDistanceForWeakInfected
        {
            get { return _minDistanceForWeakInfected; }
            set { _minDistanceForWeakInfected = value; }
        }

        /// <summary>
        /// Expresa la distancia mínima que debe haber entre una Mina/Cuervo Muerto/Nido de Zombis y todo lo que tenga nivel de infección medio.
        /// </summary>
        public int MinDistanceForMediumInfected
        {
            get { return _minDistanceForMediumInfected; }
            set { _minDistanceForMediumInfected = value; }
        }

        /// <summary>
        /// Expresa la distancia mínima que debe haber entre una Mina/Cuervo Muerto/Nido de Zombis y todo lo que tenga nivel de infección fuerte.
        /// </summary>
        public int MinDistanceForStrongInfected
        {
            get { return _minDistanceForStrongInfected; }
            set { _minDistanceForStrongInfected = value; }
        }

        /// <summary>
        /// Expresa la distancia mínima que debe haber entre una Mina/Cuervo Muerto/Nido de Zombis y todo lo que tenga nivel de infección demoníaco.
        /// </summary>
        public int MinDistanceForPowerfulInfected
        {
            get { return _minDistanceForPowerfulInfected; }
            set { _minDistanceForPowerfulInfected = value; }
        }
        #endregion
        #region The rest properties ⇀ Virtual

        /// <summary>
        /// Expresa como se comportan las alturas de las montañas en el tema.
        /// </summary>
        internal enum TMountainsDrawingMode
        {
            AutoScaling,
            AssetsPerHeight
        }
        public virtual TMountainsDrawingMode MountainsDrawingMode { get { return TMountainsDrawingMode.AutoScaling; } }

        /// <summary>
        /// La escala máxima a la que pueden llegar los árboles en su estado final.
        /// </summary>
        public virtual float MaxScaleFactorForTrees { get { return 2f; } }


        /// <summary>
        /// Default tint. BR repeats these exact values, so changes here do not reach BR.
        /// </summary>
        public virtual void ApplyObjectTint(DXObject @object)
        {
            //Default brown style with dark green trees
            @object.ColorHue = Color.FromArgb(255, 192, 128);
            @object.Brightness = 0.96f;
            @object.Saturation = 0.85f;
            @object.Contrast = 1;
        }

        public virtual float ShadowOpacity { get { return 0.35f; } }

        public virtual DXEntityTemplate TemplateFloorBuilding {get { return TemplateCatalog.TemplateGroup12.GetTemplate12007(); }}

        public virtual DXEntityTemplate TemplateTerrainEarth {get { return TemplateCatalog.TemplateGroup12.GetTemplate12028(); }}

        public virtual DXEntityTemplate TemplateTerrainWater {get { return TemplateCatalog.TemplateGroup17.GetTemplate17008(); }}

        public virtual DXEntityTemplate TemplateTerrainGrass {get { return TemplateCatalog.TemplateGroup12.GetTemplate12016(); }}

        public virtual DXEntityTemplate TemplateMountainPiece1 { get { return TemplateCatalog.TemplateGroup03.GetTemplate03041(); }}
        /// <summary>
        /// Each piece falls back to the previous one. Overriding only piece 1, as AL and DS do,
        /// changes all five pieces.
        /// </summary>
        public virtual DXEntityTemplate TemplateMountainPiece2 { get { return TemplateMountainPiece1; }}
        public virtual DXEntityTemplate TemplateMountainPiece3 { get { return TemplateMountainPiece2; }}
        public virtual DXEntityTemplate TemplateMountainPiece4 { get { return TemplateMountainPiece3; }}
        public virtual DXEntityTemplate TemplateMountainPiece5 { get { return TemplateMountainPiece4; }}

        public virtual DXEntityTemplate TemplateGrassHerb {get { return TemplateCatalog.TemplateGroup05.GetTemplate05009(); }}

        public virtual DXEntityTemplate TemplateMineralGold {get { return TemplateCatalog.TemplateGroup03.GetTemplate03053(); }}

        public virtual DXEntityTemplate TemplateMineralIron {get { return TemplateCatalog.TemplateGroup03.GetTemplate03054(); }}

        public virtual DXEntityTemplate TemplateMineralStone {get { return TemplateCatalog.TemplateGroup03.GetTemplate03055(); }}

        public virtual DXEntityTemplate TemplateRuinTreasure {get { return TemplateCatalog.TemplateGroup02.GetTemplate02013(); }}

        /// <summary>
        /// A new dictionary is built on each access, so edits to the returned value are lost. The
        /// ints appear to be relative weights per template.
        /// </summary>
        public virtual Dictionary<DXEntityTemplate, int> TemplateDicForTreesOnGround
        {
            get { return new Dictionary<DXEntityTemplate, int> {
                {TemplateCatalog.TemplateGroup05.GetTemplate05016(), 10},
                {TemplateCatalog.TemplateGroup05.GetTemplate05018(), 10},
                {TemplateCatalog.TemplateGroup05.GetTemplate05019(), 10}};
            }
        }
        public virtual Dictionary<DXEntityTemplate, int> TemplateDicForTreesOnGrass
        {
            get {
                return new Dictionary<DXEntityTemplate, int> { 
                    {TemplateCatalog.TemplateGroup05.GetTemplate05016(), 10}, 
                    {TemplateCatalog.TemplateGroup05.GetTemplate05018(), 10}, 
                    {TemplateCatalog.TemplateGroup05.GetTemplate05019(), 10}, 
                    {TemplateCatalog.TemplateGroup05.GetTemplate05020(), 100}};
            }
        }
        /// <summary>
        /// Devuelve el sonido de ambiente del tema.
        /// </summary>
        public virtual string AmbientSound
        {
            get { return Strings2.ConfigKeys.hbs(); }
        }

        public virtual void ConfigureVisualState(DXComponentDefaultVisualState.TTemplateConfiguration value)
        { }

        public virtual void ApplyFadedLook(DXObject @object)
        {
            @object.Opacity = 0.1f;
            @object.HueRotation = -40;
            @object.Brightness = 1;
            @object.Contrast = 1;
            @object.Saturation = 1;
        }

        /// <summary>
        /// Places at most two flat decorative entities in 5x5 tree blocks found from random cells.
        /// The loop retries while a candidate lies within 20 cells of an entity already placed. It
        /// stops early when no block is found, or when the search returns a block it already
        /// returned.
        /// </summary>
        public virtual void AddTreeEntities(ZXMapDrawer mapDrawer)
        {
            var newEntities = new List<DXEntity>();
            for (int i = 0; i < 2; i++)
            {
                Rectangle? r = null;
                var seenBlocks = new HashSet<Rectangle>();
                do
                {
                    // The casts assume mapDrawer.Random derives from System.Random. Coordinates
                    // are drawn in the range [0, NCells).
                    r = mapDrawer.LayerObjects.FindBlockWithValue(new System.Drawing.Size(5, 5), ZXMapLayerObjectType.Tree, new Point(((System.Random)mapDrawer.Random).Next(mapDrawer.NCells), ((System.Random)mapDrawer.Random).Next(mapDrawer.NCells)), true);

                    if (r == null) break;
                    if (!seenBlocks.Add(r.Value)) { r = null; break; }
                }
                while (newEntities.Any(entity => entity.Cell.InRange(r.Value.GetCenter(), 20)));

                if (r == null) break;

                // Anchored two cells in from the block's bottom-right corner.
                var newEntity = mapDrawer.Random.ChooseValue(TemplateCatalog.TemplateGroup15.GetTemplate15094(), TemplateCatalog.TemplateGroup15.GetTemplate15095()).CreateInstance(r.Value.GetBottomRight().Add(-2, -2), mapDrawer.Random);

                newEntity.AddComponent<CFlatMode>();
                newEntities.Add(newEntity);
            }

            // Entities are only added to the drawer's extra list here and are not added to the
            // level directly.
            mapDrawer.ExtraEntities.AddRange(newEntities);
        }

        public virtual void OnLevelLoaded(DXLevel level){}

        /// <summary>
        /// Si retorna falso este tema no se considera disponible. Ideal para Materiales en versión beta/alpha.
        /// </summary>
        public virtual bool IsAvailable { get { return true; } }

        public virtual Color GlobalLightColorForFog { get { return Color.FromArgb(180, 180, 180); } }

        public virtual void OnLevelInitialized(DXLevel level) { }
        #endregion
    }
}
