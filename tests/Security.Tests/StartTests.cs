using System.Collections.Generic;
using System.Linq;
using DXVision;
using DXVision.GUI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Security.Tests
{
    public class StartTests
    {
        static IEnumerable<DXObject> Tree(DXObject o)
        {
            return new[] { o }.Concat(o.Children.SelectMany(Tree));
        }

        [Fact]
        public void TheStartBringsUpTheTitleMenuWithItsButtons()
        {
            Launcher.Platform = new DXPlatform_Desktop.DXPlatform_DirectX();
            var game = new GameMain();
            game.Engine_Start();
            // The menu fades its buttons in two seconds after it is shown.
            var clock = System.Diagnostics.Stopwatch.StartNew();
            List<DXButton> buttons;
            do
            {
                game.Engine_Frame();
                System.Threading.Thread.Sleep(16);
                buttons = Tree(DXScene.Current.RootObject).OfType<DXButton>().Where(b => b.Visible && b.Parent.Visible).ToList();
            }
            while (buttons.Count == 0 && clock.ElapsedMilliseconds < 6000);

            Assert.IsType<MainMenuSystem>(game.CurrentGameSystem);
            Assert.True(buttons.Count >= 5, "title menu buttons: " + buttons.Count);
            game.Dispose();
        }
    }
}
