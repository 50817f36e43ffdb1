/*
 * Creates the non-public nested behaviour class of BehaviourBenchmark by reflection, runs it
 * twelve times and expects two identical cycles of five Running results then one Succeeded, so the
 * count starts over after each success.
 */
using System;
using System.Linq;
using System.Reflection;
using DXVision;
using Xunit;

namespace Security.Tests
{
    public class BehaviourTreeTests
    {

        static IARes Run(object behaviour)
        {
            return (IARes)behaviour.GetType().GetMethod("Run").Invoke(behaviour, null);
        }

        [Fact]
        public void CountingTreeSucceedsOnceItsCountReachesTheMaximumItSet()
        {
            var type = typeof(BehaviourBenchmark).GetNestedType("MyBehabiour", BindingFlags.NonPublic);
            // The true argument lets Activator use a non-public constructor.
            var behaviour = Activator.CreateInstance(type, true);

            var results = Enumerable.Range(0, 12).Select(i => Run(behaviour)).ToArray();

            var cycle = new[] { IARes.Running, IARes.Running, IARes.Running, IARes.Running, IARes.Running, IARes.Succeeded };
            Assert.Equal(cycle.Concat(cycle).ToArray(), results);
        }
    }
}
