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
                Assert.Equal((int)MoveState.Right, sid.facing);

                driver.Hold(Keys.A);
                driver.Frames(30);
                Assert.Equal((int)MoveState.Left, sid.facing);
                Assert.True(sid.position.X < sid.startPosition.X);
            }
        }
    }
}
