/*
 * Base for the empire contract slot commands. Each instance is bound to a one-based slot in its
 * subclass's template list. During campaign swarm deployment, with its category open, it places
 * that structure or unit for empire points instead of resources. Entity, title, image, target type
 * and cost are derived from the slot's template on each access. CanStart gates on the active
 * category and on campaign availability, CanExecute on the remaining points, and OnExecute places
 * the entity and then charges its EmpirePointsCost to the mission.
 */
using DXVision;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using ZX.Entities;

namespace ZX.Commands
{
    internal abstract class ContractEmpireResource : EntityCommand
    {
        #region Fields
        /// <summary>
        /// One-based index into AvailableEntityTemplates.
        /// </summary>
        private int nSlot;
        #endregion

        #region Abstract properties
        /// <summary>
        /// The category command that must be CustomCommandCategory.ActiveCategory for this slot to
        /// start.
        /// </summary>
        public abstract ZXCommand CustomCategory { get; }
        public abstract List<DXEntityTemplate> AvailableEntityTemplates { get; }
        #endregion

        #region Lifecycle
        public ContractEmpireResource()
        {
            SetDefaultParams(new ZXCommandDefaultParams());
        }
        public ContractEmpireResource(int a) : this()
        {
            this.NSlot = a;
        }
        #endregion

        #region Properties
        public int NSlot
        {
            get
            {
                return nSlot;
            }
            set
            {
                nSlot = value;
            }
        }

        public DXEntityTemplate EntityTemplate
        {
            get
            {
                // A slot past the end of the list yields null, which callers treat as an empty
                // slot; with 3 templates, slot 4 returns null and slot 3 reads index 2.
                if (AvailableEntityTemplates.Count < NSlot)
                    return null;
                return AvailableEntityTemplates[NSlot - 1];
            }
        }

        public override ZXEntity Entity
        {
            get
            {
                return EntityTemplate?.Entity as ZXEntity;
            }
        }

        public override bool MultipleUses
        {
            get
            {
                // Several uses are allowed only when the entity has no instance limit
                // (MaxInstances 0) and the remaining points still cover its cost.
                return Entity!=null && Entity.GetDefaultParams().MaxInstances == 0 && CanExecute(null);
            }
        }

        public override ZXCommandCategory Category
        {
            get
            {
                return ZXCommandCategory.None;
            }
        }

        public override int PanelPosition
        {
            get
            {
                // Leaves a gap after every four slots: slots 1-4 map to positions 1-4, slot 5 to
                // 1+5=6, slot 8 to 1+8=9 and slot 9 to 2+9=11.
                return (this.NSlot - 1) / 4 + this.NSlot;
            }
        }

        public override bool UseCustomCountValue
        {
            get
            {
                return true;
            }
        }

        public override int GetCustomCountValue(ZXEntity entDoing)
        {
            // The count shown on the panel is the entity's empire point cost rather than a
            // resource amount.
            return Entity.GetDefaultParams().EmpirePointsCost;
        }
        #endregion

        #region CanBeApplied
        public override bool CanStart(ZXEntity entExecuter)
        {
            if (CustomCommandCategory.ActiveCategory != this.CustomCategory)
                return false;
            // Outside deployment mode the open category is closed as well, so no slot of any
            // category can start.
            if (!ZXLevelState.GetCurrent().InCampaignSwarmMissionDeploymentMode)
            {
                CustomCommandCategory.ActiveCategory = null;
                return false;
            }
            if (EntityTemplate == null)
                return false;
            // The campaign can still withhold an entity type even when it is in the slot list.
            if (!ZXCampaignState.CurrentCampaignState().IsEntityAvailable((EntityTemplate.Entity).GetType()))
                return false;
            return true;
        }

        public override bool CanExecute(ZXEntity entExecuter)
        {
            if (EntityTemplate == null || Entity == null)
                return false;
            // Remaining points are campaign points minus those already spent this mission. With 50
            // points, 35 used and a cost of 15, the test 15 >= 15 passes, and after the charge in
            // OnExecute the remaining 0 blocks the next use.
            return ZXCampaignState.CurrentCampaignState().EmpirePoints - ZXMissionState.GetCurrentMissionState().EmpirePointsUsed >= Entity.GetDefaultParams().EmpirePointsCost;
        }
        #endregion

        #region Description, help, hotkeys and images
        public override string GetTitle(ZXEntity entExecuter)
        {
            ZXEntity entity = Entity;
            if (entity == null)
                return string.Empty;
            if (entity is Structure)
                return string.Format(Translate(StringTable.Lookup(-474412631)), entity.GetDefaultParams().Name);
            else if (entity is Unit)
                return string.Format(Translate(StringTable.Lookup(-474412736)), entity.GetDefaultParams().Name);
            // Fallback title for an entity that is neither a structure nor a unit, looked up
            // without translation.
            return StringTable.Lookup(-474412269);
        }

        public override string GetDescription(ZXEntity entExecuter)
        {
            ZXEntity entity = Entity;
            if (entity == null)
                return string.Empty;
            return entity.GetDefaultParams().Description;
        }

        public override int TargetSize
        {
            get
            {
                ZXEntity entity = Entity;
                if (entity == null)
                    return 1;
                // The target footprint uses the entity's cell width; an empty slot targets a
                // single cell.
                return entity.CellSize.Width;
            }
        }

        public override string GetTargetHint(ZXEntity entExecuter)
        {
            return Translate(StringTable.Lookup(-474412921));
        }

        public override DXProjectImage GetMinimapImage(ZXEntity entity)
        {
            if (this.EntityTemplate == null)
                return null;
            return (this.EntityTemplate.Entity as ZXEntity).GetPortraitImage();
        }
        #endregion

        #region Methods
        protected override void OnExecute(ZXEntity sender, ZXCommandTarget target)
        {
            ZXEntity entity = Entity;
            if (entity == null)
                return;
            if (entity is Structure)
            {
                // Structures go through the shared building placement with this slot's template.
                Build.PlaceBuilding(sender, target, entity.GetType(), true, true, EntityTemplate);
                // When CanExecute fails at this point, the selection's command state is reset.
                if (!CanExecute(sender))
                    SelectionController.GetInstance().ResetCommandState();
            }
            else if (entity is Unit)
            {
                // An unbuildable target cell plays a click and returns before the charge below, so
                // no points are spent.
                if (!(EntityTemplate.Entity as ZXEntity).CanBuildAt(target.GetCell().X, target.GetCell().Y))
                {
                    SoundManager.Instance.PlayInterfaceClick();
                    return;
                }
                Unit unit = EntityTemplate.CreateInstance(null) as Unit;
                unit.Cell = target.GetCell();
                if (DXRandom.Global.NextBool())
                    unit.CellY = unit.CellY;
                else
                    unit.CellX = unit.CellX;
                // Moves the unit to the nearest available cell, and keeps the target cell when
                // none is found.
                Point? freeCell = DXWorldGrid.GetNearestAvailableCell(unit.Cell, true, 1000);
                if (freeCell.HasValue)
                    unit.Cell = freeCell.Value;
                SoundManager.Instance.PlayUniqueSoundFromList(ZXSoundCategory.UnitVoices, ZXUniqueSoundType.EntityVoice, unit.GetDefaultParams().SoundsOnCreation);
                // Veteran status applies only when the level makes all units veteran and the
                // slot's entity is a Human that can be veteran.
                if (ZXLevelState.GetCurrent().AllUnitsVeteran)
                {
                    if (Entity is Human h && h.CanBeVeteran)
                        unit.IsVeteran = true;
                }
                unit.InvokeAddToScene();
            }
            // The charge comes after the placement, using the same cost that CanExecute checked.
            ZXMissionState.GetCurrentMissionState().EmpirePointsUsed += Entity.GetDefaultParams().EmpirePointsCost;
        }
        #endregion

        #region Target and progress
        public override ZXTypeOfCommandTarget TargetType
        {
            get
            {
                var template = EntityTemplate;
                // Structures take an area target and units a single cell; an empty slot or any
                // other entity takes none.
                if (template == null)
                    return ZXTypeOfCommandTarget.None;
                if (template.Entity is Structure)
                    return ZXTypeOfCommandTarget.CellArea;
                else if (template.Entity is Unit)
                    return ZXTypeOfCommandTarget.Cell;
                return ZXTypeOfCommandTarget.None;
            }
        }

        public override ZXCommandProgessType ProgressType
        {
            get
            {
                return ZXCommandProgessType.Inmediate;
            }
        }

        public override bool Cancelable
        {
            get { return true; }
        }
        #endregion

        #region Cost
        public override ZXResourcesCost? GetResourcesCostOfCommand(ZXEntity entExecuter)
        {
            return null;
        }
        #endregion
    }
}
