/*
 * Exercises movement, stamp and package pickups, badguy chasing, deaths, warps and footsteps in
 * the running game. It reads and sets Game1's private lists and Player or Badguy fields through
 * GameDriver. Tests that check the player alone clear the badguys first, so nothing can kill it
 * mid-check. They steer by placing the player on a grid cell found by FindCell, then pressing keys
 * and counting frames. Positions are pixels, 40 to a grid cell.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace JetpackMan.Tests
{
    public class PlayTests
    {
        static Node[,] Grid(GameDriver driver)
        {
            // After StartGame the tests treat the first entry of levels as the board being played,
            // so its grid matches what the player walks on.
            return driver.Field<List<Level>>("levels")[0].grid;
        }

        /// <summary>The first inner cell, away from the warps, that fits the test.</summary>
        static Vector2 FindCell(Node[,] grid, Func<Node, bool> fits)
        {
            // Rows are the outer loop, so the topmost matching row wins and then the leftmost cell
            // in it; for example cell (3,2) gives pixel (120,80).
            for (int y = 1; y < 11; y++)
                for (int x = 1; x < 15; x++)
                    if (fits(grid[x, y]))
                        return new Vector2(x * 40, y * 40);
            // Throwing instead of returning a default keeps a missing layout from silently placing
            // the player at (0,0).
            throw new InvalidOperationException("no such cell");
        }

        static void Place(Player player, Vector2 position, MoveState facing)
        {
            player.position = position;
            // Setting nextFacing as well leaves no pending turn from an earlier step to override
            // the placed direction.
            player.facing = player.nextFacing = (int)facing;
        }

        [Fact]
        public void PlayerKeepsMovingTurnsOnlyWhereOpenReversesAndStopsAtAWall()
        {
            using (var driver = new GameDriver())
            {
                driver.StartGame();
                driver.Badguys.Clear();
                Player player = driver.Players[0];
                Node[,] grid = Grid(driver);

                // With no key held, the player keeps moving left by speed pixels each frame, so
                // five frames move it exactly 5 * speed.
                float x = player.position.X;
                driver.Frames(5);
                Assert.Equal(x - 5 * player.speed, player.position.X);

                // Up is refused on a cell closed on top. The next placement is on a cell open on
                // both sides, where the same press turns the player Up.
                Place(player, FindCell(grid, n => n.openOnLeft && !n.openOnTop), MoveState.Left);
                driver.Press(Keys.Up);
                Assert.Equal((int)MoveState.Left, player.facing);

                Place(player, FindCell(grid, n => n.openOnLeft && n.openOnTop), MoveState.Left);
                driver.Press(Keys.Up);
                Assert.Equal((int)MoveState.Up, player.facing);

                // Twenty pixels left of a cell is halfway between grid points. Reversing from Left
                // to Right is still accepted there.
                Place(player, FindCell(grid, n => n.openOnLeft) + new Vector2(-20, 0), MoveState.Left);
                driver.Press(Keys.Right);
                Assert.Equal((int)MoveState.Right, player.facing);

                // The cell is closed on the left, so moving left from its exact grid point sets
                // atWall. The player then stays on that point for all three frames.
                Vector2 wall = FindCell(grid, n => !n.openOnLeft && n.openOnRight);
                Place(player, wall, MoveState.Left);
                driver.Frames(3);
                Assert.True(player.atWall);
                Assert.Equal(wall, player.position);
            }
        }

        [Fact]
        public void StampsScoreTenPackagesFiftyWithAPowerUpThatFlashesAndFiveThousandGivesALife()
        {
            using (var driver = new GameDriver())
            {
                driver.StartGame();
                driver.Badguys.Clear();
                Player player = driver.Players[0];
                // Over 40 frames the player runs along its start row. The score must rise by
                // exactly 10 for each stamp that left the list.
                int stamps = driver.Stamps.Count, score = player.score;

                driver.Frames(40);
                Assert.True(driver.Stamps.Count < stamps);
                Assert.Equal(score + 10 * (stamps - driver.Stamps.Count), player.score);

                // 4990 plus 50 for the package gives 5040, crossing 5000, so lives go up by one to
                // 4. superTime is zeroed first, so the assertion shows the pickup set it to
                // Game1.SuperTime.
                player.score = 4990;
                player.superTime = 0;
                Place(player, driver.Packages[0].position, MoveState.Left);
                driver.Frames(1);
                // Of the four packages a level starts with, the one under the player is gone after
                // one frame.
                Assert.Equal(3, driver.Packages.Count);
                Assert.Equal(5040, player.score);
                Assert.Equal(4, player.lives);
                Assert.Equal(Game1.SuperTime, player.superTime);

                // flash stays 0 while superTime is full. It becomes non-zero within five frames
                // once superTime is cut to a quarter of Game1.SuperTime.
                player.flash = 0;
                driver.Frames(5);
                Assert.Equal(0, player.flash);
                player.superTime = Game1.SuperTime / 4;
                driver.Frames(5);
                Assert.NotEqual(0, player.flash);
            }
        }

        [Fact]
        public void BadguysWaitThenChaseAPlayerWhoIsNotPoweredUpAndPatrolOtherwise()
        {
            using (var driver = new GameDriver())
            {
                driver.StartGame();
                Player player = driver.Players[0];
                // The first badguy starts with a waitTime, so it holds its start for 10 frames.
                // Zeroing waitTime and the player's superTime makes it chase on the next frame,
                // targeting the player's grid cell.
                Badguy badguy = driver.Badguys[0];
                Vector2 start = badguy.position;
                driver.Frames(10);
                Assert.Equal(start, badguy.position);

                player.superTime = 0;
                badguy.waitTime = 0;
                driver.Frames(1);
                Assert.False(badguy.isPatrolling);
                Assert.Equal(player.gridPositionX, badguy.targetGridPositionX);
                Assert.Equal(player.gridPositionY, badguy.targetGridPositionY);
                Assert.NotEqual(start, badguy.position);

                // Once the player is powered up, the badguy is expected to switch to patrolling
                // within 41 frames and to target one of its patrolGrid points.
                player.superTime = Game1.SuperTime;
                driver.Frames(41);
                Assert.True(badguy.isPatrolling);
                Assert.Contains(new Vector2(badguy.targetGridPositionX, badguy.targetGridPositionY), badguy.patrolGrid);
            }
        }

        [Fact]
        public void ABadguyKillsAPlayerWhoRespawnsPoweredUpAndAPoweredUpPlayerEatsItBackToItsStart()
        {
            using (var driver = new GameDriver())
            {
                driver.StartGame();
                Player player = driver.Players[0];
                Badguy badguy = driver.Badguys[0];
                player.superTime = 0;
                badguy.waitTime = 0;
                // Placing the badguy on the player gives a collision on the next frame. With
                // superTime 0 the player dies, going from 3 lives to 2, and shows its dead
                // animation.
                badguy.position = player.position;
                driver.Frames(1);
                Assert.Equal(2, player.lives);
                Assert.True(player.isDead);
                Assert.Same(player.deadAnimation, player.animationPlayer.Animation);

                // The test waits up to 1000 frames for the respawn. It then expects superTime of
                // exactly 166 and a position within one step of startPosition, since one frame of
                // movement may have passed.
                for (int i = 0; i < 1000 && !player.isMoving; i++)
                    driver.Frames(1);
                Assert.True(player.isMoving);
                Assert.Equal(166, player.superTime);
                Assert.True(Vector2.Distance(player.startPosition, player.position) <= player.speed);

                int score = player.score;
                // Now powered up, the player eats the badguy on contact. The accepted rise of 100
                // to 110 leaves room for one 10-point stamp taken on the same frame.
                badguy.position = player.position;
                driver.Frames(1);
                Assert.InRange(player.score - score, 100, 110);
                Assert.True(badguy.isDead);

                // The dead badguy drifts back toward startPosition. When it revives, it is within
                // one of its type's speed steps of home and patrolling.
                for (int i = 0; i < 1000 && badguy.isDead; i++)
                    driver.Frames(1);
                Assert.False(badguy.isDead);
                Assert.True(Vector2.Distance(badguy.startPosition, badguy.position) <= badguy.type.speed);
                Assert.True(badguy.isPatrolling);
            }
        }

        [Fact]
        public void AWarpMovesThePlayerToItsOtherEndOnce()
        {
            using (var driver = new GameDriver())
            {
                driver.StartGame();
                driver.Badguys.Clear();
                Player player = driver.Players[0];
                // The warp at x 0 sits on the left edge. The player starts one cell, 40 pixels, to
                // its right, moving left toward it.
                Warp warp = driver.Warps.Find(w => w.position.X == 0);
                Place(player, warp.position + new Vector2(40, 0), MoveState.Left);

                // After 14 frames the player's position plus one speed step equals the far end in
                // pixels. So the player was moved there and has already walked one step left of
                // the arrival point.
                driver.Frames(14);
                Assert.True(player.isWarping);
                Assert.Equal(warp.warpToPosition * 40, player.position + new Vector2(player.speed, 0));

                // Ten frames later isWarping is clear and the player is 11 steps left of arrival,
                // 1 plus 10. So it kept walking and was not sent back.
                driver.Frames(10);
                Assert.False(player.isWarping);
                Assert.Equal(warp.warpToPosition.X * 40 - 11 * player.speed, player.position.X);
            }
        }

        [Fact]
        public void BadguysLeaveFootstepsOnlyOnLevelThreeThatGoWhenTheyHavePlayed()
        {
            using (var driver = new GameDriver())
            {
                driver.StartGame();
                // The list is fetched once, so the later checks rely on the game keeping this same
                // list object across LoadLevel.
                List<Object> footsteps = driver.Field<List<Object>>("footsteps");
                driver.Badguys[0].waitTime = 0;
                driver.Frames(20);
                Assert.Empty(footsteps);

                // Level index 2 is the third level. There the first badguy leaves footsteps within
                // two frames of being released, while level 0 left none in 20 frames.
                driver.LoadLevel(2, 1);
                driver.Badguys[0].waitTime = 0;
                driver.Frames(2);
                Assert.NotEmpty(footsteps);
                Object first = footsteps[0];
                // The test allows up to 3000 frames for the first footstep to be removed from the
                // list.
                for (int i = 0; i < 3000 && footsteps.Contains(first); i++)
                    driver.Frames(1);
                Assert.DoesNotContain(first, footsteps);
            }
        }

        [Fact]
        public void TheDebugOverlayDrawsWithItsWalls()
        {
            // debugMode is set before the driver's first frame. The test checks that the overlay's
            // leftWall texture is loaded and that three drawn frames leave the game in play.
            using (var driver = new GameDriver(debugMode: true))
            {
                driver.StartGame();
                driver.Frames(3);
                Assert.NotNull(driver.Field<Texture2D>("leftWall"));
                Assert.Equal(1, driver.Game.gameState);
            }
        }
    }
}
