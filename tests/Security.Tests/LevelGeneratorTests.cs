/*
 * Checks that generated levels depend only on their seed. Layout reduces a level to its map
 * drawer's extra entities, each written as type name and cell, and two seeds are compared through
 * it.
 */
using System.Linq;
using DXVision;
using ZX;
using ZX.GameSystems;
using Xunit;

namespace Security.Tests
{
    public class LevelGeneratorTests
    {
        static string[] Layout(DXLevel level)
        {
            var drawer = ((ZXLevelExtension)level.Extension).MapDrawer;
            // Sorting removes any effect of the order the entities were added in, so only which
            // entity sits on which cell is compared.
            return drawer.ExtraEntities.Select(e => e.GetType().Name + "@" + e.Cell).OrderBy(x => x).ToArray();
        }

        [Fact]
        public void TheSameSeedGeneratesTheSameLevel()
        {
            GameDriver.AtTitleMenu();

            var first = Layout(LevelGenerator.GenerateLevel(new ZXRandomLevelParams(1234, 256, ZXMapThemeType.BR)));
            var second = Layout(LevelGenerator.GenerateLevel(new ZXRandomLevelParams(1234, 256, ZXMapThemeType.BR)));
            var other = Layout(LevelGenerator.GenerateLevel(new ZXRandomLevelParams(99, 256, ZXMapThemeType.BR)));

            Assert.NotEmpty(first);
            Assert.Equal(first, second);
            Assert.NotEqual(first, other);
        }
    }
}
