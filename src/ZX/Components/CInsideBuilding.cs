/*
 * Declares a component that has only a description string and an empty constructor and adds no
 * behaviour of its own.
 */
using System.Collections.Concurrent;
using DXVision;
using ZX.Entities;
using ZX.GameSystems;

namespace ZX.Components
{
    internal sealed class CInsideBuilding : ZXComponent
    {
        public override string Description => "Provides this entity with a light to generate patterns in the scene";

        public CInsideBuilding()
        {
        }
    }
}
