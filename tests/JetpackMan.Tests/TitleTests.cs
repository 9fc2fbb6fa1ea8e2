/*
 * Tests the title menu through key presses. The selected item is read from the private
 * titleItemSelected field and stays between 0 and 2, and Escape goes to game over. Enter closes
 * the credits without starting a game. The third item, Versus, waits for a second pad before both
 * characters play, and item 1 picks Sid, who steers with WASD.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace JetpackMan.Tests
{
    public class TitleTests
    {
        int Selected(GameDriver driver)
        {
            return driver.Field<int>("titleItemSelected");
        }

        [Fact]
        public void UpAndDownAreClampedToTheThreeItemsAndEscapeGoesToGameOver()
        {
            using (var driver = new GameDriver())
            {
                // The selection stops at the ends rather than wrapping: Up at 0 stays 0, and three
                // Downs from 0 stop at 2.
                driver.Press(Keys.Up);
                Assert.Equal(0, Selected(driver));
                for (int i = 0; i < 3; i++)
                    driver.Press(Keys.Down);
                Assert.Equal(2, Selected(driver));
                driver.Press(Keys.Up);
                Assert.Equal(1, Selected(driver));

                driver.Press(Keys.Escape);
                Assert.Equal(3, driver.Game.gameState);
            }
        }

        [Fact]
        public void EnterClosesTheCreditsWithoutStartingAGame()
        {
            using (var driver = new GameDriver())
            {
                driver.Game.showCredits = true;
                driver.Frames(1);
                driver.Press(Keys.Enter);
                Assert.False(driver.Game.showCredits);
                Assert.Equal(0, driver.Game.gameState);
                Assert.Empty(driver.Players);
            }
        }

        [Fact]
        public void VersusWaitsForTheSecondPadBeforeStartingBothCharacters()
        {
            using (var driver = new GameDriver())
            {
                // Two Downs select item 2, Versus. Enter there adds only the first pad's player
                // and starts waiting.
                driver.Press(Keys.Down);
                driver.Press(Keys.Down);
                driver.Press(Keys.Enter);
                Assert.True(driver.Game.waitingForSecondPlayer);
                Assert.Equal(0, driver.Game.gameState);
                Assert.Single(driver.Players);
                Assert.Equal(PlayerIndex.One, driver.Players[0].playerIndex);

                // Enter is the first pad's, so it cannot confirm for the second player.
                driver.Press(Keys.Enter);
                Assert.True(driver.Game.waitingForSecondPlayer);
                Assert.Single(driver.Players);

                // StartVersus presses Down twice and Enter again, then hands players[0] to pad
                // Two. The game is expected to add character 1 for pad One and stop waiting.
                driver.StartVersus();
                Assert.False(driver.Game.waitingForSecondPlayer);
                Assert.Equal(new[] { 0, 1 }, driver.Players.ConvertAll(p => p.character));
                Assert.Equal(PlayerIndex.One, driver.Players[1].playerIndex);
                Assert.Equal(0, driver.Game.currentLevel);
                Assert.Equal(1, driver.Game.gameState);
            }
        }

        [Fact]
        public void DownOnceChoosesSidWhoSteersWithWasd()
        {
            using (var driver = new GameDriver())
            {
                driver.Press(Keys.Down);
                Assert.Equal(1, Selected(driver));
                driver.StartGame();
                Assert.Single(driver.Players);
                Player sid = driver.Players[0];
                Assert.Equal(1, sid.character);
                // Sid starts facing Right. Holding A alone turns him Left, and within 30 frames he
                // is left of his start.
                Assert.Equal((int)MoveState.Right, sid.facing);

                driver.Hold(Keys.A);
                driver.Frames(30);
                Assert.Equal((int)MoveState.Left, sid.facing);
                Assert.True(sid.position.X < sid.startPosition.X);
            }
        }
    }
}
