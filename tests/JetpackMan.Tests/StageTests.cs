/*
 * Drives whole-game flows: finishing every stage to the won screen, losing the last life, quitting
 * with Escape, and the trial stopping after level index 1 stage 1. Stages end by emptying the
 * stamps and packages lists. Guide.IsTrialMode is static and shared, so tests that change it put
 * it back to true in finally. Test parallelization is off for the assembly, so no other test reads
 * it meanwhile.
 */
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Xunit;

namespace JetpackMan.Tests
{
    public class StageTests
    {
        static void CollectEverything(GameDriver driver)
        {
            // Emptying both pickup lists and running one frame is enough for the game to treat the
            // stage as complete.
            driver.Stamps.Clear();
            driver.Packages.Clear();
            driver.Frames(1);
        }

        [Fact]
        public void EveryStageAndLevelLeadsToTheGameWonScreenAndEnterReturnsToTheTitle()
        {
            Guide.IsTrialMode = false;
            try
            {
                using (var driver = new GameDriver())
                {
                    driver.StartGame();
                    // Each level is expected to play the song named music plus its index. Every
                    // stage is expected to start with four badguys and a fresh set of stamps.
                    for (int level = 0; level < driver.Game.numberOfLevels; level++)
                    {
                        Assert.Equal("music" + level, MediaPlayer.Queue.ActiveSong.Name);
                        for (int stage = 1; stage <= driver.Game.numberOfStages; stage++)
                        {
                            Assert.Equal(level, driver.Game.currentLevel);
                            Assert.Equal(stage, driver.Game.currentStage);
                            Assert.Equal(4, driver.Badguys.Count);
                            Assert.NotEmpty(driver.Stamps);
                            CollectEverything(driver);
                            // completeLevelTime is the stage-end wait that Settle runs past. It is
                            // 120 after a level's last stage and 1 after any other stage.
                            Assert.Equal(stage == driver.Game.numberOfStages ? 120 : 1, driver.Game.completeLevelTime);
                            driver.Settle();
                        }
                    }
                    // After the last level, state 4 is the won screen with the theme song, and
                    // Enter returns to the title, state 0.
                    Assert.Equal(4, driver.Game.gameState);
                    Assert.Equal("themesong", MediaPlayer.Queue.ActiveSong.Name);

                    driver.Press(Keys.Enter);
                    Assert.Equal(0, driver.Game.gameState);
                }
            }
            finally
            {
                Guide.IsTrialMode = true;
            }
        }

        [Fact]
        public void LosingEveryLifeShowsGameOverAndEnterReturnsToTheTitleWithTheThemeSong()
        {
            using (var driver = new GameDriver())
            {
                driver.StartGame();
                Player player = driver.Players[0];
                // With lives at 0, the collision takes them to -1, and within two frames the game
                // is in game over, state 3.
                player.lives = 0;
                player.superTime = 0;
                driver.Badguys[0].waitTime = 0;
                driver.Badguys[0].position = player.position;
                driver.Frames(2);
                Assert.Equal(-1, player.lives);
                Assert.Equal(3, driver.Game.gameState);

                driver.Press(Keys.Enter);
                Assert.Equal(0, driver.Game.gameState);
                Assert.Equal("themesong", MediaPlayer.Queue.ActiveSong.Name);
            }
        }

        [Fact]
        public void EscapeGoesToGameOverAndEscapeThereEndsTheProgram()
        {
            using (var driver = new GameDriver())
            {
                bool exited = false;
                // Exiting is raised only when the program ends. The flag shows that the first
                // Escape moved to game over and the second one quit.
                driver.Game.Exiting += (sender, args) => exited = true;
                driver.StartGame();
                driver.Press(Keys.Escape);
                Assert.Equal(3, driver.Game.gameState);
                Assert.False(exited);

                driver.Press(Keys.Escape);
                Assert.True(exited);
            }
        }

        [Fact]
        public void TheTrialEndsAfterLevelTwoStageOneAndGoesOnOnceBought()
        {
            try
            {
                using (var driver = new GameDriver())
                {
                    driver.StartGame();
                    // Guide.IsVisible always returns false, so pressing Y cannot open anything,
                    // and play stays in state 1.
                    driver.Press(Keys.Y);
                    Assert.False(Guide.IsVisible);
                    Assert.Equal(1, driver.Game.gameState);

                    // Finishing level index 1 stage 1 in the trial gives game over. Game over
                    // holds over further frames for as long as IsTrialMode stays true.
                    driver.LoadLevel(1, 1);
                    CollectEverything(driver);
                    Assert.Equal(3, driver.Game.gameState);
                    driver.Frames(2);
                    Assert.Equal(3, driver.Game.gameState);

                    // When IsTrialMode turns false, the game leaves game over within one frame and
                    // goes on to stage 2.
                    Guide.IsTrialMode = false;
                    driver.Frames(1);
                    Assert.Equal(1, driver.Game.gameState);
                    driver.Frames(2);
                    Assert.Equal(2, driver.Game.currentStage);
                }
            }
            finally
            {
                Guide.IsTrialMode = true;
            }
        }
    }
}
