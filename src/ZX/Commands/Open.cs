using System.Drawing.Imaging;


using DXVision;

using ZX.Entities;

namespace ZX.Commands
{
    /// <summary>
    /// Toggles a gate between open and closed; title and description describe the opposite of the
    /// current state.
    /// </summary>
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

        public override string GetTitle(ZXEntity a)
        {
			if (a == null)
            {
                return Translate(StringTable.Lookup(-474413848));
            }
            
			if ((a as Gate).Open)
            {
                return Translate(StringTable.Lookup(-474413928));
            }
			else
            {
                return Translate(StringTable.Lookup(-474413848));
            }
        }

        public override string GetDescription(ZXEntity a)
        {
			// Assumes the entity is a Gate.
			if ((a as Gate).Open)
            {
                return Translate(StringTable.Lookup(-474413943));
            }
			else
            {
                return Translate(StringTable.Lookup(-474413917));
            }
        }
        
        protected override void OnExecute(ZXEntity a, ZXCommandTarget b)
        {	
			if (a is Gate)
			{
				(a as Gate).Open = !(a as Gate).Open;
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
