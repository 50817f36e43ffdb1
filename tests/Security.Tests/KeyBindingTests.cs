/*
 * Checks the keyboard bindings in two ways: a custom set stored with SetKeyBindings and read back
 * on a fresh configuration through CustomKeyBindings, and the live bindings that
 * KeyBindings.Reload takes from the shared configuration's KeyboardLayout. The second test changes
 * the shared instance, so its finally block puts the layout back to Standard for the tests that
 * follow.
 */
using System.Collections.Generic;
using System.Linq;
using DXVision;
using ZX;
using Xunit;

namespace Security.Tests
{
    public class KeyBindingTests
    {
        [Fact]
        public void CustomBindingsSurviveTheirSavedText()
        {
            var config = new ZXGameConfiguration();
            config.SetKeyBindings(new Dictionary<ZXKeyboardCommand, List<DXKeys>>
            {
                { ZXKeyboardCommand.CommandStop, new List<DXKeys> { DXKeys.X, DXKeys.Delete } },
                { ZXKeyboardCommand.Pause, new List<DXKeys> { DXKeys.P } },
            });

            var restored = new ZXGameConfiguration();
            // Only the CustomKeyBindings value passes to the new configuration, so every binding
            // it reports must come back from that value alone, in the order given, with X before
            // Delete.
            restored.CustomKeyBindings = config.CustomKeyBindings;

            Assert.Equal(new[] { DXKeys.X, DXKeys.Delete }, restored.GetKeyBindings()[ZXKeyboardCommand.CommandStop].ToArray());
            Assert.Equal(new[] { DXKeys.P }, restored.GetKeyBindings()[ZXKeyboardCommand.Pause].ToArray());
            // A count of 2 means the restored set holds just the two commands given, with nothing
            // filled in for the rest.
            Assert.Equal(2, restored.GetKeyBindings().Count);
        }

        [Fact]
        public void TheLayoutChoosesTheActiveBindings()
        {
            GameDriver.AtTitleMenu();
            var config = ZXGameConfiguration.GetInstance();
            try
            {
                config.SetKeyBindings(new Dictionary<ZXKeyboardCommand, List<DXKeys>>
                {
                    { ZXKeyboardCommand.CommandStop, new List<DXKeys> { DXKeys.X } },
                });

                config.KeyboardLayout = ZXKeyboardLayoutType.Standard;
                // Reload has to follow each change of KeyboardLayout, because the primary keys are
                // read only after it runs.
                KeyBindings.Reload();
                DXKeys standardPause = KeyBindings.GetPrimaryKey(ZXKeyboardCommand.Pause);
                Assert.NotEqual(DXKeys.X, KeyBindings.GetPrimaryKey(ZXKeyboardCommand.CommandStop));

                config.KeyboardLayout = ZXKeyboardLayoutType.Custom;
                KeyBindings.Reload();
                Assert.Equal(DXKeys.X, KeyBindings.GetPrimaryKey(ZXKeyboardCommand.CommandStop));
                // commands the custom set lacks keep their standard keys
                Assert.Equal(standardPause, KeyBindings.GetPrimaryKey(ZXKeyboardCommand.Pause));
                // a key added to such a command is the custom set's alone
                KeyBindings.AddBinding(ZXKeyboardCommand.Pause, DXKeys.X);
                config.KeyboardLayout = ZXKeyboardLayoutType.Standard;
                KeyBindings.Reload();
                // The Standard set, once reloaded, must not hold the X that was added to Pause
                // while the Custom layout was active.
                Assert.DoesNotContain(DXKeys.X, KeyBindings.GetKeys(ZXKeyboardCommand.Pause));

                config.KeyboardLayout = ZXKeyboardLayoutType.CameraWASD;
                KeyBindings.Reload();
                Assert.Equal(DXKeys.W, KeyBindings.GetPrimaryKey(ZXKeyboardCommand.CameraUp));
            }
            finally
            {
                config.KeyboardLayout = ZXKeyboardLayoutType.Standard;
                KeyBindings.Reload();
            }
        }
    }
}
