// Stand-in for the DXVision engine: a behaviour tree over the data T and the node combinators the game
// builds its trees with. The whole tree is evaluated again from the root on each Run.
using System;
using System.Linq;

namespace DXVision
{
    public abstract class DXBehaviour<T> where T : DXBehaviourData, new()
    {
        static readonly Random random = new Random();

        T data;

        public T Data
        {
            get
            {
                if (data == null)
                {
                    data = new T();
                    data.Init();
                }
                return data;
            }
        }

        public abstract DXNode<T> Root { get; }

        public virtual IARes Run()
        {
            T d = Data;
            d.Tick++;
            return Root.Execute(d);
        }

        public static DXNode<T> Success = new DXNode<T>("Success", d => IARes.Succeeded);
        public static DXNode<T> Fail = new DXNode<T>("Fail", d => IARes.Failed);

        public static DXNode<T> New(string name, Func<T, IARes> run, Action<T> onEnter = null, Action<T> onExit = null)
        {
            return new DXNode<T>(name, run, onEnter, onExit);
        }

        public static DXNode<T> New(string name, DXNode<T> body, DXNode<T> onEnter = null, DXNode<T> onExit = null)
        {
            return new DXNode<T>(name, body.Execute,
                onEnter == null ? (Action<T>)null : d => onEnter.Execute(d),
                onExit == null ? (Action<T>)null : d => onExit.Execute(d));
        }

        public static DXNode<T> FullSequence(params DXNode<T>[] nodes)
        {
            return new DXNode<T>(string.Join(" & ", nodes.Select(n => n.Name)), d =>
            {
                foreach (var node in nodes)
                {
                    IARes r = node.Execute(d);
                    if (r != IARes.Succeeded) return r;
                }
                return IARes.Succeeded;
            });
        }

        public static DXNode<T> FullSelector(params DXNode<T>[] nodes)
        {
            return new DXNode<T>(string.Join(" | ", nodes.Select(n => n.Name)), d =>
            {
                foreach (var node in nodes)
                {
                    IARes r = node.Execute(d);
                    if (r != IARes.Failed) return r;
                }
                return IARes.Failed;
            });
        }

        /// <summary>A sequence that goes on from the child that was Running, until ResetMemNodes.</summary>
        public static DXNode<T> MemSequence(params DXNode<T>[] nodes)
        {
            DXNode<T> self = null;
            self = new DXNode<T>("Mem(" + string.Join(", ", nodes.Select(n => n.Name)) + ")", d =>
            {
                for (int i = d.StateOf(self).Memory; i < nodes.Length; i++)
                {
                    IARes r = nodes[i].Execute(d);
                    if (r == IARes.Running)
                    {
                        d.StateOf(self).Memory = i;
                        return r;
                    }
                    if (r == IARes.Failed)
                    {
                        d.StateOf(self).Memory = 0;
                        return r;
                    }
                }
                d.StateOf(self).Memory = 0;
                return IARes.Succeeded;
            });
            return self;
        }

        /// <summary>Repeats the child, one pass a tick, until it fails; then succeeds.</summary>
        public static DXNode<T> UntilFail(DXNode<T> node)
        {
            return new DXNode<T>("UntilFail(" + node.Name + ")", d => node.Execute(d) == IARes.Failed ? IARes.Succeeded : IARes.Running);
        }

        public static DXNode<T> AlwaysSuccess(DXNode<T> node)
        {
            return new DXNode<T>("AlwaysSuccess(" + node.Name + ")", d => { node.Execute(d); return IARes.Succeeded; });
        }

        public static DXNode<T> AlwaysRunning(DXNode<T> node)
        {
            return new DXNode<T>("AlwaysRunning(" + node.Name + ")", d => { node.Execute(d); return IARes.Running; });
        }

        public static DXNode<T> AlwaysSuccessOrRunning(DXNode<T> node)
        {
            return new DXNode<T>("AlwaysSuccessOrRunning(" + node.Name + ")", d => node.Execute(d) == IARes.Running ? IARes.Running : IARes.Succeeded);
        }

        /// <summary>Runs both children each tick: fails when one fails, succeeds when both have succeeded.</summary>
        public static DXNode<T> ParallelSequence(DXNode<T> a, DXNode<T> b)
        {
            return new DXNode<T>("Parallel(" + a.Name + ", " + b.Name + ")", d =>
            {
                IARes ra = a.Execute(d);
                IARes rb = b.Execute(d);
                if (ra == IARes.Failed || rb == IARes.Failed) return IARes.Failed;
                return ra == IARes.Succeeded && rb == IARes.Succeeded ? IARes.Succeeded : IARes.Running;
            });
        }

        public static DXNode<T> RandomWithWeights(int w1, DXNode<T> n1, int w2, DXNode<T> n2)
        {
            return RandomWithWeights(new[] { w1, w2 }, new[] { n1, n2 });
        }

        public static DXNode<T> RandomWithWeights(int w1, DXNode<T> n1, int w2, DXNode<T> n2, int w3, DXNode<T> n3)
        {
            return RandomWithWeights(new[] { w1, w2, w3 }, new[] { n1, n2, n3 });
        }

        public static DXNode<T> RandomWithWeights(int w1, DXNode<T> n1, int w2, DXNode<T> n2, int w3, DXNode<T> n3, int w4, DXNode<T> n4)
        {
            return RandomWithWeights(new[] { w1, w2, w3, w4 }, new[] { n1, n2, n3, n4 });
        }

        /// <summary>Picks a child by weight when entered, and keeps it while it is Running.</summary>
        static DXNode<T> RandomWithWeights(int[] weights, DXNode<T>[] nodes)
        {
            DXNode<T> self = null;
            self = new DXNode<T>("Random(" + string.Join(", ", nodes.Select(n => n.Name)) + ")",
                d => nodes[d.StateOf(self).Choice].Execute(d),
                d =>
                {
                    int pick = random.Next(weights.Sum());
                    int i = 0;
                    while (pick >= weights[i])
                        pick -= weights[i++];
                    d.StateOf(self).Choice = i;
                });
            return self;
        }

        /// <summary>Waits Data.WaitDuration milliseconds of game time.</summary>
        public static DXNode<T> Wait()
        {
            return WaitFor("Wait", d => d.WaitDuration);
        }

        public static DXNode<T> Wait(int ms)
        {
            return WaitFor("Wait(" + ms + ")", d => ms);
        }

        public static DXNode<T> WaitSeconds(float seconds)
        {
            return WaitFor("WaitSeconds(" + seconds + ")", d => (int)(seconds * 1000));
        }

        public static DXNode<T> WaitSeconds(float min, float max)
        {
            return WaitFor("WaitSeconds(" + min + ", " + max + ")", d => (int)((min + random.NextDouble() * (max - min)) * 1000));
        }

        static DXNode<T> WaitFor(string name, Func<T, int> duration)
        {
            DXNode<T> self = null;
            self = new DXNode<T>(name,
                d => DX.Now - d.StateOf(self).Started >= d.StateOf(self).Duration ? IARes.Succeeded : IARes.Running,
                d =>
                {
                    var state = d.StateOf(self);
                    state.Started = DX.Now;
                    state.Duration = duration(d);
                });
            return self;
        }
    }
}
