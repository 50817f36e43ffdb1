/*
 * Exercises the behaviour tree framework with a small counter example, in which MyBehabiour
 * combines three nodes over MyData with the & operator and TestBehaviourTrees runs that tree 10000
 * times on one instance.
 */
#region using
using DXVision;
using DXOpenGL;
using DXPlatform.Desktop;
using static DXVision.DX;
#endregion

namespace ZX.Test
{
    static class Tests
    {
        public static void Test()
        {
        }

        static void TestBehaviourTrees()
        {
            MyBehabiour behaviour = new MyBehabiour();

            for (int i = 0; i < 10000; i++)
                behaviour.Run();
        }
        class MyData : DXBehaviourData
        {
            public int IMax { get; set; }
            public int I { get; set; }
        }

        class MyBehabiour : DXBehaviour<MyData>
        {
            public static DXNode<MyData> SetIMax(int value)
                => new DXNode<MyData>("SetIMax5", (d) => DXSuccess, (d) => d.IMax = value, (d) => { });
            public static DXNode<MyData> Nothing = new DXNode<MyData>("Nothing",
                (d) => DXSuccess, (d) => { }, (d) => { });

            public static DXNode<MyData> For = new DXNode<MyData>("Count5",
                (d) =>
                {
                    if (d.I >= d.IMax) return DXSuccess;
                    d.I++;
                    return DXNoSuccess;
                },
                (d) => d.I = 0,
                (d) => d.IMax = 0);

            public static DXNode<MyData> Test = SetIMax(5) & For & Nothing;

            public override DXNode<MyData> Root => Test;
        }
    }
}
