/*
 * Checks the title menu as first shown and the intro's return to it; each test gets the shared
 * GameDriver at the title menu. The assembly attribute runs tests one at a time, since they all
 * drive one static game.
 */
using System.Linq;
using DXVision.GUI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Security.Tests
{
    public class StartTests
    {
        [Fact]
        public void TheStartBringsUpTheTitleMenuWithItsButtons()
        {
            var driver = GameDriver.AtTitleMenu();

            Assert.IsType<MainMenuSystem>(driver.Game.CurrentGameSystem);
            // At least five buttons must show; Load and Exit are found by the name of their
            // handler.
            Assert.True(driver.Shown().OfType<DXButton>().Count() >= 5);
            Assert.NotNull(driver.Button("ClicLoadGame"));
            Assert.NotNull(driver.Button("ClicExit"));

            // The version link, faded in with the rest, pulses on while its notes are unseen.
            var link = driver.Shown().Single(o => o.ID == StringTable.Lookup(-474423714));
            // Samples the link's opacity ten times, three frames apart, after the fade-in that
            // AtTitleMenu waits out; more than two distinct values means it is still changing.
            var opacities = Enumerable.Range(0, 10).Select(i => { driver.Frames(3); return link.Opacity; }).ToList();
            Assert.True(opacities.Distinct().Count() > 2, string.Join(", ", opacities));
        }

        [Fact]
        public void IntroRollsTheCreditsUntilEscapeReturnsToTheMenu()
        {
            var driver = GameDriver.AtTitleMenu();
            // The font size is recorded before the intro, to be compared after the return.
            float fontSize = GameProjects.TextRenderers.GetTextRenderer05().Font.Size;
            driver.Click("ClicIntro");

            // WaitFor gives null on timeout, so NotNull fails if the credits never show.
            Assert.NotNull(driver.WaitFor<CreditsScene>());
            driver.Frames(30);
            driver.Key(DXVision.DXKeys.Escape);
            Assert.NotNull(driver.WaitFor<MainMenuSystem>());
            // The credits size their own copies of the game's text styles.
            Assert.Equal(fontSize, GameProjects.TextRenderers.GetTextRenderer05().Font.Size);
        }
    }
}
