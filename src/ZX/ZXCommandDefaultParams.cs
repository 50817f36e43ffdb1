/*
 * Holds one command's default settings, read from the commands definition table row whose key is
 * the command id. The id constructor loads at once; the parameterless one leaves every property at
 * its type default. Loading runs in this order: the building requisite, the raw command requisite
 * text, the AvailableFor list, then a reflection pass that fills matching properties from the
 * table columns. Last, the three sound names become sound file lists. The sound step must come
 * after the reflection pass, because the sound name properties are only filled by it.
 */
using DXVision;

namespace ZX
{
    using System;
    using System.Collections.Generic;

    /// <summary>Default values of a command.</summary>
    internal sealed class ZXCommandDefaultParams : ZXDefaultParams
    {
        public ZXCommandDefaultParams( )
        {
        }

        /// <summary>
        /// If the id has no row in the commands table, only ID gets set and every other value keeps
        /// its type default.
        /// </summary>
        public ZXCommandDefaultParams( string id )
        {
            LoadFromDefinitions( id );
        }

        public int Order { get; set; }

        public int PanelPosition { get; set; }

        public string Description { get; set; }

        public int Activity { get; set; }


        public bool HasShotEffect { get; set; }

        /// <summary>
        /// Resolved lazily by joining the commands namespace constant, a dot and the stored
        /// requisite text, then caching the Type. When System.Type.GetType finds no match it
        /// returns null, so nothing is cached and the lookup is tried again on the next read.
        /// </summary>
        public System.Type CommandRequisite
        {
            get
            {
                if ( commandRequisite == null )
                    commandRequisite = System.Type.GetType( ZXSharedDefinitions.ZXNamespaceCommands + "." + commandRequisiteString );

                return commandRequisite;
            }
        }

        private System.Type commandRequisite;

        public ZXCommandCategory Category { get; set; }

        /// <summary>Type of the BuildingType requisite that enables this command.</summary>
        public System.Type BuildingRequisite { get; set; }

        // Guardo el requisito sin convertir, para convertirlo al pedirlo
        private string commandRequisiteString;

        /// <summary>
        /// Filled by LoadFromDefinitions with one entity type per entry of the De_En column. It
        /// stays null if the command id has no table row.
        /// </summary>
        public System.Collections.Generic.List<System.Type> AvailableFor { get; set; }

        public bool ShowAsCommand { get; set; }


        public bool OnlyOneExecution { get; set; }

        /// <summary>
        /// A positive BurnFactor counts as fire or shot even when DamageType is something else, for
        /// example a burn factor of 0.5 with any damage type.
        /// </summary>
        public bool IsFireShot => DamageType == ZXDamageType.Fire || DamageType == ZXDamageType.Shot || BurnFactor > 0;

        public bool Infected { get; set; }

        public float BurnFactor { get; set; }

        public ZXDamageType DamageType { get; set; }

        public bool UsabeThroughWalls { get; set; }

        public bool FriendlyDamage { get; set; }

        public float BuildingTimeFactor { get; set; }

        public int WoodCost { get; set; }

        public int StoneCost { get; set; }

        public int IronCost { get; set; }

        public int OilCost { get; set; }

        public int GoldCost { get; set; }


        /// <summary>Range of action. Measured in square height units.</summary>
        public float ActionRange { get; set; }

        public ZXTargetAttackAreaType AttackAreaType { get; set; }


        public ZXAnimationType AniLoad { get; set; }

        public int TimeLoad { get; set; }


        public ZXAnimationType AniAction { get; set; }

        public int TimeAction { get; set; }


        public ZXAnimationType AniUnload { get; set; }

        public int TimeUnload { get; set; }

        public bool UnLoadReverse { get; set; }


        /// <summary>Factor del tiempo de la animación de acción calculado al ejecutar una acción. Si el comando tiene animación de acción, ésta se ralentizará o acelerará dependiendo de este factor. Cuanto mayor el factor, más se ralentiza la animación.</summary>
        public float TimeFactorAction { get; set; }

        public bool AniActionReverse { get; set; }

        public int TimePostAction { get; set; }

        public int TimePreAction { get; set; }

        public int TimeLoopAction { get; set; }


        public float MinTargetDistance { get; set; }

        public int Damage { get; set; }

        public ZXProyectileType ProyectileType { get; set; }

        public float ProyectileSpeed { get; set; }

        public ZXTargetEffectType AnimationTargetEffect { get; set; }

        public ZXTProyectileEffectType AnimationProyectileEffect { get; set; }

        public float EffectRadius { get; set; }

        public float MinFactorDamageInArea { get; set; }

        public float FactorPush { get; set; }


        public System.Collections.Generic.List<string> SoundsOnExecute { get; set; }

        public System.Collections.Generic.List<string> SoundsOnPerformEffect { get; set; }

        public System.Collections.Generic.List<string> SoundsOnTargetEffect { get; set; }

        public string SoundOnExecute { get; set; }

        public string SoundOnPerformEffect { get; set; }

        public string SoundOnTargetEffect { get; set; }

        /// <summary>
        /// Derived from BuildingTimeFactor and rounded with Math.Round. For example, a factor of
        /// 1.5 gives 1.4 × 1.5 × 20 = 42, and a factor of 0 gives 0.
        /// </summary>
        public int BuildingTime => ( int )System.Math.Round( 1.4f * BuildingTimeFactor * 20 );

        public void LoadFromDefinitions( string id )
        {
            try
            {
                // ID is set before the row check, so an id absent from the table still leaves the
                // object identified.
                ID = id;

            // If doesn't exist on Commands.data don't load the default values
            if ( !GameMain.GetInstance().TableManagerDefinitions.Tables[ ZXSharedDefinitions.ZXFileCommandsData ].Rows.ContainsKey( id ) )
                return;

                // The Requisito column is turned into an entity type through the project's
                // type-from-string helper.
                BuildingRequisite           = DXVision.DXProject.EntityTypeFromString( GameMain.GetInstance().TableManagerDefinitions.Tables[ ZXSharedDefinitions.ZXFileCommandsData ][ id, "Requisito" ] );

                // Kept as text here and turned into a Type only when CommandRequisite is first
                // read.
                this.commandRequisiteString = GameMain.GetInstance().TableManagerDefinitions.Tables[ ZXSharedDefinitions.ZXFileCommandsData ][ id, "Requisito_C" ];

                // Llenar AvailableFor
                AvailableFor                 = new System.Collections.Generic.List<System.Type>();
                string de_En                 = GameMain.GetInstance().TableManagerDefinitions.Tables[ ZXSharedDefinitions.ZXFileCommandsData ][ id, "De_En" ];
                if ( !string.IsNullOrWhiteSpace( de_En ) )
                {
                    // Entries are split on semicolons and spaces, and empty pieces are dropped, so
                    // "A; B" yields two entity types, A and B.
                    foreach ( var s in de_En.Split( new char[] { ';', ' ' }, System.StringSplitOptions.RemoveEmptyEntries ) )
                        AvailableFor.Add( DXVision.DXProject.EntityTypeFromString( s ) );
                }


                // Carga automáticamente los parámetros de la tabla de Commands.data correspondiente
                // al identificador (ID) ya fijado más arriba. También convertirá los datos
                // a parámetros.
                try
                {
                    // Reads every property that has a matching column for this id. Without a
                    // debugger attached, any failure is wrapped as corrupted game data. With a
                    // debugger attached, the original exception passes through unchanged.
                    GameMain.GetInstance().TableManagerDefinitions.AutoReadPropertiesInCols( ZXSharedDefinitions.ZXFileCommandsData, this, id );
                }
                catch ( Exception ex ) when ( !DXGame.IsDebuggerAttached )
                {
                    throw new ZXExceptionGameDataFilesCorrupted( ex );
                }

                // Each sound name property, as just filled from the table, is expanded into its
                // list of effect sound files.
                SoundsOnExecute       = SoundManager.GetSoundFiles( ZXSoundCategory.Effects, SoundOnExecute );
                SoundsOnPerformEffect = SoundManager.GetSoundFiles( ZXSoundCategory.Effects, SoundOnPerformEffect );
                SoundsOnTargetEffect  = SoundManager.GetSoundFiles( ZXSoundCategory.Effects, SoundOnTargetEffect );
            }
            catch ( Exception ex )
            {
                // Any failure in the load, including the wrapped data exception, is logged with
                // the command id and then thrown again to the caller.
                DXVision.DXLog.Write( "Error al cargar parámetros predeterminados del comando " + id, ex );
                throw ex;
            }
        }
    }
}
