/*
 * Provides an immediate, untargeted base for commands that set a ZXTargetPriorityType chosen by
 * the subclass. An entity that allows it gets the priority directly; otherwise a CUnitsHolder
 * passes it to each unit inside. IsPreconditionMet reports whether that priority is already in
 * effect. CanStart, OnExecute and IsPreconditionMet catch every exception, returning false or
 * doing nothing.
 */
using System.Linq;

using DXVision;


using ZX.Entities;
using ZX.Components;

namespace ZX.Commands
{
	abstract class SetTargetPriorityCommand : ZXCommand
	{
		#region Construct

		protected SetTargetPriorityCommand()
		{}

		#endregion

		#region Overrides. Proiedades

		public override int PanelPosition
		{
			// Each subclass's button goes at 11 plus the numeric value of its priority, so
			// different priorities get different slots.
			get { return 11 + (int)GetTargetPriority(); }
		}

		public override ZXTypeOfCommandTarget TargetType
		{
			get { return ZXTypeOfCommandTarget.None; }
		}

		public override ZXCommandProgessType ProgressType
		{
			get { return ZXCommandProgessType.Inmediate; }
		}

		public override bool ResetMemModesAfterSelectingTarget
		{
			get { return false; }
		}

		#endregion

		#region Overrides. Metodos

		protected abstract ZXTargetPriorityType GetTargetPriority();

		public override bool CanStart(ZXEntity entity)
		{
			try
			{
				if(entity.CanSetTargetPriority)
					return true;

				CUnitsHolder holder = entity.GetComponent<CUnitsHolder>();
				// A holder qualifies only when at least one slot is used; anything else cannot
				// start.
				if(holder != null)
					return holder.NSlotsUsed > 0;

				return false;
			}
			catch
			{
				return false;
			}
		}

		public override bool CanExecute(ZXEntity entity)
		{
			return true;
		}

		protected override void OnExecute(ZXEntity entity, ZXCommandTarget target)
		{
			try
			{
				if(entity.CanSetTargetPriority)
				{
					entity.TargetPriority = GetTargetPriority();
				}
				else
				{
					CUnitsHolder holder = entity.GetComponent<CUnitsHolder>();
					if(holder != null)
					{
						foreach(DXEntity unit in holder.UnitsInside)
							(unit as ZXEntity).TargetPriority = GetTargetPriority();
					}
				}
			}
			catch
			{
			}
		}

		public override string GetTitle(ZXEntity entity)
		{
			return TextHelper.ToDisplayName(GetTargetPriority());
		}

		public override string GetDescription(ZXEntity entity)
		{
			return TextHelper.ToTargetPriorityLabel(GetTargetPriority());
		}

		public override bool IsPreconditionMet(ZXEntity entity)
		{
			try
			{
				if(entity.CanSetTargetPriority)
					return entity.TargetPriority == GetTargetPriority();

				CUnitsHolder holder = entity.GetComponent<CUnitsHolder>();
				// For a holder with no units inside, All returns true, so the precondition counts
				// as met.
				if(holder != null)
					return holder.UnitsInside.All(a => (a as ZXEntity).TargetPriority == GetTargetPriority());

				return false;
			}
			catch
			{
				return false;
			}
		}

		#endregion
	}
}
