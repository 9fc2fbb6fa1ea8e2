/*
 * Tests game rules on objects built directly, mostly without running frames. The rules covered are
 * Level.FindPath on the five LevelData layouts, Badguy patrol, moves, death and warps, Player
 * extra lives and grid snapping, and AnimationPlayer frame stepping. Only the animation test
 * starts a GameDriver, because it needs a GraphicsDevice for its texture. Positions are pixels at
 * 40 per grid cell. A path is read from path[length], the first step after the start, down to
 * path[0], the goal.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Xunit;

namespace JetpackMan.Tests
{
    public class RuleTests
    {
        static Level LevelWithGrid(int index)
        {
            // The Level gets null content because only its grid is read by FindPath here.
            return new Level(null, null, null, null) { grid = new LevelData(index).grids[0] };
        }

        /// <summary>
        /// Dead movers take no random turn, so the search is the same every time. Returns a copy,
        /// since the level reuses its path array.
        /// </summary>
        static int[,] FindPath(Level level, int startX, int startY, int endX, int endY, int facing, out int length)
        {
            int[,] path = level.FindPath(startX, startY, endX, endY, out length, facing, true);
            return path == null ? null : (int[,])path.Clone();
        }

        static void AssertWalkable(Node[,] grid, int[,] path, int length, int startX, int startY, int endX, int endY)
        {
            // The walk begins at the start cell and follows path[length] down to path[0]. Each
            // step must go to a neighbour through a side that is open on the cell being left.
            Assert.Equal(new[] { endX, endY }, new[] { path[0, 0], path[0, 1] });
            int x = startX, y = startY;
            // The loop runs length + 1 steps, so path[length] is the first cell after the start,
            // never the start itself.
            for (int step = length; step >= 0; step--)
            {
                int nextX = path[step, 0], nextY = path[step, 1];
                Node cell = grid[x, y];
                Assert.True(nextX == x - 1 && nextY == y && cell.openOnLeft || nextX == x + 1 && nextY == y && cell.openOnRight ||
                    nextX == x && nextY == y - 1 && cell.openOnTop || nextX == x && nextY == y + 1 && cell.openOnBottom,
                    $"step from ({x},{y}) to ({nextX},{nextY})");
                x = nextX;
                y = nextY;
            }
        }

        static bool Contains(int[,] path, int length, int x, int y)
        {
            // The check covers all length + 1 entries, so the goal at index 0 counts as on the
            // path.
            for (int step = 0; step <= length; step++)
                if (path[step, 0] == x && path[step, 1] == y)
                    return true;
            return false;
        }

        [Fact]
        public void FindPathWalksOpenSidesBetweenPatrolPointsOnEveryLevel()
        {
            // For each of the five layouts and every ordered pair of patrol routes, including a
            // route with itself, the test walks from the first point of one route to the third
            // point of the other. The path must exist and be walkable; facing 1 is Up.
            for (int index = 0; index < 5; index++)
            {
                Level level = LevelWithGrid(index);
                var patrols = new LevelData(index).patrolGrids;
                foreach (var from in patrols)
                    foreach (var to in patrols)
                    {
                        int sx = (int)from[0].X, sy = (int)from[0].Y, ex = (int)to[2].X, ey = (int)to[2].Y;
                        int[,] path = FindPath(level, sx, sy, ex, ey, 1, out int length);
                        Assert.NotNull(path);
                        AssertWalkable(level.grid, path, length, sx, sy, ex, ey);
                    }
            }
        }

        [Fact]
        public void FindPathNeverTurnsStraightBackOnItsFirstStepAvoidsHeavyCellsAndFailsWhenWalledOff()
        {
            Level level = LevelWithGrid(0);
            // The search starts at (3,6) facing Left, so (4,6) is directly behind. The first step,
            // path[length], must not be that cell.
            int[,] path = FindPath(level, 3, 6, 6, 6, (int)MoveState.Left, out int length);
            Assert.NotEqual(new[] { 4, 6 }, new[] { path[length, 0], path[length, 1] });
            AssertWalkable(level.grid, path, length, 3, 6, 6, 6);

            // The cell halfway along a (1,1) to (5,6) path gets a huge weight. The repeated search
            // must route around it, so weight acts as a cost.
            path = FindPath(level, 1, 1, 5, 6, (int)MoveState.Up, out length);
            int middleX = path[length / 2, 0], middleY = path[length / 2, 1];
            level.grid[middleX, middleY].weight = 10000000;
            path = FindPath(level, 1, 1, 5, 6, (int)MoveState.Up, out length);
            Assert.False(Contains(path, length, middleX, middleY));

            // Only the neighbours' sides facing (1,1) are closed. Because a step is allowed by the
            // side of the cell it leaves, (1,1) can no longer be entered and FindPath returns
            // null.
            level.grid[0, 1].openOnRight = level.grid[2, 1].openOnLeft = false;
            level.grid[1, 0].openOnBottom = level.grid[1, 2].openOnTop = false;
            Assert.Null(FindPath(level, 5, 6, 1, 1, (int)MoveState.Up, out length));
        }

        static Badguy NewBadguy(Vector2 start)
        {
            // The type's content is null. The moves test below expects one pixel per Move, 40 per
            // cell.
            var type = new BadguyType(null, null, null, null, 500, 1.0f, 5);
            // The badguy starts at pixel (40,40), which is grid cell (1,1), its own first patrol
            // point.
            return new Badguy(type, start, 0, new[] { new Vector2(1, 1), new Vector2(5, 1), new Vector2(5, 6), new Vector2(2, 6) });
        }

        [Fact]
        public void ABadguyPatrolsItsFourPointsSkippingItsOwnCell()
        {
            Badguy badguy = NewBadguy(new Vector2(40, 40));
            // Because the start is on (1,1), the first target is (5,1). After each arrival, Patrol
            // picks the next point, wrapping from (2,6) back to (1,1).
            foreach (var next in new[] { new Vector2(5, 1), new Vector2(5, 6), new Vector2(2, 6), new Vector2(1, 1) })
            {
                Assert.Equal(next, new Vector2(badguy.targetGridPositionX, badguy.targetGridPositionY));
                badguy.position = next * 40;
                badguy.UpdateGridPosition();
                badguy.Patrol();
            }
        }

        [Fact]
        public void ABadguyMovesAlongItsPathOnTheGridAndDriftsHomeWhenDead()
        {
            Badguy badguy = NewBadguy(new Vector2(40, 40));
            // The one-entry path, pathLength 0, holds only (2,1), the cell right of (1,1), so
            // facePath turns the badguy Right.
            badguy.path[0, 0] = 2;
            badguy.path[0, 1] = 1;
            badguy.pathLength = 0;
            badguy.facePath();
            Assert.Equal((int)MoveState.Right, badguy.facing);
            // After 39 moves the badguy is one pixel short of (80,40) and off the grid; the 40th
            // move lands on it.
            for (int i = 0; i < 39; i++)
            {
                badguy.Move();
                Assert.False(badguy.AtGrid());
            }
            badguy.Move();
            Assert.True(badguy.AtGrid());
            Assert.Equal(new Vector2(80, 40), badguy.position);

            // A fractional x checks that the drift home still ends exactly on startPosition within
            // 100 deadMove calls, with the badguy patrolling again.
            badguy.position = new Vector2(100.5f, 40);
            badguy.Die();
            for (int i = 0; i < 100 && badguy.isDead; i++)
                badguy.deadMove();
            Assert.False(badguy.isDead);
            Assert.Equal(badguy.startPosition, badguy.position);
            Assert.True(badguy.isPatrolling);
        }

        [Fact]
        public void AWarpMovesABadguyOnceUntilItIsCleared()
        {
            Badguy badguy = NewBadguy(new Vector2(40, 200));
            // Warp takes a grid cell, so (15,5) becomes pixel (600,200). While isWarping stays
            // set, a second Warp is ignored; clearing the flag lets the next one through.
            badguy.Warp(new Vector2(15, 5));
            Assert.Equal(new Vector2(600, 200), badguy.position);
            badguy.Warp(new Vector2(0, 5));
            Assert.Equal(new Vector2(600, 200), badguy.position);
            badguy.isWarping = false;
            badguy.Warp(new Vector2(0, 5));
            Assert.Equal(new Vector2(0, 200), badguy.position);
        }

        [Fact]
        public void APlayerGainsOneLifeEachTimeItsScorePassesAMultipleOfFiveThousand()
        {
            var player = new Player(new Vector2(280, 240), 15, 0, null, null, null, null, null, null, null, null, PlayerIndex.One);
            player.score = 4990;
            // 4990 plus 10 reaches 5000, so AddScore returns true and lives go from 3 to 4. Adding
            // 4990 reaches 9990, still under 10000. Adding 10200 reaches 20190, past both 10000
            // and 20000, yet lives rise by only one.
            Assert.True(player.AddScore(10));
            Assert.Equal(4, player.lives);
            Assert.False(player.AddScore(4990));
            Assert.Equal(4, player.lives);
            Assert.True(player.AddScore(10200));
            Assert.Equal(5, player.lives);
        }

        [Fact]
        public void APlayerSnapsToTheGridWithinOneStep()
        {
            var player = new Player(new Vector2(280, 240), 15, 1, null, null, null, null, null, null, null, null, PlayerIndex.One);
            // (83,40) is three pixels off a grid point and is left alone. (81,41) is one pixel off
            // on each axis, so AtGrid moves it onto (80,40), cell (2,1).
            player.position = new Vector2(83, 40);
            Assert.False(player.AtGrid());
            player.position = new Vector2(81, 41);
            Assert.True(player.AtGrid());
            Assert.Equal(new Vector2(80, 40), player.position);
            Assert.Equal(2, player.gridPositionX);
            Assert.Equal(1, player.gridPositionY);
        }

        static GameTime Elapsed(double seconds)
        {
            // NextRect only reads elapsed time, so total time is left at zero.
            return new GameTime(TimeSpan.Zero, TimeSpan.FromSeconds(seconds));
        }

        [Fact]
        public void AnAnimationPlayerStepsSquareFramesLoopingOrHoldingItsLast()
        {
            using (var driver = new GameDriver())
            using (var strip = new Texture2D(driver.Game.GraphicsDevice, 120, 40))
            {
                // A 120 by 40 strip holds three square 40 by 40 frames, each shown for 0.1
                // seconds.
                var looping = new Animation(strip, 0.1f, true);
                var once = new Animation(strip, 0.1f, false);
                var player = new AnimationPlayer();

                player.PlayAnimation(looping);
                // On a fresh loop, 0.25 seconds passes two frame times and gives frame 2 at x 80.
                // Another 0.1 seconds wraps to frame 0, and replaying the same animation resets
                // FrameIndex to 0.
                Assert.Equal(new Rectangle(80, 0, 40, 40), player.NextRect(Elapsed(0.25)));
                Assert.Equal(new Rectangle(0, 0, 40, 40), player.NextRect(Elapsed(0.1)));
                player.PlayAnimation(looping);
                Assert.Equal(0, player.FrameIndex);
                Assert.Equal(new Rectangle(40, 0, 40, 40), player.NextRect(Elapsed(0.1)));

                // The one-shot animation given 1.0 seconds, ten frame times, stops on its last
                // frame, index 2.
                player.PlayAnimation(once);
                Assert.Equal(0, player.FrameIndex);
                Assert.Equal(new Rectangle(80, 0, 40, 40), player.NextRect(Elapsed(1.0)));
                Assert.Equal(2, player.FrameIndex);
            }
        }
    }
}
