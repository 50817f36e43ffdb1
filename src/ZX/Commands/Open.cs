/*
 * Toggles a gate's Open flag as an immediate command that takes no target and cannot be queued.
 * Title and description follow the gate's current state.
 */
using System.Drawing.Imaging;


using DXVision;

using ZX.Entities;

namespace ZX.Commands
{
    sealed class Open : ZXCommand
    {
        public Open()
            : base()
        { }

        public override ZXTypeOfCommandTarget TargetType
        {
            get
            {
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

        public override string GetTitle(ZXEntity entExecuter)
        {
			// Without an executer the title is the same as for a closed gate.
			if (entExecuter == null)
            {
                return Translate(StringTable.Lookup(-474413848));
            }
            
			// A non-null executer must be a Gate, because the result of the as cast is
			// dereferenced. GetDescription has the same requirement, even for null.
			if ((entExecuter as Gate).Open)
            {
                return Translate(StringTable.Lookup(-474413928));
            }
			else
            {
                return Translate(StringTable.Lookup(-474413848));
            }
        }

        public override string GetDescription(ZXEntity entExecuter)
        {
			if ((entExecuter as Gate).Open)
            {
                return Translate(StringTable.Lookup(-474413943));
            }
			else
            {
                return Translate(StringTable.Lookup(-474413917));
            }
        }
        
        protected override void OnExecute(ZXEntity entExecuter, ZXCommandTarget b)
        {	
			// Executers that are not gates are ignored.
			if (entExecuter is Gate)
			{
				(entExecuter as Gate).Open = !(entExecuter as Gate).Open;
			}	
        }

        public override bool CanBeQueued
        {
            get
            {
                return false;
            }
        }
    }
}
