// Stand-in for the path finder library (Algorithms.HeuristicFormula): how PathFinderFast estimates the distance still to go.
namespace Algorithms
{
    public enum HeuristicFormula
    {
        /// <summary>dx + dy: the steps left when moving only along the axes.</summary>
        Manhattan = 1,

        /// <summary>max(dx, dy): the steps left when diagonal steps are allowed (the code selects it as 7).</summary>
        Chebyshev = 7,
    }
}
