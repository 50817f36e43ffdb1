/*
 * An abstract human base with two sealed variants. It opts out of the pathfinding cache, keeps the
 * base component list and does nothing per frame.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace ZX.Entities
{
    internal abstract class WorkerRunner : Human
    {
        #region Init

        protected WorkerRunner()
        {
        }
        #endregion

        public override bool AllowUsePathfindingCache => false;
        public override List<Type> DefaultComponents => base.DefaultComponents;
        /// <summary>
        /// The base is not called here, so any Human update logic is skipped.
        /// </summary>
        protected override void OnUpdate()
        {
        }
    }

    internal sealed class WorkerRunner_A : WorkerRunner
    {
        public WorkerRunner_A()
        {
        }
    }
    internal sealed class WorkerRunner_B : WorkerRunner
    {
        public WorkerRunner_B()
        {
        }
    }
}
