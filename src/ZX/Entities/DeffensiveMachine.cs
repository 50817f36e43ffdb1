using DXVision;

namespace ZX.Entities
{
	internal abstract class DeffensiveMachine : DeffensiveStructure
	{
		#region Inicial

		/// <summary>Inicializa uma nova instância de <see cref="DeffensiveMachine"/>.</summary>
		protected DeffensiveMachine()
		{
		}

		#endregion
	}
}
