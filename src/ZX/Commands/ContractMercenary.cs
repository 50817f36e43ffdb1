/*
 * Hires a mercenary from the first inn in the game. Each instance is bound to a one-based slot in
 * the inn's mercenary template list, which is read afresh on each access, so removing a hired
 * entry shifts the later slots down. Executing spawns the unit near the inn's centre and makes it
 * veteran when it can be. It then removes the template from the list and, if the executer has a
 * rally point, sends the unit along it. The price is gold only, scaled by the executer's mercenary
 * cost factor.
 */
using DXVision;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using ZX.Components;
using ZX.Entities;

namespace ZX.Commands
{
    internal sealed class ContractMercenary : EntityCommand
    {
        #region Fields
        private int nSlot;
        #endregion

        #region Lifecycle
        public ContractMercenary()
        {
            SetDefaultParams(new ZXCommandDefaultParams());
        }
        public ContractMercenary(int a) : this()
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

        public TheInn Inn
        {
            get
            {
                // With no inn in the game, every slot is empty and CanStart fails.
                return DXGame.Current.EntitiesOfType<TheInn>().FirstOrDefault();
            }
        }

        public DXEntityTemplate EntityTemplate
        {
            get
            {
                if (this.Inn == null)
                    return null;
                // Slots beyond the current list length are empty; after a hire the list shrinks by
                // one.
                if (this.Inn.GetMercenaryTemplates().Count < NSlot)
                    return null;
                return this.Inn.GetMercenaryTemplates()[NSlot - 1];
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
                // Reports single use; each hire also removes the slot's template.
                return false;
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
                // Same layout as the empire slots, with a gap after every four, so slot 5 sits at
                // position 6.
                return (this.NSlot - 1) / 4 + this.NSlot;
            }
        }

        #endregion

        #region CanBeApplied
        public override bool CanStart(ZXEntity entExecuter)
        {
            if (EntityTemplate == null)
                return false;
            return true;
        }

        public override bool CanExecute(ZXEntity entExecuter)
        {
            if (EntityTemplate == null || Entity == null)
                return false;
            // The base EntityCommand check still applies here, whereas ContractEmpireResource
            // replaces it with its empire point test.
            if (!base.CanExecute(entExecuter))
                return false;
            return true;
        }
        #endregion

        #region Description, help, hotkeys and images
        public override string GetTitle(ZXEntity entExecuter)
        {
            var entity = Entity;
            if (entity == null)
                return string.Empty;
            // Veteran-capable mercenaries get an extra translated suffix added to the name inside
            // the title.
            if (entity.CanBeVeteran)
                return string.Format(Translate(StringTable.Lookup(-474412681)), entity.GetDefaultParams().Name + StringTable.Lookup(-474412778) + Translate(StringTable.Lookup(-474412769)) + StringTable.Lookup(-474403729));
            return string.Format(Translate(StringTable.Lookup(-474412681)), entity.GetDefaultParams().Name);
        }

        public override string GetDescription(ZXEntity entExecuter)
        {
            if (Entity == null)
                return string.Empty;
            return Translate(StringTable.Lookup(-474412795));
        }

        public override DXProjectImage GetMinimapImage(ZXEntity entity)
        {
            if (this.EntityTemplate == null)
                return null;
            return (this.EntityTemplate.Entity as ZXEntity).GetPortraitImage();
        }
        #endregion

        #region Methods
        protected override void OnExecute(ZXEntity entExecuter, ZXCommandTarget b)
        {
            if (Entity == null)
                return;
            Unit unit = EntityTemplate.CreateInstance(null) as Unit;
            // Starts from the inn cell offset by half its template size, truncated: a 4x4 inn
            // gives +2,+2.
            Size size = new Size((int)Inn.Template.Width, (int)Inn.Template.Height);
            unit.Cell = Inn.Cell.Add(size.Width / 2, size.Height / 2);
            // For an odd width the offset grows by one more cell on both axes: a 3x3 inn gives
            // 1+1=2.
            if (size.Width % 2 == 1)
                unit.Cell = unit.Cell.Add(1, 1);
            if (unit.CanBeVeteran)
                unit.IsVeteran = true;

            // Then pulls the cell back by a random 0 to height cells on Y, or 0 to width cells on
            // X, which spreads hires around the inn.
            if (DXRandom.Global.NextBool())
                unit.CellY -= DXRandom.Global.Next(size.Height+1);
            else
                unit.CellX -= DXRandom.Global.Next(size.Width+1);
            // If that cell is taken, the search for a free cell starts from the executer's cell
            // rather than from the computed one.
            if(!DXWorldGrid.IsCellAvailable(unit.Cell))
            {
                var freeCell = DXWorldGrid.GetNearestAvailableCell(entExecuter.Cell, true, 1000);
                if (!freeCell.HasValue)
                    freeCell = entExecuter.Cell;
                else
                    unit.Cell = freeCell.Value;
            }
            SoundManager.Instance.PlayUniqueSoundFromList(ZXSoundCategory.UnitVoices, ZXUniqueSoundType.EntityVoice, unit.GetDefaultParams().SoundsOnCreation);
            unit.InvokeAddToScene();
            // The template is removed only after the unit exists, because EntityTemplate reads the
            // same index; the later slots then shift down by one.
            Inn.GetMercenaryTemplates().RemoveAt(NSlot - 1);

            // A rally point on the executer carries over to the new unit. The unit travels to the
            // next waypoint, and its own path starts at its position followed by the executer's
            // points.
            var innRallyPoint = entExecuter.GetComponent<CRallyPoint>();
            if(innRallyPoint!=null)
            {
                var waypoint = innRallyPoint.GetNextWaypoint();
                if (waypoint.HasValue)
                {
                    var commandable = unit.GetComponent<CCommandable>();
                    commandable.SetCurrentCommand(FindFirstCommand<Travel>());
                    commandable.commandTarget.TargetPosition = innRallyPoint.GetNextWaypoint().Value;

                    var unitRallyPoint = unit.AddComponent<CRallyPoint>();
                    unitRallyPoint.ClearPath();
                    unitRallyPoint.AddPoint(unit.Position, -1);
                    unitRallyPoint.Path.AddRange(innRallyPoint.Path);
                }
            }
            // The level state is told about the unit after it is in the scene.
            ZXLevelState.GetCurrent().OnNewUnit(unit);
        }
        #endregion

        #region Progress
        public override ZXCommandProgessType ProgressType
        {
            get
            {
                return ZXCommandProgessType.Inmediate;
            }
        }
        #endregion

        #region Cost
        public override ZXResourcesCost? GetResourcesCostOfCommand(ZXEntity entExecuter)
        {
            if (Entity == null)
                return null;
            // Gold is the type's base gold times the executer's mercenary factor, times a further
            // 1.5 for veteran-capable units. For example, 100 gold with factor 1.2 gives 120, or
            // 180 for a veteran. Math.Round rounds halves to even.
            ZXResourcesCost zXResourcesCost = ZXResourcesCost.FromType(Entity.GetType());
            if (Entity.CanBeVeteran)
                zXResourcesCost.Gold = (int)Math.Round(zXResourcesCost.Gold * entExecuter.GetDefaultParams().FactorCostMercenaries * 1.5f);
            else
                zXResourcesCost.Gold = (int)Math.Round(zXResourcesCost.Gold * entExecuter.GetDefaultParams().FactorCostMercenaries);
            // Every other resource is zeroed, so only gold is charged.
            zXResourcesCost.Iron = 0;
            zXResourcesCost.Wood = 0;
            zXResourcesCost.Oil = 0;
            zXResourcesCost.Stone = 0;
            return zXResourcesCost;
        }
        #endregion
    }
}
