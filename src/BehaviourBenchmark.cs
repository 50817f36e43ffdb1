/*
 * Benchmarks the behaviour tree by running one MyBehabiour instance 10000 times over a static
 * tree. The tree joins three nodes with the & operator: a set-max node, a count-up node and an
 * always-succeed node. Each node receives a MyData: the set-max node's init delegate writes 5 into
 * IMax, and the count-up node raises Count toward that limit.
 */
using System;
using System.Linq;
using DXPlatform;
using DXVision;
using DXVision.Extensions;
using DXVision.GUI;

internal static class BehaviourBenchmark {
    public static void Noop() {
    }

    /// <summary>
    /// Calls Run on the same instance 10000 times, so the tree and its data object are reused
    /// across every call.
    /// </summary>
    private static void RunBenchmark() {
        var myBehabiour1 = new BehaviourBenchmark.MyBehabiour();
        for (var index = 0; index < 10000; ++index)
            myBehabiour1.Run();
    }

    private sealed class MyBehabiour : DXVision.DXBehaviour<BehaviourBenchmark.MyData> {
        public static DXVision.DXNode<BehaviourBenchmark.MyData> AlwaysSucceedNode =
            new DXVision.DXNode<BehaviourBenchmark.MyData>(StringTable.Lookup(-474439441),
                new System.Func<BehaviourBenchmark.MyData, DXVision.IARes>(BehaviourBenchmark.MyBehabiour.DelegateCache.Instance.AlwaysSucceed),
                new System.Action<BehaviourBenchmark.MyData>(BehaviourBenchmark.MyBehabiour.DelegateCache.Instance.NoOpInit),
                new System.Action<BehaviourBenchmark.MyData>(BehaviourBenchmark.MyBehabiour.DelegateCache.Instance.NoOpReset));
        /// <summary>
        /// With IMax 5 and Count 0, the first five calls return Running as Count goes 1 to 5, and
        /// the sixth returns Succeeded; an IMax of 0 or less succeeds at once. The third delegate
        /// zeroes Count and the fourth zeroes IMax.
        /// </summary>
        public static DXVision.DXNode<BehaviourBenchmark.MyData> CountUpNode =
            new DXVision.DXNode<BehaviourBenchmark.MyData>(StringTable.Lookup(-474439527),
                new Func<BehaviourBenchmark.MyData, DXVision.IARes>(data => {
                    if (data.Count >= data.IMax)
                        return DXVision.IARes.Succeeded;
                    ++data.Count;
                    return DXVision.IARes.Running;
                }),
                new Action<BehaviourBenchmark.MyData>(data => { data.Count = 0; }),
                new Action<BehaviourBenchmark.MyData>(data => { data.IMax = 0; }));

        /// <summary>
        /// Static initializers run in textual order, so CountUpNode and AlwaysSucceedNode are
        /// already assigned here; moving this field above them would put null into the tree.
        /// </summary>
        public static DXVision.DXNode<BehaviourBenchmark.MyData> MainSequence =
            CreateSetMaxNode(5) & MyBehabiour.CountUpNode & AlwaysSucceedNode;

        /// <summary>
        /// The succeed and no-op delegates are built on the first call and stored in static fields
        /// for reuse; only the init delegate is new per call, binding imax through its own
        /// MaxCapture.
        /// </summary>
        public static DXVision.DXNode<BehaviourBenchmark.MyData> CreateSetMaxNode(int imax) {
            return new DXVision.DXNode<BehaviourBenchmark.MyData>(StringTable.Lookup(-474439542),
                BehaviourBenchmark.MyBehabiour.DelegateCache.CachedSucceedFunc
                    ?? (BehaviourBenchmark.MyBehabiour.DelegateCache.CachedSucceedFunc =
                        new System.Func<BehaviourBenchmark.MyData, DXVision.IARes>(BehaviourBenchmark.MyBehabiour.DelegateCache.Instance.ReturnSuccess)),
                new System.Action<BehaviourBenchmark.MyData>(new BehaviourBenchmark.MyBehabiour.MaxCapture() {
                    MaxValue = imax
                }.ApplyMax),
                BehaviourBenchmark.MyBehabiour.DelegateCache.CachedNoopAction
                    ?? (BehaviourBenchmark.MyBehabiour.DelegateCache.CachedNoopAction =
                        new System.Action<BehaviourBenchmark.MyData>(BehaviourBenchmark.MyBehabiour.DelegateCache.Instance.DoNothing)));
        }

        /// <summary>
        /// Every instance returns the same static tree, so nodes are shared and all per-run state
        /// must live in MyData.
        /// </summary>
        public override DXVision.DXNode<BehaviourBenchmark.MyData> Root {
            get { return MyBehabiour.MainSequence; }
        }

        public MyBehabiour()
        {
        }

        /// <summary>
        /// Instance supplies the methods behind the shared delegates; the two cached fields stay
        /// null until CreateSetMaxNode first runs.
        /// </summary>
        [System.Serializable]
        internal sealed class DelegateCache {
            public static System.Func<BehaviourBenchmark.MyData, DXVision.IARes> CachedSucceedFunc;
            public static System.Action<BehaviourBenchmark.MyData> CachedNoopAction;
            public static readonly BehaviourBenchmark.MyBehabiour.DelegateCache Instance = new BehaviourBenchmark.MyBehabiour.DelegateCache();

            public DelegateCache()
            {
            }

            internal DXVision.IARes ReturnSuccess(BehaviourBenchmark.MyData data)
            {
                return DXVision.IARes.Succeeded;
            }

            internal void DoNothing(BehaviourBenchmark.MyData data)
            {
            }

            internal DXVision.IARes AlwaysSucceed(BehaviourBenchmark.MyData data)
            {
                return DXVision.IARes.Succeeded;
            }

            internal void NoOpInit(BehaviourBenchmark.MyData data)
            {
            }

            internal void NoOpReset(BehaviourBenchmark.MyData data)
            {
            }
        }

        /// <summary>
        /// Holds one node's limit; ApplyMax copies it into the data's IMax when invoked.
        /// </summary>
        internal sealed class MaxCapture {
            public int MaxValue;

            public MaxCapture()
            {
            }

            internal void ApplyMax(BehaviourBenchmark.MyData data)
            {
                data.IMax = this.MaxValue;
            }
        }
    }

    /// <summary>
    /// Carries the limit and counter that the nodes read and write during a run.
    /// </summary>
    private sealed class MyData : DXVision.DXBehaviourData {
        private int imax;
        private int count;

        public int IMax {
            get { return this.imax; }
            set { this.imax = value; }
        }

        public int Count {
            get { return this.count; }
            set { this.count = value; }
        }
    }
}
