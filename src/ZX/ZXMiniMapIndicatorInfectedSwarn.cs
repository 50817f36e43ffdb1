/*
 * Minimap marker that follows a swarm of infected units tied to a unit-generator request. Units
 * are appended through AddUnits. SerUnits saves them as entity references, and GetUnits lazily
 * turns those references back into units. Think marks the swarm as started, decides when
 * generation has ended, drops dead units and moves the marker to the units' average cell. The
 * marker is finished once generation has ended and no units remain.
 */
using DXVision;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using ZX.Components;
using ZX.Entities;
using ZX.GameSystems;

namespace ZX
{
    internal sealed class ZXMiniMapIndicatorInfectedSwarn : ZXMiniMapIndicator
    {
        private List<Unit> units;
        private List<DXEntityRef> unitRefs;
        private bool unitsGenerationFinished;
        private ulong idRequestEvent;
        private int idLevelEvent;
        private bool swarmStarted;

        public ZXMiniMapIndicatorInfectedSwarn()
        {
        }

        public static ZXMiniMapIndicatorInfectedSwarn FindForRequest(CUnitGenerator.GenerationRequest GenerationRequest)
        {
            // Matches by event id: returns the indicator whose IDRequestEvent equals the request's
            // IDEvent, or null if there is none.
            return ZXLevelState.GetCurrent().MiniMapIndicators.OfType<ZXMiniMapIndicatorInfectedSwarn>().FirstOrDefault(indicator => indicator.IDRequestEvent == GenerationRequest.IDEvent);
        }

        public bool UnitsGenerationFinished
        {
            get { return unitsGenerationFinished; }
            set { unitsGenerationFinished = value; }
        }

        public ulong IDRequestEvent
        {
            get { return idRequestEvent; }
            set { idRequestEvent = value; }
        }

        public List<Unit> GetUnits()
        {
            // On the first call the stored references are resolved into units and then discarded.
            // A later SerUnits assignment has no effect once units is set.
            if (units == null)
            {
                if (unitRefs != null)
                {
                    units = unitRefs.Select(unitRef => (Unit)unitRef.Entity).ToList();
                }
                else
                {
                    units = new List<Unit>();
                }
                unitRefs = null;
            }
            return units;
        }

        internal void AddUnits(List<Unit> newUnits)
        {
            // Locks on the list instance itself, the same lock Think takes while pruning and
            // averaging.
            lock (GetUnits())
            {
                GetUnits().AddRange(newUnits);
            }
        }

        public int IDLevelEvent
        {
            get { return idLevelEvent; }
            set { idLevelEvent = value; }
        }

        public List<DXEntityRef> SerUnits
        {
            get { return GetUnits().Select(unit => new DXEntityRef(unit)).ToList(); }
            set { unitRefs = value; }
        }

        public override bool IsFinished
        {
            get { return UnitsGenerationFinished && GetUnits().Count == 0; }
        }

        public override DXProjectImage ProjectImage
        {
            get
            {
                return ImageCatalog.ImageCatalogPartA.GetGalleryImage8522722577588344464();
            }
        }

        public override void Think()
        {

            // The swarm counts as started once any unit exists, or once the linked level event's
            // next trigger time drops below zero.
            if (GetUnits().Count > 0 || ZXLevelState.GetCurrent().LevelEvents.FirstOrDefault(levelEvent => levelEvent.ID == IDLevelEvent).GetNextTriggerMinutes() < 0)
            {
                swarmStarted = true;
            }
            // Generation is treated as finished when the swarm has started, still has no units,
            // and no CUnitGenerator holds a request that FindForRequest maps back to this
            // indicator.
            if (swarmStarted && UnitsGenerationFinished == false && GetUnits().Count == 0 && DXGame.Current.ComponentsOfType<CUnitGenerator>().Any(generator => generator.Requests.Any(GenerationRequest => ZXMiniMapIndicatorInfectedSwarn.FindForRequest(GenerationRequest) == this)) == false)
            {
                UnitsGenerationFinished = true;
            }
            if (GetUnits() == null)
            {
                return;
            }
            lock (GetUnits())
            {
                // Drops null units and any unit whose life component is missing or not alive.
                GetUnits().RemoveAll(unit => unit == null || unit.GetLife()?.IsAlive != true);
                if (GetUnits().Count == 0)
                {
                    return;
                }
                // The marker moves to the sum of the unit cells divided by the count; for example,
                // (2,4) and (4,8) give (3,6).
                Point center = new Point();
                foreach (Unit unit in GetUnits())
                {
                    center = center.Add(unit.Cell);
                }
                center = center.Divide(GetUnits().Count);
                Cell = center;
            }
        }

        public override void Setup(DXObject HighlightedObject)
        {
            base.Setup(HighlightedObject);
        }
    }
}
