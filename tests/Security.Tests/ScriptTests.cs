/*
 * Runs the script compiler against a fresh state. The constructor clears the game state and sets a
 * new level state before each test, so variables and gold start empty every time. Statements write
 * level variables, and expressions and conditions read them back.
 */
using ZX;
using ZX.Editor;
using Xunit;

namespace Security.Tests
{
    public class ScriptTests
    {
        public ScriptTests()
        {
            ZXGameState.SetCurrent(null);
            ZXLevelState.SetCurrent(new ZXLevelState());
        }

        [Fact]
        public void StatementsAssignVariablesThatExpressionsRead()
        {
            ZXCompiler.Execute("Count = 2; Count += 3; Count *= 2");

            // Count is 2, plus 3 gives 5, and times 2 gives 10. Then 10*2+3 is 23, (10+3)*2 is 26,
            // and -(10-6) is -4.
            Assert.Equal(10, ZXLevelState.GetCurrent().GetVariableState("Count"));
            Assert.Equal(23, ZXCompiler.Evaluate("Count * 2 + 3"));
            Assert.Equal(26, ZXCompiler.Evaluate("(Count + 3) * 2"));
            Assert.Equal(-4, ZXCompiler.Evaluate("-(Count - 6)"));
        }

        [Fact]
        public void ConditionsCombineComparisonsAndReadTheColonyStocks()
        {
            ZXLevelState.GetCurrent().AddGold(250);

            Assert.True(ZXCompiler.EvaluateConditionString("Gold>200 & Gold<=250"));
            // With Gold at 250, the test Gold!=250 is false, which makes the whole & false.
            Assert.False(ZXCompiler.EvaluateConditionString("Gold>200 & Gold!=250"));
            Assert.True(ZXCompiler.EvaluateConditionString("Gold<100 | !(Gold=0)"));
            Assert.True(ZXCompiler.EvaluateConditionString(""));

            // a Give Resources action shown without its window gives its pack all the same
            new ZXAction_GiveResources { ShowWindow = false, ResourcesPack = new ZXResourcesPack { Gold = 100 } }.Execute(null);
            Assert.Equal(350, ZXLevelState.GetCurrent().Gold);
        }

        [Fact]
        public void AConditionThatCannotBeEvaluatedIsFalse()
        {
            Assert.False(ZXCompiler.EvaluateConditionString("Gold > & 3"));
        }
    }
}
