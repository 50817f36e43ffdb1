// Stand-in for the DXVision engine: a behaviour-tree node. It runs `run` on each tick; `onEnter` when it
// is entered fresh (it was not Running on the previous tick) and `onExit` when it completes.
// A node without `run` succeeds after its enter action. `&` is a sequence, `|` a selector, `!` inverts.
using System;

namespace DXVision
{
    public class DXNode<T> where T : DXBehaviourData, new()
    {
        readonly Func<T, IARes> run;
        readonly Action<T> onEnter;
        readonly Action<T> onExit;

        public string Name { get; }

        public DXNode(string name, Func<T, IARes> run, Action<T> onEnter = null, Action<T> onExit = null)
        {
            Name = name;
            this.run = run;
            this.onEnter = onEnter;
            this.onExit = onExit;
        }

        public IARes Execute(T data)
        {
            var state = data.StateOf(this);
            bool fresh = state.Status != IARes.Running || state.Tick < data.Tick - 1;
            if (fresh)
            {
                state.Memory = 0;
                onEnter?.Invoke(data);
            }
            IARes result = run == null ? IARes.Succeeded : run(data);
            state = data.StateOf(this);
            state.Status = result;
            state.Tick = data.Tick;
            if (result != IARes.Running)
                onExit?.Invoke(data);
            return result;
        }

        public static DXNode<T> operator &(DXNode<T> a, DXNode<T> b)
        {
            return DXBehaviour<T>.FullSequence(a, b);
        }

        public static DXNode<T> operator |(DXNode<T> a, DXNode<T> b)
        {
            return DXBehaviour<T>.FullSelector(a, b);
        }

        public static DXNode<T> operator !(DXNode<T> a)
        {
            return new DXNode<T>("!" + a.Name, d =>
            {
                IARes r = a.Execute(d);
                return r == IARes.Running ? r : (r == IARes.Succeeded ? IARes.Failed : IARes.Succeeded);
            });
        }
    }
}
