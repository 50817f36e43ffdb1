/*
 * Spawns queued batches of enemy units around the owning entity, a few at a time. Callers queue
 * GenerationRequest objects with AddRequest, and the entity's update event drives Entity_OnUpdate
 * on the frames allowed by GeneratorSpeed. Each pass splits a per-pass budget across the pending
 * requests and finds a free cell for each new instance. It then buffers the instances in a list
 * and adds them to the scene at the start of a later frame. Generation stays disabled until that
 * deferred add has run. The public ID setting and the component's Name are converted back and
 * forth through Configuration.Name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Drawing;

using DXVision;

using ZX.Entities;

namespace ZX.Components
{
    /// <summary>
    /// Group of enemies, I call it "generator"
    /// </summary>
    sealed class CUnitGenerator : ZXComponent
    {
        /// <summary>
        /// Each value is cast to int and passed to IsIAFrameModule in Entity_OnUpdate, which
        /// decides whether a given frame runs a generation pass at all.
        /// </summary>
        public enum TGeneratorSpeed
        {
            VeryFast = 8,
            Fast = 15,
            Medium = 30,
            Slow = 60
        }

        #region Configuration

        /// <summary>
        /// Id that identify this generator
        /// </summary>
        public enum ZXTypeOfGeneratorID
        {
            /// <summary>
            /// These symbols are stored as text in Configuration.Name via ToString and read back
            /// with TryParse, so renaming a member changes the saved name of existing generators.
            /// </summary>
            A,
            B,
            C,
            D,
            E,
            F,
            G,
            H,
            I,
            J,
            K,
            L,
            M,
            N,
            O,
            P,
            Q,
            R,
            S,
            T,
            U,
            W,
            X,
            Y,
            Z,
            NE,
            NW,
            SE,
            SW
        }

        [Description("Mola")]
        private sealed class PublicConfiguration:DXPublicConfiguration
        {
            /// <summary>
            /// Backing field for ID; the value is copied into Configuration.Name by
            /// OnPublicConfigurationChanged.
            /// </summary>
            ZXTypeOfGeneratorID id;

            [Browsable(false)]
            override public string ComponentName
            {
            	get { return StringTable.Lookup(-474388549); }
            }
            [DisplayName("Generator ID")]
            [Category("Configuration")]
            [Description("Select a symbol to identificate this generator. Generator's identifiers must be unique.")]
            public ZXTypeOfGeneratorID ID
            {
            	get{ return id; }
            	set{ id = value; }
            }
        }

        sealed public class UnitGeneratorConfiguration : DXComponentConfiguration
        {
            String name;

            [DisplayName("Name")]
            [Description("Select the name to identify this unit generator.")]
            public String Name { get => name; set => name = value; }
        }


        #endregion

        /// <summary>
        /// One queued batch of units of a single template; Count is consumed by Entity_OnUpdate
        /// until the request is removed at zero.
        /// </summary>
        public sealed class GenerationRequest
        {
            /// <summary>
            /// Requests sharing an IDEvent are treated as one group: the minimap indicator is
            /// marked finished only when no request with this event is left.
            /// </summary>
            ulong idEvent;
            ulong idTemplate;
            int count;
            bool attackCommandCenter;
            int maxCellDispersionGeneration;
            int generationSeed;
            /// <summary>
            /// Default per-pass cap; Entity_OnUpdate clamps it into 1..12 before use.
            /// </summary>
            int generationSpeed = 6;

            public GenerationRequest()
            {
            }

            public ulong IDEvent
            {
                get { return idEvent; }
                set { idEvent = value; }
            }

            public ulong IDTemplate
            {
                get { return idTemplate; }
                set { idTemplate = value; }
            }

            /// <summary>
            /// Remaining units to spawn; decremented once per created instance, and a request that
            /// reaches zero is removed at the end of the pass.
            /// </summary>
            public int Count
            {
                get { return count; }
                set { count = value; }
            }

            public bool AttackCommandCenter
            {
                get
                {
                    return attackCommandCenter;
                }
                set
                {
                    attackCommandCenter = value;
                }
            }

            /// <summary>
            /// Maximum dispersion radius in world cells of the area withi the unit will be generated
            /// </summary>
            public int MaxCellDispersionGeneration
            {
                get
                {
                    return maxCellDispersionGeneration;
                }
                set
                {
                    maxCellDispersionGeneration = value;
                }
            }

            /// <summary>
            /// Each pass builds a new DXRandom from this seed, both for the per-request share and
            /// for choosing the dispersion box centre.
            /// </summary>
            public int GenerationSeed
            {
                get
                {
                    return generationSeed;
                }

                set
                {
                    generationSeed = value;
                }
            }

            /// <summary>
            /// Number of units generated per frame
            /// </summary>
            public int GenerationSpeed
            {
                get
                {
                    return generationSpeed;
                }

                set
                {
                    generationSpeed = value;
                }
            }

            /// <summary>
            /// Resolves the template by ID through the current project on every call; only the ID
            /// is stored in the request.
            /// </summary>
            public DXEntityTemplate GetTemplate()
            {
                return DXProject.Current.EntityTemplateFromID(IDTemplate);
            }

            public void SetTemplate( DXEntityTemplate template )
            {
                IDTemplate = template.ID;
            }
        }

        #region Local variables

        /// <summary>
        /// Pending requests; processed from the last index to the first, so the request at index 0
        /// is handled last in each pass.
        /// </summary>
        List<GenerationRequest> requests;
        /// <summary>
        /// Instances created in a pass but not yet added to the scene; emptied by the deferred
        /// start-frame callback.
        /// </summary>
        List<DXEntity> instances = new List<DXEntity>();
        /// <summary>
        /// Cleared while a deferred scene-add is pending, so no new pass runs until the buffered
        /// instances are in the scene; OnReset sets it back.
        /// </summary>
        bool enabled = true;
        /// <summary>
        /// Reused buffer holding the Unit instances of one request that were flagged to attack the
        /// command centre; cleared before each request.
        /// </summary>
        List<Unit> collectionUnits = new List<Unit>(1000);

        #endregion

        TGeneratorSpeed generatorSpeed = TGeneratorSpeed.VeryFast;

        public CUnitGenerator()
        {
            Requests = new List<GenerationRequest>();
        }

        #region Public methods

        /// <summary>
        /// Builds the editor-facing configuration by parsing Configuration.Name; a name that is not
        /// an enum member shows as A.
        /// </summary>
        public override DXPublicConfiguration NewPublicConfiguration
        {
            get
            {
                var config = new PublicConfiguration();

                ZXTypeOfGeneratorID id;

                if (Enum<ZXTypeOfGeneratorID>.TryParse(Configuration.Name, out id))
                {
                    config.ID = id;
                }
                else
                {
                    config.ID = ZXTypeOfGeneratorID.A;
                }

                return config;
            }
        }

        /// <summary>
        /// Writes the chosen ID back as the component name, which OnConfigurationChanged and
        /// OnSceneAdded then display on the entity.
        /// </summary>
        public override void OnPublicConfigurationChanged(DXPublicConfiguration config)
        {
            base.OnPublicConfigurationChanged(config);

            Configuration.Name = (config as PublicConfiguration).ID.ToString();
        }

        #endregion

        #region Public properties

        public UnitGeneratorConfiguration Configuration
        {
            get { return ComponentConfiguration as UnitGeneratorConfiguration; }
            set { ComponentConfiguration = value; }
        }

        public override DXTypeOfComponentAvailability Availability { get { return DXTypeOfComponentAvailability.Everywhere; } }


        public override string Description
        {
            get { return StringTable.Lookup(-474388563); }
        }

        public List<GenerationRequest> Requests { get => requests; set => requests = value; }

        public TGeneratorSpeed GeneratorSpeed { get => generatorSpeed; set => generatorSpeed = value; }

        #endregion

        #region Protected methods

        /// <summary>
        /// Drops queued requests and unadded instances and re-enables generation, so a pending
        /// deferred add from before the reset no longer has anything to add.
        /// </summary>
        protected override void OnReset()
        {
            base.OnReset();

            Requests.Clear();
            instances.Clear();
            enabled = true;
        }
        /// <summary>
        /// The update hook is the only driver of generation; requests added before the entity is
        /// attached wait here.
        /// </summary>
        protected override void OnEntityAttached()
        {
            Entity.EventOnUpdate += Entity_OnUpdate;
        }
        protected override void OnConfigurationChanged()
        {
            // The entity label is a looked-up prefix followed by the generator name.
            DXComponentVisualHelper.SetTextToEntity(Entity, StringTable.Lookup(-474388636) + Configuration.Name);
        }

        /// <summary>
        /// One generation pass: gate on enabled, frame and queue; plan a count per request; place
        /// each instance on a free cell; drop finished requests; then defer adding the instances to
        /// the scene.
        /// </summary>
        void Entity_OnUpdate()
        {
            if (!enabled)
                return;
            if (!IsIAFrameModule((int)GeneratorSpeed))
                return;
            if (Requests.Count == 0)
                return;

            GenerationRequest request;
            DXEntity newUnit;
            RectangleF generateArea;

            int i, j, k;

            // Entities on any layer other than Cells use scene coordinates directly; on the Cells
            // layer each random point is converted with WorldPointFromScenePoint.
            bool layerIsObjects = Entity.Template.DrawingLayer != DXDrawingLayer.Cells;

            int numberOfEnemiesFromAllRequests = 0;

            {
                for (i = Requests.Count - 1; i >= 0; i--)
                {
                    request = Requests[i];
                    numberOfEnemiesFromAllRequests += request.Count;

                    // Clamping here, before the fraction below is computed, keeps every request's
                    // per-pass cap in 1..12.
                    request.GenerationSpeed = DXMath.Limit(1, request.GenerationSpeed, 12);
                }
            }

            int totalGeneratedThisFrame = 0;

            // Ratio of the first request's cap to all remaining units. Example: Requests[0] speed
            // 6 and counts 10 and 20 give 6/30 = 0.2.
            float fractionOfEnemiesFromAllRequests = ((float)Requests[0].GenerationSpeed / (float)numberOfEnemiesFromAllRequests);

            for (i = Requests.Count - 1; i >= 0; i--)
            {
                collectionUnits.Clear();
                request = Requests[i];

                DXEntityTemplate template = request.GetTemplate();

                ZXMiniMapIndicatorInfectedSwarn indicator = ZXMiniMapIndicatorInfectedSwarn.FindForRequest(Requests[i]);

                int n = 0;

                DXRandom random = new DXRandom(request.GenerationSeed);

                // Plan the number of units to be generated this frame
                if(i == 0 && n == 0)
                {
                    n = Math.Min(request.Count, request.GenerationSpeed - totalGeneratedThisFrame);
                }
                else
                {
                    n = Math.Min(request.Count, (int)Math.Round(request.Count * fractionOfEnemiesFromAllRequests * random.NextFloat() * 5.0f));
                }

                // At least one unit per request per pass, so every queued request progresses;
                // Count is at least 1 here because empty requests are removed each pass.
                n = DXMath.Limit(1, n, request.GenerationSpeed);

                generateArea = Entity.Area;

                // With a dispersion limit the spawn box shrinks to at most that many units per
                // side, and its centre is drawn from the entity's area enlarged by minus half the
                // box size, with negative sizes clamped to zero.
                if (request.MaxCellDispersionGeneration > 0)
                {
                    generateArea.Width = Math.Min(generateArea.Width, request.MaxCellDispersionGeneration);
                    generateArea.Height = Math.Min(generateArea.Height, request.MaxCellDispersionGeneration);

                    RectangleF enlargedArea = Entity.Area.Enlarge(-generateArea.Width/2, -generateArea.Height/2);
                    enlargedArea.Width = Math.Max(0, enlargedArea.Width);
                    enlargedArea.Height = Math.Max(0, enlargedArea.Height);

                    generateArea = generateArea.SetCenter(enlargedArea.GetRandomPoint(0, new DXRandom( request.GenerationSeed )));
                }

                for (j = 0; j < n; j++)
                {
                    newUnit = template.CreateInstance();

                    int rndPoints = 0;

                    // Retries random points until the unit's cell is free for its pathfinding
                    // mask; after 100 misses it searches the whole entity area, and after 200 it
                    // uses the area centre without checking.
                    while (true)
                    {
                        if (rndPoints > 100)
                        {
                            // Generate the unit around the parent entity
                            generateArea = Entity.Area;
                        }

                        if (rndPoints > 200)
                        {
                            // Generate in the same point as the parent entity
                            if (layerIsObjects)
                            {
                                newUnit.Position = generateArea.GetCenter();
                                break;
                            }
                            else
                            {
                                newUnit.Position = DXWorldGrid.WorldPointFromScenePoint(generateArea.GetCenter());
                                break;
                            }
                        }

                        if(layerIsObjects)
                        {
                            newUnit.Position = generateArea.GetRandomPoint();
                        }
                        else
                        {
                            newUnit.Position = DXWorldGrid.WorldPointFromScenePoint(generateArea.GetRandomPoint());
                        }

                        if (DXWorldGrid.IsCellAvailable(newUnit.Cell, newUnit.PathfindingBlockMask))
                        {
                            break;
                        }

                        rndPoints++;
                    }

                    // Only Unit instances flagged here get a scene object now and are collected
                    // for the minimap indicator; every instance, flagged or not, is queued in
                    // instances.
                    if (request.AttackCommandCenter && newUnit is Unit)
                    {
                        (newUnit as Unit).AttackCommandCenter = true;
                        newUnit.CreateSceneObject();

                        collectionUnits.Add(newUnit as Unit);
                    }

                    instances.Add(newUnit);

                    request.Count--;
                    totalGeneratedThisFrame++;
                }

                if(indicator != null)
                {
                    // The units gathered for this request in this pass are passed once.
                    indicator.AddUnits(collectionUnits);
                }
            }

            // Remove empty requests
            for (i = Requests.Count - 1; i >= 0; i--)
            {
                GenerationRequest finished = Requests[i];

                if (finished.Count == 0)
                {
                    Requests.RemoveAt(i);

                    // The indicator is marked finished only after the last request of this event
                    // is gone, so one event split over several requests keeps its indicator
                    // active.
                    if (Requests.Count(item => item.IDEvent == finished.IDEvent) == 0)
                    {
                        ZXMiniMapIndicatorInfectedSwarn indicator = ZXMiniMapIndicatorInfectedSwarn.FindForRequest(finished);

                        if (indicator != null)
                        {
                            indicator.UnitsGenerationFinished = true;
                        }
                    }
                }
            }

            // Disables generation until the start-frame callback has added every buffered instance
            // to the scene and emptied the buffer, which keeps one pass's instances from mixing
            // with the next.
            if (instances.Count > 0)
            {
                enabled = false;

                DXGame.Current.InvokeOnStartFrame(delegate
                {
                    for (k = 0; k < instances.Count; k++)
                    {
                        instances[k].AddToScene();
                    }
                    instances.Clear();

                    enabled = true;
                });
            }
        }
        protected override void OnSceneRemoved()
        {
        }

        /// <summary>
        /// Add a new request for generation
        /// </summary>
        public void AddRequest(GenerationRequest request)
        {
            if (request.Count > 0)
            {
                Requests.Add(request);
            }
        }

        protected override void OnSceneAdded()
        {
            // Shows the looked-up prefix plus the generator name when the entity enters the scene.
            DXComponentVisualHelper.SetTextToEntity(Entity, StringTable.Lookup(-474388706) + Configuration.Name);
        }

        #endregion

        #region Internal methods
        #endregion

        #region Private methods
        #endregion
    }
}
