/*
 * The pause variant of ModifyProduction: executing it sets DisabledManually to true.
 */
using DXVision;

using ZX.Entities;

namespace ZX
{
	namespace Commands
	{
		sealed class PauseProduction : ModifyProduction
		{
			public PauseProduction()
				: base()
			{
			}

            protected override bool IsResumeMode()
            {
                return false;
            }
        }
	}
}
