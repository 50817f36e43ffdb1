// Stand-in for the DXVision engine: the per-entity state of a behaviour tree. The nodes are shared
// statics, so each node's last result, wait start and memory live here, keyed by the node.
using System.Collections.Generic;

namespace DXVision
{
    public class DXBehaviourData
    {
        internal sealed class NodeState
        {
            public IARes Status;
            public int Tick;
            public int Started;
            public int Duration;
            public int Memory;
            public int Choice;
        }

        readonly Dictionary<object, NodeState> states = new Dictionary<object, NodeState>();

        internal int Tick;

        public int WaitDuration { get; set; }

        internal NodeState StateOf(object node)
        {
            if (!states.TryGetValue(node, out NodeState state))
                states[node] = state = new NodeState { Tick = -2 };
            return state;
        }

        public virtual void Init()
        {
        }

        protected virtual void OnReset()
        {
        }

        public void ResetState()
        {
            states.Clear();
            WaitDuration = 0;
            OnReset();
        }

        public void ResetMemNodes()
        {
            foreach (var state in states.Values)
                state.Memory = 0;
        }

        public void OnPoolNew()
        {
            ResetState();
            Init();
        }

        public void OnPoolFree()
        {
            ResetState();
        }
    }
}
