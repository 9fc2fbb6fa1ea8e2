/*
 * Holds a level's four animation layers, scrolls the top layer pair, and finds routes over a 16 by
 * 12 grid of Node cells with A* search. FindPath may first swap its target for an adjacent open
 * cell chosen at random. It then expands cells from the start, cheapest estimated total cost
 * first, and records each cell's parent until the target joins the open list. Walking those
 * parents back gives the route. All search state lives in fields reused between calls, and a
 * counter that rises by two per call marks cells open or closed, so the arrays never need
 * clearing.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace JetpackMan
{
    class Level
    {
        /// <summary>
        /// Field initializers run before this body, so each AnimationPlayer already exists when its
        /// animation is started here.
        /// </summary>
        public Level(Animation _backgroundAnim, Animation _layoutAnim, Animation _topAnim, Animation _titleAnim)
        {
            backgroundAnim = _backgroundAnim;
            backgroundPlayer.PlayAnimation(backgroundAnim);

            layoutAnim = _layoutAnim;
            layoutPlayer.PlayAnimation(layoutAnim);

            topAnim = _topAnim;
            topPlayer.PlayAnimation(topAnim);

            titleAnim = _titleAnim;
            titlePlayer.PlayAnimation(titleAnim);
        }

        public Animation backgroundAnim;
        public AnimationPlayer backgroundPlayer = new AnimationPlayer();

        public Animation layoutAnim;
        public AnimationPlayer layoutPlayer = new AnimationPlayer();

        public Animation topAnim;
        public AnimationPlayer topPlayer = new AnimationPlayer();
        public float topPos1;
        /// <summary>
        /// topPos1 starts at 0 and topPos2 starts a full 640 behind it, so between them they cover
        /// both halves of the -640 to 640 wrap range.
        /// </summary>
        public float topPos2 = -640;

        public Animation titleAnim;
        public AnimationPlayer titlePlayer = new AnimationPlayer();

        //we need an int array of all the open X values and another of all the open Y values... to be called.
        int[] openX = new int[500];
        int[] openY = new int[500];
        //on top of that we need an int array to see if our value of x and y are closed or not...
        int[,] openOrClosed = new int[500, 500];
        //cost values are needed to be held..
        int[] hCost = new int[500];
        /// <summary>
        /// hCost and fCost, like openX and openY, are indexed by the ID a cell gets when it first
        /// enters the open list. A cell gets at most one ID per search, so 500 slots cover the 192
        /// cells of the 16 by 12 grid.
        /// </summary>
        int[] fCost = new int[500];
        /// <summary>
        /// gCost and the two parent arrays are indexed by grid x and y instead of by ID.
        /// </summary>
        int[,] gCost = new int[500, 500];
        //the parent of a node needs to be stored.
        int[,] parentX = new int[500, 500];
        int[,] parentY = new int[500, 500];

        //Path needs to be stored so that we can go down it... Needs to be stored whenever we find it.
        int[,] path = new int[1000, 2];


        //level data

        //the total nodes in the grid so that we can properly make the grid.
        public Node[,] grid = new Node[16, 12];

        /// <summary>
        /// Number of entries in openList, which is 1-based; slot 0 is never used.
        /// </summary>
        int countOfOpenNodes;

        public int pathLength;

        /// <summary>
        /// newOpenNodeID is the last ID handed out. currentID is reused, first as a list position
        /// while sorting and later as the row index while building the path.
        /// </summary>
        int newOpenNodeID;
        int currentID;

        /// <summary>
        /// Scratch value, reused for list swaps, for a candidate g cost and for holding the parent
        /// x during the path walk.
        /// </summary>
        int swap;

        /// <summary>
        /// The values in openOrClosed that mean closed and open for the current search only.
        /// </summary>
        int nodeIsClosed;
        int nodeIsOpen;

        /// <summary>
        /// Node IDs kept sorted by ascending fCost, so openList[1] is the cheapest open cell.
        /// </summary>
        int[] openList;

        int currentX;
        int currentY;

        int gridLength0;
        int gridLength1;

        int pathX;
        int pathY;

        int randomTarget;

        bool firstMove;

        /// <summary>
        /// rand.Next(1, 100) yields 1 to 99, so a value of 10 gives a 10 in 99 chance per call.
        /// </summary>
        int randomMovePercent = 10;

        Random rand = new Random();

        //scroll the two top layers and wrap them around once they leave the screen.
        public void updateTop()
        {
            topPos1++;
            topPos2++;

            // At 640 a layer jumps back to -640. Because both layers move one unit per frame,
            // they stay 640 apart and the band never shows a gap.
            if (topPos1 >= 640) topPos1 = -640;
            if (topPos2 >= 640) topPos2 = -640;
        }

        /// <summary>
        /// Returns rows of (x, y) running from the target back toward the start, with the start
        /// itself left out. isDead turns off the random detour, and currentFacing bans reversing on
        /// the first step.
        /// </summary>
        public int[,] FindPath(int startX, int startY, int endX, int endY, out int outPathLength, int currentFacing, bool isDead)
        {
            //randomness.
            if (rand.Next(1, 100) <= randomMovePercent && !isDead)
            {
                // Next(0, 4) yields 0 to 3. Each test below takes its direction only when the
                // start cell is open that way and the move is not the reverse of currentFacing; if
                // none matches, the given target stays.
                randomTarget = rand.Next(0, 4);

                if (randomTarget == (int)MoveState.Left && grid[startX, startY].openOnLeft && currentFacing != (int)MoveState.Right) { endX = startX - 1; endY = startY; }
                if (randomTarget == (int)MoveState.Up && grid[startX, startY].openOnTop && currentFacing != (int)MoveState.Down) { endX = startX; endY = startY - 1; }
                if (randomTarget == (int)MoveState.Right && grid[startX, startY].openOnRight && currentFacing != (int)MoveState.Left) { endX = startX + 1; endY = startY; }
                if (randomTarget == (int)MoveState.Down && grid[startX, startY].openOnBottom && currentFacing != (int)MoveState.Up) { endX = startX; endY = startY + 1; }
            }

            firstMove = true;

            countOfOpenNodes = 0;
            pathLength = 0;
            newOpenNodeID = 0;
            currentID = 0;

            // First call: 0 becomes closed 2, open 1; next call: closed 4, open 3. Marks left by
            // earlier searches match neither value. Resetting past one billion keeps the add from
            // overflowing int.
            if (nodeIsClosed > 1000000000) nodeIsClosed = 2; else nodeIsClosed += 2;
            nodeIsOpen = nodeIsClosed - 1;

            // Each search starts with a fresh open list holding only the start cell, under ID 1.
            openList = new int[500];

            currentX = startX;
            currentY = startY;

            openList[1] = 1;
            openX[1] = currentX;
            openY[1] = currentY;

            countOfOpenNodes++;

            gridLength0 = grid.GetLength(0);
            gridLength1 = grid.GetLength(1);

            while (countOfOpenNodes > 0)
            {
                // Take the cheapest cell, close it, and remove it by shifting every later entry
                // one slot toward the front.
                currentX = openX[openList[1]];
                currentY = openY[openList[1]];

                openOrClosed[currentX, currentY] = nodeIsClosed;

                countOfOpenNodes--;
                for (int a = 1; a <= countOfOpenNodes + 1; a++) openList[a] = openList[a + 1];

                // i is the row (y) offset and j the column (x) offset. The j == 0 | i == 0 test
                // keeps the four straight steps plus (0, 0). The closed check below rejects (0,
                // 0), since the current cell was just closed.
                for (int i = -1; i <= 1; i++)
                {
                    for (int j = -1; j <= 1; j++)
                    {
                        if (j == 0 | i == 0)
                        {
                            // On the first expansion only, these four tests drop the step that
                            // would reverse currentFacing; for example, with currentFacing equal
                            // to MoveState.Right, the step j = -1 is skipped.
                            if (!(j == -1 && i == 0 && firstMove && currentFacing == (int)MoveState.Right))
                            {
                                if (!(j == 0 && i == -1 && firstMove && currentFacing == (int)MoveState.Down))
                                {
                                    if (!(j == 0 && i == 1 && firstMove && currentFacing == (int)MoveState.Up))
                                    {
                                        if (!(j == 1 && i == 0 && firstMove && currentFacing == (int)MoveState.Left))
                                        {
                                            //first make sure that it's within the grid bounds.
                                            if (currentX + j > -1 & currentY + i > -1 && currentX + j < gridLength0 && currentY + i < gridLength1 && openOrClosed[currentX + j, currentY + i] != nodeIsClosed)
                                            {
                                                //and also check if it's not a wall.
                                                if ((j == -1 && i == 0 && grid[currentX, currentY].openOnLeft) || (j == 0 && i == -1 && grid[currentX, currentY].openOnTop) || (j == 0 && i == 1 && grid[currentX, currentY].openOnBottom) || (j == 1 && i == 0 && grid[currentX, currentY].openOnRight))
                                                {
                                                    //there we go...
                                                    if (openOrClosed[currentX + j, currentY + i] != nodeIsOpen)
                                                    {
                                                        // New cell: it gets the next ID and goes at the end
                                                        // of the list. g is the current cell's g plus the
                                                        // neighbour's weight, and h is 10 times the
                                                        // Manhattan distance to the target. Example:
                                                        // neighbour (3,4), target (6,2) gives h = 10 * (3 +
                                                        // 2) = 50, so with g = 20 its f is 70.
                                                        newOpenNodeID = newOpenNodeID + 1;
                                                        currentID = countOfOpenNodes + 1;
                                                        openList[currentID] = newOpenNodeID;
                                                        openX[newOpenNodeID] = currentX + j;
                                                        openY[newOpenNodeID] = currentY + i;
                                                        gCost[currentX + j, currentY + i] = gCost[currentX, currentY] + grid[currentX + j, currentY + i].weight;
                                                        hCost[openList[currentID]] = 10 * (Math.Abs(currentX + j - endX) + Math.Abs(currentY + i - endY));
                                                        fCost[openList[currentID]] = gCost[currentX + j, currentY + i] + hCost[openList[currentID]];
                                                        parentX[currentX + j, currentY + i] = currentX;
                                                        parentY[currentX + j, currentY + i] = currentY;
                                                        //sort the list
                                                        while (currentID != 1)
                                                        {
                                                            // Bubble toward the front while f is no greater than
                                                            // the entry ahead, so among equal f values the
                                                            // newest cell is expanded first.
                                                            if (fCost[openList[currentID]] <= fCost[openList[currentID - 1]])
                                                            {
                                                                swap = openList[currentID - 1];
                                                                openList[currentID - 1] = openList[currentID];
                                                                openList[currentID] = swap;
                                                                currentID = currentID - 1;
                                                            }
                                                            else break;
                                                        }
                                                        // Marking the cell open is what sends later visits
                                                        // to it into the else branch below.
                                                        countOfOpenNodes++;
                                                        openOrClosed[currentX + j, currentY + i] = nodeIsOpen;
                                                    }
                                                    else
                                                    {
                                                        // Already open: if reaching it through the current
                                                        // cell is cheaper, reparent it and lower its g. Then
                                                        // find its list entry, recompute f with the stored h
                                                        // and move it forward; it only needs to move
                                                        // forward, because f has only fallen.
                                                        swap = gCost[currentX, currentY] + grid[currentX + j, currentY + i].weight;
                                                        if (swap < gCost[currentX + j, currentY + i])
                                                        {
                                                            parentX[currentX + j, currentY + i] = currentX;
                                                            parentY[currentX + j, currentY + i] = currentY;
                                                            gCost[currentX + j, currentY + i] = swap;

                                                            for (int a = 1; a <= countOfOpenNodes; a++)
                                                            {
                                                                if (openX[openList[a]] == currentX + j && openY[openList[a]] == currentY + i)
                                                                {
                                                                    fCost[openList[a]] = gCost[currentX + j, currentY + i] + hCost[openList[a]];
                                                                    currentID = a;
                                                                    while (currentID != 1)
                                                                    {
                                                                        if (fCost[openList[currentID]] <= fCost[openList[currentID - 1]])
                                                                        {
                                                                            swap = openList[currentID - 1];
                                                                            openList[currentID - 1] = openList[currentID];
                                                                            openList[currentID] = swap;
                                                                            currentID = currentID - 1;
                                                                        }
                                                                        else break;
                                                                    }
                                                                    // Stop at the first match, since a cell has at most
                                                                    // one list entry per search.
                                                                    break;
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // The search stops as soon as the target has been added to the open list, without
                // waiting for it to be expanded.
                if (openOrClosed[endX, endY] == nodeIsOpen)
                {
                    pathX = endX;
                    pathY = endY;
                    currentID = 0;
                    // path[0] is the target and each next row is the previous row's parent.
                    // pathLength starts at -1, so it ends as the index of the last row. Example:
                    // start (2,2), target (4,2) in a straight line gives rows (4,2), (3,2) and
                    // pathLength 1.
                    pathLength = -1;

                    while (!(pathX == startX && pathY == startY))
                    {
                        path[currentID, 0] = pathX;
                        path[currentID, 1] = pathY;
                        swap = parentX[pathX, pathY];
                        pathY = parentY[pathX, pathY];
                        pathX = swap;
                        currentID = currentID + 1;
                        pathLength = pathLength + 1;
                    }

                    outPathLength = pathLength;
                    // The same array object is returned on every call, and rows past pathLength
                    // are left over from earlier searches.
                    return path;
                }

                // Cleared after the start cell's expansion, so the reversal ban applies only to
                // the first step.
                firstMove = false;
            }

            // The open list emptied without reaching the target, so the result is null and
            // outPathLength is 0 from the reset above. A target equal to the start also ends here,
            // because the start is closed and never marked open.
            outPathLength = pathLength;
            return null;
        }
    }
}
