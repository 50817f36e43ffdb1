/*
 * Base for player-side humans. A human starts on the player team as a friend and is reset to that
 * when disposed from the pool. It tracks experience that promotes the unit to veteran once, and it
 * manages a carried object through an optional component. Veteran status exists only as a
 * CVeteranUnit component, so it is not serialized as a flag. Each update drops body collisions
 * while the unit stands on a cell that fails the availability check, and restores them once that
 * cell clears.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using DXVision;
using ZX;
using ZX.Entities;
using ZX.Commands;
using ZX.Behaviours;
using ZX.GameSystems;
using ZX.Components;
using DXVision.Serialization;
using System.ComponentModel;


namespace ZX.Entities
{
    internal abstract class Human : Unit
    {

        private Int32 experience;

        private Boolean stuckOnBuildings;

        public Human(): base()
        {

            Team = ZXTeamType.Player;
            Relation = ZXRelationshipType.Friend;
        }


        public CCarriedObject CCarriedObject { get => GetComponent<CCarriedObject>(); }

        /// <summary>
        /// Null when no CCarriedObject component is attached.
        /// </summary>
        public ZXEntity GetCarriedEntity() => CCarriedObject?.CarriedObject;

        /// <summary>
        /// Passing null removes the component entirely rather than storing null; any other entity
        /// adds the component first and then sets it.
        /// </summary>
        public void SetCarriedEntity(ZXEntity carried)
        {
            if (carried == null)
            {
                RemoveComponent<CCarriedObject>();
                return;
            }
            AddComponent<CCarriedObject>();
            CCarriedObject.CarriedObject = carried;
        }

        [Browsable(false)] [ExcludeFromSerialization] public override List<Type> DefaultComponents { get => base.DefaultComponents; }

        public Int32 Experience { get => experience; set => experience = value; }

        public void AddExperience(Int32 amount)
        {
            try
            {
                Experience += amount;
                // Promotion happens once, because IsVeteran blocks a repeat after the threshold is
                // reached; with a threshold of zero, any gain promotes a unit that CanBeVeteran.
                if (CanBeVeteran && Experience >= GetDefaultParams().ExperienceNeededToVeteran && !IsVeteran)
                {
                    SelectionController.GetInstance().ShowPointNotification(new Point?(Cell), String.Format(ZXEntity.Translate("IsVeteranOfWar"), GetDefaultParams().Name), Color.GreenYellow, GetPortraitImage());
                    IsVeteran = true;
                    SoundManager.Instance.PlayRandomSoundFromList(ZXSoundCategory.Interface, SoundManager.GetSoundFiles(ZXSoundCategory.Interface, "VoiceVeteran"));
                }
            }
            catch (Exception ex) when (!DXGame.IsDebuggerAttached)
            {
                // Outside a debugger the error is logged and swallowed, so the added experience
                // stays even if the notification or sound throws.
                DXLog.Write("INEXPECTED_ERROR", ex, "INEXPECTED_ERROR", StringTable.Lookup(-474373040), 5021);
            }
        }

        /// <summary>
        /// Setting true adds the component and setting false removes it, so the flag always matches
        /// the component's presence.
        /// </summary>
        [ExcludeFromSerialization] public override Boolean IsVeteran { get => HasComponent<CVeteranUnit>(); set { if (value) { AddComponent<CVeteranUnit>(); return; } RemoveComponent<CVeteranUnit>(); } }

        /// <summary>
        /// Progress ratio toward veteran: 50 of 200 needed gives 0.25. A zero threshold returns 0
        /// instead of dividing, and the designer always sees 1000.
        /// </summary>
        public Single FactorExperienceToVeteran { get { if (DXGame.IsInDesigner) { return 1000f; } if (GetDefaultParams().ExperienceNeededToVeteran == 0) { return 0f; } return (Single)Experience / GetDefaultParams().ExperienceNeededToVeteran; } }

        public override Int32 FactorDelayPathFindingPerformace => 1;

        public override ZXBlockMask PathfindingMask => ZXBlockMask.All & ~ZXBlockMask.InfectedGround;

        public override Boolean HighPriorityPathfinding => true;

        public Boolean StuckOnBuildings { get => stuckOnBuildings; set => stuckOnBuildings = value; }

        protected override void OnUpdate()
        {
            base.OnUpdate();
            try
            {
                var body = Body;
                if (body != null)
                {
                    // A zero collision mask lets the body move free of whatever occupies the cell.
                    // StuckOnBuildings records that the mask must be restored later.
                    if (!DXWorldGrid.IsCellAvailable(Cell, 8192u))
                    {
                        StuckOnBuildings = true;
                        body.CollisionMask = 0u;
                    }
                    else if (StuckOnBuildings)
                    {
                        StuckOnBuildings = false;
                        // Restored from the class's BodyCollisionMask, not from a saved copy of
                        // the earlier mask.
                        body.CollisionMask = BodyCollisionMask;
                    }
                }
            }
            catch when (!DXGame.IsDebuggerAttached)
            {
            }
        }

        protected override void OnDisposedFromPool()
        {
            base.OnDisposedFromPool();
            // Mirrors the constructor, so a reused instance starts with no experience, no veteran
            // status and no stuck flag.
            Experience = 0;
            IsVeteran = false;
            StuckOnBuildings = false;
            Team = ZXTeamType.Player;
            Relation = ZXRelationshipType.Friend;
        }

        public override void OnAttacked(ZXEntity attacker)
        {
            base.OnAttacked(attacker);
            // Records on the entity watcher that this human was attacked.
            GetEntityWatcher().WasAttacked = true;
        }
    }
}
