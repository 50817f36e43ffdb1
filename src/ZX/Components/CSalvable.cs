/*
 * Connects a game entity to the editor's property grid for its player-facing settings.
 * NewPublicConfiguration reads the entity's team, naming component, veteran flag, infection, life,
 * minimap icon, telescope and roaming distance into a fresh PublicConfigurationPlayerEntity.
 * OnPublicConfigurationChanged writes an edited copy back by setting fields and adding or removing
 * components. Both directions consult IsPropertyVisible with the same string keys, so most
 * settings only round-trip on entities where their property is shown. The nested configuration's
 * Entity must be set before any visibility check.
 */
using DXVision;
using ZX.Editor;
using ZX.Entities;

namespace ZX.Components
{
    sealed class CSalvable : ZXComponent
    {
        public CSalvable()
        {
        }

        public override string Description => StringTable.Lookup(-474387180);

        public override DXTypeOfComponentAvailability Availability => default;

        /// <summary>
        /// Builds a new snapshot on every read; edits to it reach the entity only through
        /// OnPublicConfigurationChanged.
        /// </summary>
        public override DXPublicConfiguration NewPublicConfiguration
        {
            get
            {
                // Entities that are not a ZXEntity get no configuration at all, and the later
                // (Entity as ZXEntity) accesses rely on this guard.
                if (!(Entity is ZXEntity)) return null;

                var configuration = new PublicConfigurationPlayerEntity();
                // Set first because IsPropertyVisible reads Entity from the configuration, and it
                // is called further down in this getter.
                configuration.Entity = Entity;
                // False for any entity that is not a CommandCenter, because the null-propagated
                // value does not equal true.
                configuration.TelescopeWonderEnabled = (Entity as CommandCenter)?.TelescopeEnabled == true;

                // NeutralJoinable shows as Neutral and Independent as Independent. Any other team
                // falls back to Player, including teams that have no editor option of their own.
                if ((Entity as ZXEntity)?.Team == ZXTeamType.NeutralJoinable)
                {
                    configuration.Team = PublicConfigurationPlayerEntity.TypeOfTeam.Neutral;
                }
                else if ((Entity as ZXEntity)?.Team == ZXTeamType.Independent)
                {
                    configuration.Team = PublicConfigurationPlayerEntity.TypeOfTeam.Independent;
                }
                else
                {
                    configuration.Team = PublicConfigurationPlayerEntity.TypeOfTeam.Player;
                }

                if ((Entity as ZXEntity)?.Team == ZXTeamType.NeutralJoinable) configuration.Team = PublicConfigurationPlayerEntity.TypeOfTeam.Neutral;
                if ((Entity as ZXEntity)?.Team == ZXTeamType.Player) configuration.Team = PublicConfigurationPlayerEntity.TypeOfTeam.Player;
                if ((Entity as ZXEntity)?.Team == ZXTeamType.Independent) configuration.Team = PublicConfigurationPlayerEntity.TypeOfTeam.Independent;
                // Each CNameID field is null when the entity has no CNameID component.
                configuration.NameID = Entity.GetComponent<CNameID>()?.NameID;
                configuration.CustomName = Entity.GetComponent<CNameID>()?.CustomName;
                configuration.CustomDescription = Entity.GetComponent<CNameID>()?.CustomDescription;
                // Read for every entity, but written back only where the veteran key is visible.
                configuration.IsVeteran = (Entity as ZXEntity)?.IsVeteran == true;
                configuration.Infected = Entity.HasComponent<CInfected>();
                // GenerateInfected is the inverse of the component's ZombiesRaised flag and is
                // true only for infected entities. For example, an infected building whose zombies
                // have not been raised reports true.
                configuration.GenerateInfected = configuration.Infected && Entity.GetComponent<CInfected>()?.ZombiesRaised == false;

                if (configuration.IsPropertyVisible(StringTable.Lookup(-474387033)))
                {
                    // The fraction is scaled and truncated, so 0.456 becomes 45. The visibility
                    // check guarantees a CLife component exists, because this key is only shown
                    // for units or structures that carry one.
                    configuration.LifePercentage = (int)(Entity.GetComponent<CLife>().GetLifeFraction() * 100);
                }

                // The minimap option reflects only whether a CMiniMapInfo component is present.
                configuration.DisplayIconOnMiniMap = Entity.HasComponent<CMiniMapInfo>();


                if (configuration.IsPropertyVisible(StringTable.Lookup(-474387003)))
                {
                    if (configuration.Team == PublicConfigurationPlayerEntity.TypeOfTeam.Neutral)
                    {
                        Entity.AddComponent<CNeutralJoinable>();
                    }
                    else
                    {
                        Entity.RemoveComponent<CNeutralJoinable>();
                    }
                }

                // Cells away:
                if (Entity is Unit)
                {
                    // Only units carry a roaming distance; for other entities the field stays at
                    // its default of 0.
                    configuration.CellsAwayFromCommandCenter = (Entity as Unit).CellsAwayCommandCenterWhenRoaming;
                }

                return configuration;
            }
        }

        public override void OnPublicConfigurationChanged(DXPublicConfiguration publicConfiguration)
        {
            // Expects the PublicConfigurationPlayerEntity type produced by NewPublicConfiguration.
            var config = publicConfiguration as PublicConfigurationPlayerEntity;

           
                // Naming is hidden for entities that have a CUnitGenerator, so for them it is left
                // untouched here.
                if (config.IsPropertyVisible(StringTable.Lookup(-474386984)))
                {

                    // If all three naming fields are null, empty or whitespace, the naming
                    // component is removed. If any one is filled in, the component is added and
                    // all three values are copied, blanks included.
                    if (string.IsNullOrWhiteSpace(config.NameID) && string.IsNullOrWhiteSpace(config.CustomName) && string.IsNullOrWhiteSpace(config.CustomDescription))
                    {
                        Entity.RemoveComponent<CNameID>();
                    }
                    else
                    {
                        var nameID = Entity.AddComponent<CNameID>();
                        nameID.NameID = config.NameID;
                        nameID.CustomDescription = config.CustomDescription;
                        nameID.CustomName = config.CustomName;
                    }

                }

                if (config.IsPropertyVisible(StringTable.Lookup(-474387003)))
                {
                    // Reverses the getter's mapping, so Neutral becomes NeutralJoinable.
                    if (config.Team == PublicConfigurationPlayerEntity.TypeOfTeam.Independent) (Entity as ZXEntity).Team = ZXTeamType.Independent;
                    if (config.Team == PublicConfigurationPlayerEntity.TypeOfTeam.Neutral) (Entity as ZXEntity).Team = ZXTeamType.NeutralJoinable;
                    if (config.Team == PublicConfigurationPlayerEntity.TypeOfTeam.Player) (Entity as ZXEntity).Team = ZXTeamType.Player;
                }

                // This key is visible only for a CommandCenter, so the cast below is reached only
                // for one.
                if (config.IsPropertyVisible(StringTable.Lookup(-474386976)))
                {
                    (Entity as CommandCenter).TelescopeEnabled = config.TelescopeWonderEnabled;
                }

                // This key is visible only for a Human that can be veteran.
                if (config.IsPropertyVisible(StringTable.Lookup(-474386960)))
                {
                    (Entity as ZXEntity).IsVeteran = config.IsVeteran;
                }




                if (config.IsPropertyVisible(StringTable.Lookup(-474387043)))
                {
                    if (config.Infected)
                    {
                        Entity.AddComponent<CInfected>();
                        // Stored inverted: GenerateInfected true sets ZombiesRaised false and the
                        // reverse, matching how the getter derives the value.
                        Entity.GetComponent<CInfected>().ZombiesRaised = config.GenerateInfected != true;
                    }
                    else
                    {
                        Entity.RemoveComponent<CInfected>();
                    }
                }

                if (config.IsPropertyVisible(StringTable.Lookup(-474387033)))
                {
                    // Converts the percentage back to a fraction, so 45 becomes 0.45. The declared
                    // editor range for this value is 5 to 100.
                    Entity.GetComponent<CLife>().SetLifeFraction(config.LifePercentage / 100f);
                }

                if (config.IsPropertyVisible(StringTable.Lookup(-474387112)))
                {
                    // The minimap key is always visible, so the CMiniMapInfo component always
                    // follows the checkbox.
                    if (config.DisplayIconOnMiniMap)
                    {
                        Entity.AddComponent<CMiniMapInfo>();
                    }
                    else
                    {
                        Entity.RemoveComponent<CMiniMapInfo>();
                    }
                }

                // Keeps CNeutralJoinable in step with the team chosen above: it is present only
                // for Neutral.
                if (config.IsPropertyVisible(StringTable.Lookup(-474387003)))
                {
                    if (config.Team == PublicConfigurationPlayerEntity.TypeOfTeam.Neutral)
                    {
                        Entity.AddComponent<CNeutralJoinable>();
                    }
                    else
                    {
                        Entity.RemoveComponent<CNeutralJoinable>();
                    }
                }

                // Written for every unit regardless of visibility, so a non-zombie unit gets back
                // the value the getter read from it.
                if (Entity is Unit) (Entity as Unit).CellsAwayCommandCenterWhenRoaming = config.CellsAwayFromCommandCenter;


        }

        /// <summary>
        /// Editor-side snapshot of the entity's settings. The attributes control how the property
        /// grid labels, groups and converts each value.
        /// </summary>
        public sealed class PublicConfigurationPlayerEntity : DXPublicConfiguration
        {
            string nameID;
            string customName;
            string customDescription;
            /// <summary>
            /// Defaults to Player, the first member of the enum.
            /// </summary>
            TypeOfTeam team;
            bool isVeteran;
            /// <summary>
            /// Starts at full life; the getter overwrites it only when the life key is visible.
            /// </summary>
            int lifePercentage=100;
            bool telescopeWonderEnabled;
            bool infected;
            bool generateInfected;
            bool displayIconOnMiniMap;
            int cellsAwayFromCommandCenter;

            public PublicConfigurationPlayerEntity()
            {
            }

            [System.ComponentModel.Browsable(false)]
            public override string ComponentName => StringTable.Lookup(-474387409);

            [System.ComponentModel.Description("You can write a name to identify this entity for using it later in the scripts.")]
            [System.ComponentModel.Category("Entity")]
            [System.ComponentModel.DisplayName("Name ID")]
            public string NameID
            {
                get
                {
                    return nameID;
                }
                set
                {
                    nameID = value;
                }
            }

            [System.ComponentModel.Category("Entity")]
            [System.ComponentModel.DisplayName("Custom Name")]
            [System.ComponentModel.Description("You can specify a custom name for this entity. If empty the default one will be used.")]
            public string CustomName
            {
                get
                {
                    return customName;
                }
                set
                {
                    customName = value;
                }
            }


            [System.ComponentModel.DisplayName("Custom Description")]
            [System.ComponentModel.Description("You can specify a custom description for this entity. If empty the default one will be used.")]
            [System.ComponentModel.Category("Entity")]
            public string CustomDescription
            {
                get
                {
                    return customDescription;
                }
                set
                {
                    customDescription = value;
                }
            }

            [System.ComponentModel.Description("Select the team. Player means that the entity will be owned by the player. Neutral means that the entity will join the colony once it is reached by a player unit. Independent are autonomous units that won't join the player.")]
            [System.ComponentModel.Category("Entity")]
            [System.ComponentModel.DisplayName("Team")]
            public TypeOfTeam Team
            {
                get
                {
                    return team;
                }
                set
                {
                    team = value;
                }
            }

            [System.ComponentModel.Category("Entity")]
            [System.ComponentModel.TypeConverter(typeof(DXConverter_Bool))]
            [System.ComponentModel.DisplayName("Is Veteran?")]
            [System.ComponentModel.Description("Select if the unit is veteran.")]
            public bool IsVeteran
            {
                get
                {
                    return isVeteran;
                }
                set
                {
                    isVeteran = value;
                }
            }
            
            [PropValidatorRange(5, 100)]
            [System.ComponentModel.DisplayName("Life (%)")]
            [System.ComponentModel.Description("Initial life of the entity.")]
            [System.ComponentModel.Category("Life")]
            public int LifePercentage
            {
                get
                {
                    return lifePercentage;
                }
                set
                {
                    lifePercentage = value;
                }
            }

            [System.ComponentModel.TypeConverter(typeof(DXConverter_Bool))]
            [System.ComponentModel.Description("Select if the Command Center starts the game with the wonder Telescope.")]
            [System.ComponentModel.Category("Entity")]
            [System.ComponentModel.DisplayName("Telescope Wonder Active?")]
            public bool TelescopeWonderEnabled
            {
                get
                {
                    return telescopeWonderEnabled;
                }
                set
                {
                    telescopeWonderEnabled = value;
                }
            }

            [System.ComponentModel.Description("If true, the building will start the game infected.")]
            [System.ComponentModel.Category("Infection")]
            [System.ComponentModel.DisplayName("Is Infected?")]
            public bool Infected
            {
                get
                {
                    return infected;
                }
                set
                {
                    infected = value;
                }
            }

            [System.ComponentModel.DisplayName("Generate Infected Units?")]
            [System.ComponentModel.Category("Infection")]
            [System.ComponentModel.Description("If true, the infected will emerge from this building when the game starts as it would have been just infected. It only applies for infected buildings.")]
            public bool GenerateInfected
            {
                get
                {
                    return generateInfected;
                }
                set
                {
                    generateInfected = value;
                }
            }

            [System.ComponentModel.DisplayName("Display Icon on Minimap")]
            [System.ComponentModel.Category("Minimap")]
            [System.ComponentModel.Description("If true, an icon will be displayed on the minimap to show the entity position (like the infected giants).")]
            public bool DisplayIconOnMiniMap
            {
                get
                {
                    return displayIconOnMiniMap;
                }
                set
                {
                    displayIconOnMiniMap = value;
                }
            }


            [System.ComponentModel.Category("Zombie")]
            [System.ComponentModel.DisplayName("Cells away from Command Center")]
            [System.ComponentModel.Description("If >0 the entity will stay away from the command center this number of cells. Use it for the Giant so it does not attack the command center too early.")]
            public int CellsAwayFromCommandCenter
            {
                get
                {
                    return cellsAwayFromCommandCenter;
                }
                set
                {
                    cellsAwayFromCommandCenter = value;
                }
            }

            /// <summary>
            /// Maps each property key to whether the grid shows it for the bound entity. Keys not
            /// listed here, and the minimap key, are always shown. The component also calls this
            /// before reading or writing each setting, so these rules decide which settings
            /// round-trip.
            /// </summary>
            public override bool IsPropertyVisible(string propertyName)
            {
                var entity = Entity as ZXEntity;

                if (propertyName == StringTable.Lookup(-474386984))
                {
                    return !Entity.HasComponent<CUnitGenerator>();
                }
                else if (propertyName == StringTable.Lookup(-474387003))
                {
                    // Only buildings and humans on one of the three editable teams get a team
                    // selector; any other team would have no TypeOfTeam value to show.
                    return (Entity is Building || Entity is Human) && entity.Team
                        .EqualsAny(ZXTeamType.Player, ZXTeamType.NeutralJoinable, ZXTeamType.Independent);
                }
                else if (propertyName == StringTable.Lookup(-474386960))
                {
                    return Entity is Human && (Entity as Human).CanBeVeteran;
                }
                else if (propertyName == StringTable.Lookup(-474386976))
                {
                    return Entity is CommandCenter;
                }
                else if (propertyName == StringTable.Lookup(-474387043) || propertyName== StringTable.Lookup(-474387060))
                {
                    // Both infection keys share one rule: ordinary buildings only, excluding
                    // DoomBuilding and CommandCenter.
                    return Entity is Building && !(Entity is DoomBuilding) && !(Entity is CommandCenter);
                }
                else if (propertyName == StringTable.Lookup(-474387033))
                {
                    return (Entity is Unit || Entity is Structure) && Entity.HasComponent<CLife>();
                }
                else if (propertyName == StringTable.Lookup(-474387112))
                {
                    return true;
                }
                else if (propertyName == StringTable.Lookup(-474387081))
                {
                    return Entity is Zombie;
                }

                return true;
            }

            /// <summary>
            /// The team choice shown in the editor. The component maps Neutral to
            /// ZXTeamType.NeutralJoinable and maps the other two to the team of the same name.
            /// </summary>
            public enum TypeOfTeam
            {
                Player,
                Neutral,
                Independent
            }
        }
    }
}
