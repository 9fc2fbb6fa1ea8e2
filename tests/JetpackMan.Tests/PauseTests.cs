/*
 * Checks pausing through the real game loop, which GameDriver runs frame by frame. P toggles
 * isPaused in a one-player or two-player game. In the trial, Enter while paused ends the current
 * stage, so the test walks stage by stage to where the trial stops at game over, state 3.
 */
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace JetpackMan.Tests
{
    public class PauseTests
    {
        /// <summary>Presses Enter while paused, which ends the stage, then runs past its waits.</summary>
        static void SkipStage(GameDriver driver)
        {
            driver.Press(Keys.Enter);
            driver.Settle();
        }

        [Fact]
        public void InTheTrialEnterWhilePausedSkipsStagesUntilLevelTwoStageOne()
        {
            using (var driver = new GameDriver())
            {
                driver.StartGame();
                driver.Press(Keys.P);
                Assert.True(driver.Game.isPaused);

                // Three skips carry level 0 stage 1 to level 1 stage 1. So each skip moves one
                // stage on, and level 0 has three stages; the fourth skip hits the trial's end.
                SkipStage(driver);
                Assert.Equal(1, driver.Game.gameState);
                Assert.Equal(2, driver.Game.currentStage);
                SkipStage(driver);
                SkipStage(driver);
                Assert.Equal(1, driver.Game.currentLevel);
                Assert.Equal(1, driver.Game.currentStage);

                SkipStage(driver);
                Assert.Equal(3, driver.Game.gameState);
            }
        }

        [Fact]
        public void PPausesAndResumesATwoPlayerGame()
        {
            using (var driver = new GameDriver())
            {
                driver.StartVersus();
                Assert.Equal(2, driver.Players.Count);

                driver.Press(Keys.P);
                Assert.True(driver.Game.isPaused);
                driver.Press(Keys.P);
                Assert.False(driver.Game.isPaused);
            }
        }
    }
}
