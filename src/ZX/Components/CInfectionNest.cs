/*
 * Spawns zombies from an infection nest entity. Each update, UpdateNest checks a unit cap and then
 * tries up to four triggers in turn: an AI-frame tick, a staggered colony hour, a staggered colony
 * day from day 20, and the AttackCommandCenter flag. Every trigger asks CreateInfectedZombies for
 * a batch. That method applies the cap, a 1000 game-time cooldown shared by all triggers, and a
 * random count scaled by nest size, InfectedFactor, the map factor and a per-trigger multiplier,
 * picking templates from GetSpawnWeights. ActivateZombies then adds the batch at the next frame
 * start. Damage messages cause a bigger batch aimed at the nearest human and wake nests around it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using DXVision;
using ZX.Entities;
using ZX.GameSystems;

namespace ZX.Components
{
    internal sealed class CInfectionNest : ZXComponent
    {
        /// <summary>
        /// Per-entity settings; InfectedFactor multiplies both the unit cap and every batch size,
        /// so 0 stops spawning entirely.
        /// </summary>
        public sealed class TConfiguration : DXComponentConfiguration
        {
            private float infectedFactor = 1f;

            public TConfiguration()
            {
            }

            public float InfectedFactor
            {
                get { return infectedFactor; }
                set { infectedFactor = value; }
            }
        }

        public sealed class TTemplateConfiguration : DXTemplateConfiguration
        {
            public TTemplateConfiguration()
            {
            }
        }

        public override string Description => "TODO";

        public override DXTypeOfComponentAvailability Availability =>
            DXTypeOfComponentAvailability.SceneObjects;

        public TTemplateConfiguration GetTemplateConfiguration() { return this.TemplateConfiguration as TTemplateConfiguration; }

        public TConfiguration Configuration { get { return this.ComponentConfiguration as TConfiguration; } }

        /// <summary>
        /// UpdateNest runs on every entity update; the smoke-following handler is hooked only in
        /// the designer, where the nest can be moved by hand.
        /// </summary>
        protected override void OnEntityAttached()
        {
            Entity.EventOnUpdate += UpdateNest;
            if (DXGame.IsInDesigner)
            {
                Entity.EventOnUpdateSceneObjectParallel += Entity_OnUpdateSceneObject;
            }
        }

        /// <summary>
        /// The smoke entity is absent before OnSceneAdded and after OnSceneRemoved, so the handler
        /// does nothing then; otherwise it keeps the smoke on the nest and marks it not editable.
        /// </summary>
        private void Entity_OnUpdateSceneObject()
        {
            if (InfectionSmokeRef.Entity == null) return;
            InfectionSmokeRef.Entity.Position = Entity.Position;
            InfectionSmokeRef.Entity.SceneObject.Editable = false;
            InfectionSmokeRef.Entity.SceneObject.PixelVisibilityMode =
                DXObject.TPixelVisibilityMode.IgnoringSceneObject;
        }


        /// <summary>
        /// Built on first use and then shared by all nests, keyed by nest size and mapping each
        /// template to its weight; only Small, Medium and Big have entries, so a lookup with None
        /// would throw, which CreateInfectedZombies guards against.
        /// </summary>
        private static Dictionary<ZXInfectionNestSize, Dictionary<DXEntityTemplate, int>> templatesProbability;
        public static Dictionary<ZXInfectionNestSize, Dictionary<DXEntityTemplate, int>> GetSpawnWeights()
        {
            if (templatesProbability == null)
            {
                // Double-checked locking: the null test outside the lock keeps later calls
                // lock-free, and the test inside stops a second thread from rebuilding the table
                // after waiting.
                lock (typeof(CInfectionNest))
                {
                    //  Need check again because maybe another thread builded.
                    if (templatesProbability != null) return templatesProbability;

                    templatesProbability = new Dictionary<ZXInfectionNestSize, Dictionary<DXEntityTemplate, int>>()
                    {
                        {ZXInfectionNestSize.Small, new Dictionary<DXEntityTemplate, int>()
                            {
                                {TemplateCatalog.TemplateGroup16.GetTemplate16009(), 100 },
                                {TemplateCatalog.TemplateGroup16.GetTemplate16010(), 100 },
                                {TemplateCatalog.TemplateGroup16.GetTemplate16011(), 100 },
                            } },

                        {ZXInfectionNestSize.Medium, new Dictionary<DXEntityTemplate, int>()
                            {
                                {TemplateCatalog.TemplateGroup16.GetTemplate16004(), 50 },
                                {TemplateCatalog.TemplateGroup16.GetTemplate16005(), 50 },
                                {TemplateCatalog.TemplateGroup16.GetTemplate16012(), 50 },
                                {TemplateCatalog.TemplateGroup16.GetTemplate16013(), 50 },
                            } },
                            
                        {ZXInfectionNestSize.Big, new Dictionary<DXEntityTemplate, int>()
                            {
                                {TemplateCatalog.TemplateGroup16.GetTemplate16004(), 100 },
                                {TemplateCatalog.TemplateGroup16.GetTemplate16005(), 100 },
                                {TemplateCatalog.TemplateGroup16.GetTemplate16012(), 100 },
                                {TemplateCatalog.TemplateGroup16.GetTemplate16013(), 100 },
                                {TemplateCatalog.TemplateGroup16.GetTemplate16001(), 100 },
                                {TemplateCatalog.TemplateGroup16.GetTemplate16007(), 15 },
                            } },
                    };
                }
            }

            return templatesProbability;
        }

        protected override void OnReset()
        {
            base.OnReset();
            // Restarts the unit cap and the generation stamps when the component is reused from a pool.
            NUnitsGenerated = 0;
            _LastHourGenerationInfectedAround = 0;
            _LastDayInfectedToCommandCenter = 0;
            // With the stamp back at 0, the first batch after a reset can be made as soon as game
            // time reaches 1000.
            _LastZombieGeneration = 0;
        }

        /// Number of generated units till now.
        public int NUnitsGenerated { get; set; }


        /// Last Hour generation of units infected around.
        public int _LastHourGenerationInfectedAround { get; set; }

        /// Last Day generation of units infected to command center.
        public int _LastDayInfectedToCommandCenter { get; set; }


        /// <summary>
        /// The triggers share CreateInfectedZombies' 1000 game-time cooldown, so when the first
        /// trigger in this order gets a batch, the later ones in the same call receive empty lists
        /// and spawn nothing.
        /// </summary>
        public void UpdateNest()
        {
            var nest = Entity as ZXEntity;

            // Cap on the nest's lifetime output, e.g. a max of 40 with InfectedFactor 0.5 stops
            // the nest at 20 units.
            if (NUnitsGenerated >= Params.InfectionNestMaxUnits * Configuration.InfectedFactor) return;

            int nCurrHour = ZXLevelState.GetCurrent().ColonyHours;
            int nCurrDay = ZXLevelState.GetCurrent().ColonyDays;

            // Half-sized batch sent to the cell from FindWeightedActivityCell; nothing is made
            // when no cell is found, so the cooldown is not consumed.
            if (IsIAFrameModule(60))
            {
                var point = nest.FindWeightedActivityCell();
                if (point != null)
                {
                    var units = CreateInfectedZombies(0.5f);

                    if (units.Count > 0)
                    {
                        ActivateZombies(units, false, point);
                    }
                }
            }

            // Fires at most once per colony hour, and only on hours where (hour + HashCode) % 12
            // == 0, which staggers nests: HashCode 5 fires at hours 7, 19, 31.
            if (nCurrHour > _LastHourGenerationInfectedAround && (nCurrHour + Entity.HashCode) % 12 == 0)
            {
                _LastHourGenerationInfectedAround = nCurrHour;
                // Counts entities matching the mask in the nest's cell area grown by its own
                // width; a batch spawns only while that count is below twice the size's integer
                // value, e.g. fewer than 4 for a value of 2.
                var nestsMax = DXWorldGrid.EntitiesAtCellArea(Entity.CellArea.Enlarge(Entity.CellArea.Width), 2097152u);
                if (nestsMax.Count() < 2 * ((int)Params.InfectionNestSize))
                {
                    var humans = CreateInfectedZombies(1f);

                    if (humans.Count > 0)
                    {
                        ActivateZombies(humans, false, null);
                    }
                }
            }

            //  Day generation of infected for the Command Center.
            if (ZXLevelState.GetCurrent().HasCommandCenter
                && nCurrDay >= 20
                && nCurrDay > _LastDayInfectedToCommandCenter
                && (nCurrDay + Entity.HashCode) % 5 == 0)
            {
                // Stamped before spawning, so a day fires once even if the batch comes back empty.
                // With HashCode 3 the qualifying days are 22, 27, 32 and so on.
                _LastDayInfectedToCommandCenter = nCurrDay;
                var zombies = CreateInfectedZombies(1f);

                if (zombies.Count > 0)
                {
                    ActivateZombies(zombies, true, null);
                }
            }

            //  Used when an incremental difficulty give simply command to attack the command center to the generated zombies.
            if (AttackCommandCenter)
            {
                // No stamp here, so while the flag is set this path spawns whenever the cooldown
                // and cap allow, at 0.8 scale, and every unit is told to attack the command
                // center.
                var zombies = CreateInfectedZombies(0.8f);
                if (zombies.Count > 0)
                {
                    ActivateZombies(zombies, true, null);
                }
            }
        }

        /// <summary>
        /// Only MsgEntityDamaged is handled; the cap is checked first so a full nest does no area
        /// search at all.
        /// </summary>
        protected override void OnMessage(DXMessage msg)
        {
            if (msg is MsgEntityDamaged)
            {
                if (NUnitsGenerated >= Params.InfectionNestMaxUnits * Configuration.InfectedFactor) return;

                var units = CreateInfectedZombies(3f);

                if (units.Count > 0)
                {
                    // Looks for a Human within 10 of the nest's cell using mask 1024u; when none
                    // is found the cell is null and the zombies get no forced activity cell.
                    Point? nearestHumanCellPosition = DXWorldGrid.GetNearestEntityAtCell(Entity.Cell, 10,
                            1024u,
                            h => h is Human)?.Cell;

                    ActivateZombies(units, false, nearestHumanCellPosition);

                    // Nests whose cell area meets this nest's area scaled by 3 and enlarged by 4
                    // also release units toward the same human; this nest is in the list, but its
                    // cooldown was just stamped so its second call yields nothing.
                    Rectangle addRange = Entity.CellArea.Scale(3f, true).Enlarge(4);
                    foreach (CInfectionNest nest in DXGame.Current.ComponentsOfType<CInfectionNest>())
                    {
                        if (addRange.IntersectsWith(nest.Entity.CellArea))
                        {
                            // Each woken nest applies its own cap and cooldown, so a nest that
                            // spawned recently adds no units.
                            var zombies = nest.CreateInfectedZombies();
                            nest.ActivateZombies(zombies, false, nearestHumanCellPosition);
                        }
                    }
                }
            }
        }


        /// <summary>
        /// This function is safe.
        /// </summary>
        public void ActivateZombies(List<Zombie> units, bool attackCommand, Point? cell)
        {
            // Work is deferred to the next frame start, so the units enter the scene there and not
            // inside the caller's update. The forced cell is set before AddToScene and the
            // behaviour's CellActivity after it; a null cell leaves both alone.
            DXGame.Current.InvokeOnStartFrame(() =>
            {
                foreach (Zombie unit in units)
                {
                    if (cell != null)
                    {
                        unit.ForcedActivityCell = cell;
                    }

                    unit.AddToScene();

                    if (cell != null)
                    {
                        unit.GetBehaviour().Behaviour.Data.CellActivity = cell;
                    }

                    if (attackCommand) unit.AttackCommandCenter = true;

                    // Forces the unit to start invisible; the fade clip built in
                    // CreateInfectedZombies then raises its opacity.
                    unit.SceneObject.Opacity = 0f;
                }
            });
        }

        /// Last generation of units from the nest throw at least one attack.
        public int _LastZombieGeneration { get; set; }

        public bool AttackCommandCenter { get; set; } = false;

        /// <summary>
        /// Returns an empty list when the cap is reached, the nest size is None, or fewer than 1000
        /// game-time units have passed since the last batch; otherwise it stamps the time and
        /// builds the batch.
        /// </summary>
        private List<Zombie> CreateInfectedZombies(float escalarThisGeneration = 1f)
        {
            var unitsCreated = new List<Zombie>();

            if (NUnitsGenerated >= Params.InfectionNestMaxUnits * Configuration.InfectedFactor) return unitsCreated;

            if (Params.InfectionNestSize == ZXInfectionNestSize.None) return unitsCreated;

            if (DXGame.Current.GameTimeInt < _LastZombieGeneration + 1000)
                return unitsCreated;

            _LastZombieGeneration = DXGame.Current.GameTimeInt;

            // The enum's integer value is the base unit count before scaling.
            int numberUnits = (int)Params.InfectionNestSize;

            //Making a random experiment we can do a random number of units where the probability is proportional to size.
            float factorMap = 1f;
            // A running mission's InfectionNestsFactor takes precedence; without a mission the
            // current map theme supplies it.
            if (ZXMission.Current() != null)
            {
                factorMap = ZXMission.Current().InfectionNestsFactor;
            }
            else
            {
                factorMap = ZXMapTheme.CurrentTheme().InfectionNestsFactor;
            }
            // Example: size value 2, random 1.2, InfectedFactor 1, map factor 1 and scale 0.5 give
            // ceil(1.2) = 2 units. Any positive product yields at least one unit; a zero factor
            // yields none.
            numberUnits = (int)Math.Ceiling(DXRandom.Global.NextFloat(0.5f, 1.5f) * numberUnits * Configuration.InfectedFactor * factorMap * escalarThisGeneration);
            for (int i = 0; i < numberUnits; i++)
            {
                if (Params.InfectionNestSize != ZXInfectionNestSize.None)
                {
                    unitsCreated.Add((Zombie)DXRandom.Global.ChooseValueWithWeights(GetSpawnWeights()[Params.InfectionNestSize]).CreateInstance());
                    // Indexing by i is valid because exactly one unit is appended per iteration.
                    unitsCreated[i].CreateSceneObject();

                    DXObject unit = unitsCreated[i].SceneObject;
                    var clip = unit.Animation.NewClip(false, false);
                    // Two 200-long transitions, the first holding opacity at 0 and the second
                    // ramping from 0 to 1; the clip follows game speed.
                    clip.NewTransition(200).RangeOpacity =
                        new DXRange<float?>(0, 0);
                    clip.NewTransition(200).RangeOpacity =
                        new DXRange<float?>(0, 1);
                    unit.Opacity = 0;
                    unit.Animation.FollowGameSpeed = true;

                    //  Position
                    unitsCreated[i].Position = Entity.Position.GetRandom(1f);
                }
            }
            // The cap is checked only before the batch, so a batch can carry the total past it;
            // later calls then return empty.
            NUnitsGenerated += unitsCreated.Count;
            return unitsCreated;
        }


        /// <summary>
        /// Holds the smoke created in OnSceneAdded; a null entity reference means no smoke exists.
        /// </summary>
        public DXEntityRef InfectionSmokeRef { get; set; } = (DXEntity)null;

        /// <summary>
        /// The smoke comes from the entity pool and matches the nest's position and size; each time
        /// the nest is added it is also darkened by 0.1 brightness.
        /// </summary>
        protected override void OnSceneAdded()
        {
            base.OnSceneAdded();
            DXEntity infectionSmoke = DXEntityPool.New(TemplateCatalog.TemplateGroup06.GetTemplate06029());
            infectionSmoke.Position = Entity.Position;
            infectionSmoke.Size = Entity.Size;
            infectionSmoke.AddToScene();
            InfectionSmokeRef = infectionSmoke;
            Entity.SceneObject.Brightness -= 0.1f;
        }

        protected override void OnSceneRemoved()
        {
            // The smoke goes back to the pool and the reference is cleared, so the designer
            // handler stops moving it.
            if (InfectionSmokeRef.Entity != null)
            {
                DXEntityPool.Free(InfectionSmokeRef.Entity);
                InfectionSmokeRef = (DXEntity)null;
            }
        }
    }
}
