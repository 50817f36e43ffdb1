/*
 * Describes a custom level mod: the constructor builds a DXLevel of 256 cells, places one entity
 * from a catalog template at (126,126), attaches a ZXLevelExtension and fills its terrain layer
 * with earth before updating the level. The difficulty and infected population fields hold the
 * level's settings. FileInfo combines them with the project name, description, author and preview
 * image from the base class.
 */
namespace ZX
{
    using System.ComponentModel;
    using DXVision;
    using ZX.GameSystems;

    /// <summary>
    /// ZXModFile containing the informations of a custom level/mission
    /// </summary>
    internal sealed class ZXModFileCustomLevel : ZXModFile
    {
        /// <summary>
        /// Level/Campaign mission custom file is abstracting
        /// </summary>
        private DXLevel level;
        private TDifficulty difficulty = TDifficulty.Challenging;
        private TInfectedPopulation infectedPopulation = TInfectedPopulation.Medium;

        public ZXModFileCustomLevel()
        {
            this.Level = new DXLevel();
            this.Level.NCells = 256;
            this.Level.CreateEntity(TemplateCatalog.TemplateGroup10.GetTemplate10008(), new System.Drawing.Point(126, 126));
            // The extension must be set on Level before MapDrawer is used, since the terrain fill
            // and UpdateLevel go through it.
            ZXLevelExtension extension = new ZXLevelExtension(this.Level);
            this.Level.Extension = extension;
            extension.MapDrawer.LayerTerrain.Fill(ZXMapLayerTerrainType.Earth);
            extension.UpdateLevel();
        }

        /// <summary>
        /// The setter accepts any DXLevel, but FileInfo casts Extension with "as", so a level
        /// without a ZXLevelExtension makes that cast null and reading MapDrawer throws.
        /// </summary>
        [Browsable(false)]
        public DXLevel Level
        {
            get
            {
                return this.level;
            }
            set
            {
                this.level = value;
            }
        }

        public TDifficulty Difficulty
        {
            get
            {
                return this.difficulty;
            }
            set
            {
                this.difficulty = value;
            }
        }

        public TInfectedPopulation InfectedPopulation
        {
            get
            {
                return this.infectedPopulation;
            }
            set
            {
                this.infectedPopulation = value;
            }
        }

        public override ZXFileInfo FileInfo
        {
            get
            {
                // A new ZXFileInfo is built on each read, so editing the returned object does not
                // change this file.
                return new ZXFileInfo
                {
                    Title = this.ProjectName,
                    Description = this.ProjectDescription,
                    Author = this.ProjectAuthorName,
                    PreviewImage = this.PreviewImage,
                    Difficulty = this.Difficulty,
                    MapThemeType = (this.Level.Extension as ZXLevelExtension).MapDrawer.ThemeType
                };
            }
        }

        #region Level and Mission Settings

        /// <summary>
        /// The values are explicit and not consecutive, so casting to int gives these numbers
        /// (Challenging is 100), not positions.
        /// </summary>
        public enum TDifficulty
        {
            Tutorial = 5,
            VeryEasy = 10,
            Easy = 20,
            Accesible = 50,
            Challenging = 100,
            Hard = 140,
            VeryHard = 200,
            Brutal = 320,
            Nightmare = 500
        }

        /// <summary>
        /// None is 0, so default(TInfectedPopulation) is None, although new files start at Medium.
        /// </summary>
        public enum TInfectedPopulation
        {
            None = 0,
            VeryLow = 20,
            Low = 50,
            Moderate = 80,
            Medium = 100,
            High = 120,
            Highest = 150
        }

        #endregion
    }
}
