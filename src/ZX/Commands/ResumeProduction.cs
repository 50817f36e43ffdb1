/*
 * Makes ModifyProduction run in resume mode by returning true from IsResumeMode.
 */
using DXVision;
using ZX.Entities;

namespace ZX.Commands
{
	sealed class ResumeProduction : ModifyProduction
	{
		#region Construct

		public ResumeProduction()
		{
			
		}

		#endregion

		#region Overrides. Metodos

		protected override bool IsResumeMode()
		{
			return true;
		}

		#endregion
	}
}
