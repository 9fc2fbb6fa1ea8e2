/*
 * Checks how a fresh game begins. It starts on the title with its content loaded and the theme
 * song playing. Enter on the first item leads through the level title card, state 2, into level 0
 * stage 1. That stage has one player as character 0, four badguys, four packages, two warps and
 * stamps.
 */
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Xunit;

namespace JetpackMan.Tests
{
    public class StartTests
    {
        [Fact]
        public void GameStartsOnTheTitleWithItsContentAndThemeSong()
        {
            using (var driver = new GameDriver())
            {
                Assert.Equal(0, driver.Game.gameState);
                Assert.Equal(5, driver.Field<System.Collections.Generic.List<BadguyType>>("badguyTypes").Count);
                Assert.NotNull(driver.Field<Microsoft.Xna.Framework.Graphics.SpriteFont>("jetpackFont"));
                Assert.Equal(MediaState.Playing, MediaPlayer.State);
                Assert.Empty(driver.Players);
            }
        }

        [Fact]
        public void EnterOnTheFirstItemStartsLevelOneStageOne()
        {
            using (var driver = new GameDriver())
            {
                driver.Press(Keys.Enter);
                Assert.Equal(2, driver.Game.gameState);
                // newLevelTime counts down the title card. Press has already run three frames, so
                // the count may be slightly below its start, and running one frame past it reaches
                // play.
                Assert.InRange(driver.Game.newLevelTime, 490, 500);
                driver.Frames(driver.Game.newLevelTime + 1);

                Assert.Equal(1, driver.Game.gameState);
                Assert.Equal(0, driver.Game.currentLevel);
                Assert.Equal(1, driver.Game.currentStage);
                Assert.True(driver.Game.newStageTime > 0);
                Assert.Single(driver.Players);
                Assert.Equal(0, driver.Players[0].character);
                Assert.Equal(4, driver.Badguys.Count);
                Assert.Equal(4, driver.Packages.Count);
                Assert.Equal(2, driver.Warps.Count);
                Assert.NotEmpty(driver.Stamps);
            }
        }
    }
}
