/*
 * Turns one level bonus slot into a command. The slot number selects a template from the level
 * state, and that template's entity decides the title, icon, target type and behaviour. A
 * structure bonus targets a cell area and is placed through Build.PlaceBuilding. A unit bonus
 * needs no target and is spawned beside the command center. In both cases ConsumeBonus is then
 * called on the level state; EntityCommand is the abstract base that exposes the entity a command
 * stands for.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using DXVision;

using ZX.Components;
using ZX.Entities;

namespace ZX
{
    namespace Commands
    {
        sealed class EntityBonusCreation : EntityCommand
        {
            /// <summary>
            /// Slot index, set through the constructor or NSlot. It is read on every template
            /// lookup, so the command follows whatever the level state currently holds in that
            /// slot.
            /// </summary>
            private int m_nSlot;

            public EntityBonusCreation()
                : base()
            {
                SetDefaultParams(new ZXCommandDefaultParams());
            }

            public EntityBonusCreation(int nSlot)
                : this()
            {
                this.NSlot = nSlot;
            }

            // Index of the bonus
            public int NSlot
            {
                get { return m_nSlot; }
                set { m_nSlot = value; }
            }

            public DXEntityTemplate EntityTemplate
            {
                get
                {
                    return ZXLevelState.GetCurrent().GetBonusTemplate(NSlot);
                }
            }

            /// <summary>
            /// Null when the slot has no template or when the template's entity is not a ZXEntity.
            /// </summary>
            public override ZXEntity Entity
            {
                get
                {
                    DXVision.DXEntityTemplate template = EntityTemplate;
                    
                    if (template == null)
                        return null;

                    return template.Entity as ZXEntity;
                }
            }

            /// <summary>
            /// True only for a structure bonus whose MaxInstances is 0 and that still has at least
            /// one use left in the level state.
            /// </summary>
            public override bool MultipleUses
            {
                get
                {
                    return 
                        Entity != null &&
                        Entity is Structure &&
                        Entity.GetDefaultParams().MaxInstances == 0 &&
                        ZXLevelState.GetCurrent().GetBonusUses(EntityTemplate) > 0;
                }
            }

            public override ZXCommandCategory Category
            {
                get
                {
                    return ZXCommandCategory.Bonus;
                }
            }

            /// <summary>
            /// Integer division leaves a gap after every fourth slot counting from 1. Slots 1 to 4
            /// give 1 to 4, slot 5 gives 4/4 + 5 = 6, slot 8 gives 9 and slot 9 gives 8/4 + 9 = 11.
            /// Slot 0 gives -1/4 = 0, so 0.
            /// </summary>
            public override int PanelPosition
            {
                get
                {
                    return (NSlot - 1)/4 + NSlot;
                }
            }

            public override bool CanStart(ZXEntity a)
            {
                if (this.EntityTemplate == null)
                    return false;
                
                return true;
            }

            public override bool CanExecute(ZXEntity a)
            {
                // Both the template and its ZXEntity must exist before the base checks run.
                if (this.EntityTemplate == null || this.Entity == null)
                    return false;

                if(!base.CanExecute(a))
                    return false;

                return true;
            }

            public override string GetTitle(ZXEntity a)
            {
                ZXEntity entity = this.Entity;

                if (entity == null)
                    return string.Empty;

                if (entity is Structure)
                {
                    return string.Format(Translate(StringTable.Lookup(-474413521)), entity.GetDefaultParams().Name);
                }
                else if (entity is Unit)
                {
                    return string.Format(Translate(StringTable.Lookup(-474413091)), entity.GetDefaultParams().Name);
                }
                else
                {
                    return StringTable.Lookup(-474412269);
                }
            }

            public override string GetDescription(ZXEntity a)
            {
                ZXEntity entity = this.Entity;

                if (entity == null)
                    return string.Empty;

                return entity.GetDefaultParams().Description;
            }

            public override int TargetSize
            {
                get
                {
                    // Side length of the placement area: the entity's cell width, or 1 when there
                    // is no entity.
                    ZXEntity entity = this.Entity;

                    if (entity == null)
                        return 1;

                    return entity.CellSize.Width;
                }
            }

            public override string GetTargetHint(ZXEntity a)
            {
                ZXEntity entity = this.Entity;

                if (entity == null)
                    return string.Empty;

                if (entity is Structure)
                    return Translate(StringTable.Lookup(-474412921));
                else
                    return string.Empty;
            }

            public override DXProjectImage GetMinimapImage(ZXEntity a)
            {
                if (EntityTemplate == null)
                    return null;

                return (EntityTemplate.Entity as ZXEntity).GetPortraitImage(); ;
            }

            protected override void OnExecute(ZXEntity a, ZXCommandTarget b)
            {
                ZXEntity entity = this.Entity;

                if (entity == null)
                    return;

                if (entity is Structure)
                {
                    // Structures are placed at the chosen target by Build.PlaceBuilding. Uses are
                    // read before ConsumeBonus runs, so a count of 1 means this placement spends
                    // the last use, and the command state is reset.
                    Build.PlaceBuilding(a, b, entity.GetType(), true, false, null);

                    if (ZXLevelState.GetCurrent().GetBonusUses(EntityTemplate) == 1)
                        SelectionController.GetInstance().ResetCommandState();
                }
                else if (entity is Unit)
                {
                    // Units start on the command center cell, which must have a value, and move 3
                    // cells along Y or X with even odds. They then shift to the nearest available
                    // cell when one is found, and otherwise keep the offset cell.
                    Unit unit = EntityTemplate.CreateInstance() as Unit;

                    unit.Cell = ZXLevelState.GetCurrent().CurrentCommandCenterCell.Value;

                    if (DXRandom.Global.NextBool())
                        unit.CellY += 3;
                    else
                        unit.CellX += 3;

                    var nearestCell = DXWorldGrid.GetNearestAvailableCell(unit.Cell);

                    if (nearestCell != null)
                        unit.Cell = nearestCell.Value;

                    SoundManager.Instance.PlayUniqueSoundFromList(ZXSoundCategory.UnitVoices, ZXUniqueSoundType.EntityVoice, unit.GetDefaultParams().SoundsOnCreation);

                    // Veteran status needs AllUnitsVeteran and a template entity that is a Human
                    // with CanBeVeteran. Any other entity gives null, which GetValueOrDefault
                    // turns into false.
                    if (ZXLevelState.GetCurrent().AllUnitsVeteran)
                    {
                        if (((this.Entity as Human)?.CanBeVeteran).GetValueOrDefault())
                            unit.IsVeteran = true;
                    }

                    // The unit enters the scene only after its position, voice and veteran flag
                    // are set.
                    unit.InvokeAddToScene();
                }

                // Runs for both entity kinds, after placing or spawning.
                ZXLevelState.GetCurrent().ConsumeBonus(EntityTemplate);
            }

            /// <summary>
            /// Only structure bonuses ask for a cell area; unit bonuses and empty slots need no
            /// target.
            /// </summary>
            public override ZXTypeOfCommandTarget TargetType
            {
                get
                {
                    DXVision.DXEntityTemplate template = EntityTemplate;

                    if (template == null)
                        return ZXTypeOfCommandTarget.None;

                    if (template.Entity is Structure)
                        return ZXTypeOfCommandTarget.CellArea;

                    if (template.Entity is Unit)
                        return ZXTypeOfCommandTarget.None;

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
                get
                {
                    return true;
                }
            }

            public override ZXResourcesCost? GetResourcesCostOfCommand(ZXEntity a)
            {
                ZXEntity entity = this.Entity;

                if (entity == null)
                    return null;

                // Starts from the type's full cost and zeroes Gold, Iron, Wood, Oil and Stone, so
                // any other fields of that cost are still reported. A missing entity gives null.
                ZXResourcesCost resourcesCost = ZXResourcesCost.FromType(entity.GetType());

                resourcesCost.Gold = 0;
                resourcesCost.Iron = 0;
                resourcesCost.Wood = 0;
                resourcesCost.Oil = 0;
                resourcesCost.Stone = 0;

                return resourcesCost;
            }
        }

        /// <summary>
        /// Base for commands that stand for a particular entity; subclasses supply that entity
        /// through Entity.
        /// </summary>
        abstract class EntityCommand : ZXCommand
        {
            protected EntityCommand() : base()
            {
            }

            public abstract ZXEntity Entity { get; }
		}
	}
}
