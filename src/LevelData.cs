/*
 * Builds the fixed layout of one of five levels, chosen by an index from 0 to 4, entirely from
 * literal data in code. The constructor fills two public lists: one 16-by-12 Node array for the
 * level and four patrol routes of four Vector2 points each. Most cells use a six-flag Node
 * constructor. A few cells on the first and last rows use a longer overload that adds the number
 * 10 and a Vector2 giving the indices of a partner cell on the opposite row. Callers read the
 * lists once the constructor returns, and nothing here changes them afterwards.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace JetpackMan
{
    /// <summary>
    /// One instance holds one level. The constructor picks the level and fills the lists, but the
    /// index itself is not stored, so code holding a LevelData cannot ask which level it came from.
    /// Both fields have inline initialisers, so each instance gets its own two empty lists before
    /// the constructor body runs. Two instances built for the same index share no list or array.
    /// </summary>
    class LevelData
    {
        /// <summary>
        /// Every supported index adds exactly one array, so the level's cells are always at
        /// grids[0]. The first index runs from 0 to 15 and the second from 0 to 11, matching the 16
        /// brace groups of 12 Node values in each initialiser. For an index outside 0 to 4 the list
        /// stays empty, and reading grids[0] then throws ArgumentOutOfRangeException.
        /// </summary>
        public List<Node[,]> grids = new List<Node[,]>();

        /// <summary>
        /// A supported level always gets four routes, added in the order LP1, LP2, LP3, LP4, so
        /// each route keeps a fixed position from 0 to 3. In every route X lies between 1 and 14
        /// and Y between 1 and 10. Reading X as the first grid index and Y as the second (the
        /// extended nodes' vectors match their partners that way), every point falls on an inner
        /// cell and never on rows 0 or 15 or columns 0 or 11. Vector2 stores floats, but every
        /// value here is a whole number, so a cast to int gives the intended index.
        /// </summary>
        public List<Vector2[]> patrolGrids = new List<Vector2[]>();

        /// <summary>
        /// The five level blocks are separate if statements, but each compares against a different
        /// constant, so at most one of them runs for any index. An index such as -1 or 5 matches
        /// none of them and leaves both lists empty without raising any error. Nothing is cached:
        /// every call builds 192 new Node values and four new route arrays for the chosen level.
        /// </summary>
        public LevelData(int _levelIndex)
        {
            // Level 0 puts its only extended pair in column 5. Cell [0,5] gets Vector2(15,5) and
            // cell [15,5] gets Vector2(0,5), so each vector holds the first and second index of
            // the other cell in the pair. This level's four routes start at [1,1], [14,1], [1,10]
            // and [14,10], which are the cells whose second Node flag is true.
            if(_levelIndex == 0)
            {
                // The route goes from (1,1) to (5,1), moving 4 along X with Y fixed. It then moves
                // 5 along Y to (5,6) and 3 back along X to (2,6). Each of these three legs changes
                // one coordinate only. The last point (2,6) and the first point (1,1) differ in
                // both coordinates.
                Vector2[] LP1PatrolPath = new Vector2[] { new Vector2(1, 1), new Vector2(5, 1), new Vector2(5, 6), new Vector2(2, 6) };
                // Added first, so this route sits at patrolGrids[0]. Every level adds its routes
                // in the same LP1-to-LP4 order, so reordering these Add calls changes which route
                // sits at which position.
                patrolGrids.Add(LP1PatrolPath);

                // Each point is LP1's point with X replaced by 15 minus X and Y left unchanged. So
                // 1 becomes 14, 5 becomes 10 and 2 becomes 13, giving (14,1), (10,1), (10,6),
                // (13,6). The result mirrors LP1 across the first grid axis, visited in the same
                // order. Editing one of the two routes alone breaks that mirror.
                Vector2[] LP2PatrolPath = new Vector2[] { new Vector2(14, 1), new Vector2(10, 1), new Vector2(10, 6), new Vector2(13, 6) };
                patrolGrids.Add(LP2PatrolPath);

                // The route starts at (1,10), with the same X as LP1's start and Y at the other
                // end of the 1-to-10 range. It then runs through (6,10), (6,7) and (2,7). The legs
                // move 5 along X, 3 along Y and 4 back along X, each on a single axis.
                Vector2[] LP3PatrolPath = new Vector2[] { new Vector2(1, 10), new Vector2(6, 10), new Vector2(6, 7), new Vector2(2, 7) };
                // Added third, so this route sits at patrolGrids[2].
                patrolGrids.Add(LP3PatrolPath);

                // This route mirrors LP3 by the same 15-minus-X rule. X values 1, 6, 6, 2 become
                // 14, 9, 9, 13, and Y stays at 10, 10, 7, 7.
                Vector2[] LP4PatrolPath = new Vector2[] { new Vector2(14, 10), new Vector2(9, 10), new Vector2(9, 7), new Vector2(13, 7) };
                patrolGrids.Add(LP4PatrolPath);

                // Sixteen brace groups of twelve values give a Node[16,12]. C# requires every
                // inner group of a rectangular initialiser to have the same length, so adding or
                // dropping one cell in a group stops this from compiling. The border flags follow
                // a pattern that holds in all five levels. Every row 0 cell has a false third
                // argument, every column 0 cell a false fourth, every row 15 cell a false fifth
                // and every column 11 cell a false sixth, so each corner carries two of these. The
                // first argument is false on every border cell.
                Node[,] grid0 =
                {
                    {new Node(false,false,false,false,true,true), new Node(false,false,false,true,true,true), new Node(false,false,false,true,true,true), new Node(false,false,false,true,true,true),
                    new Node(false,false,false,true,false,true), new Node(false,false,false,true,true,true,10,new Vector2(15,5)), new Node(false,false,false,true,false,true), new Node(false,false,false,true,true,true),
                    new Node(false,false,false,true,true,true), new Node(false,false,false,true,true,true), new Node(false,false,false,true,true,true), new Node(false,false,false,true,true,false) },

                    {new Node(false,false,true,false,true,true), new Node(false,true,false,false,true,true), new Node(true,false,false,true,false,true), new Node(true,false,false,true,true,false),
                    new Node(false,false,true,true,true,true), new Node(true,false,true,false,true,false), new Node(false,false,true,true,true,true), new Node(false,false,true,true,true,true),
                    new Node(true,false,false,false,true,true), new Node(true,false,false,true,false,true), new Node(false,true,false,true,true,false), new Node(false,false,true,true,true,false) },

                    {new Node(false,false,true,false,true,true), new Node(true,false,true,false,true,false), new Node(false,false,true,true,true,true), new Node(true,false,true,false,true,true),
                    new Node(true,false,false,true,false,true), new Node(true,false,true,true,false,true), new Node(true,false,false,true,false,true), new Node(true,false,false,true,false,true),
                    new Node(true,false,true,true,true,false), new Node(false,false,true,true,true,true), new Node(true,false,true,false,true,false), new Node(false,false,true,true,true,false) },

                    {new Node(false,false,true,false,true,true), new Node(true,false,true,false,true,true), new Node(true,false,false,true,false,true), new Node(true,false,true,true,true,true),
                    new Node(true,false,false,true,false,true), new Node(true,false,false,true,false,true), new Node(true,false,false,true,true,true), new Node(true,false,false,true,false,true),
                    new Node(true,false,true,true,true,false), new Node(false,false,true,true,true,true), new Node(true,false,true,false,true,false), new Node(false,false,true,true,true,false) },

                    {new Node(false,false,true,false,true,true), new Node(true,false,true,false,true,false), new Node(false,false,true,true,true,true), new Node(true,false,true,false,true,false),
                    new Node(false,false,true,true,true,true), new Node(false,false,true,true,true,true), new Node(true,false,true,false,true,true), new Node(true,false,false,true,true,false),
                    new Node(true,false,true,false,true,true), new Node(true,false,false,true,false,true), new Node(true,false,true,true,true,false), new Node(false,false,true,true,true,false) },

                    {new Node(false,false,true,false,true,true), new Node(true,false,true,false,false,true), new Node(true,false,false,true,false,true), new Node(true,false,true,true,true,true),
                    new Node(true,false,false,true,false,true), new Node(true,false,false,true,false,true), new Node(true,false,true,true,true,false), new Node(true,false,true,false,true,false),
                    new Node(true,false,true,false,true,false), new Node(false,false,true,true,true,true), new Node(true,false,true,false,true,false), new Node(false,false,true,true,true,false) },

                    {new Node(false,false,true,false,true,true), new Node(false,false,true,true,true,true), new Node(false,false,true,true,true,true), new Node(true,false,true,false,true,false),
                    new Node(false,false,false,false,true,true), new Node(false,false,false,true,true,false), new Node(true,false,true,false,true,false), new Node(true,false,true,false,false,true),
                    new Node(true,false,true,true,true,true), new Node(true,false,false,true,false,true), new Node(true,false,true,true,false,false), new Node(false,false,true,true,true,false) },

                    {new Node(false,false,true,false,true,true), new Node(true,false,false,false,true,true), new Node(true,false,false,true,false,true), new Node(true,false,true,true,true,false),
                    new Node(false,false,true,true,true,true), new Node(false,false,true,true,true,false), new Node(true,false,true,false,true,false), new Node(true,false,false,false,true,true),
                    new Node(true,false,true,true,false,true), new Node(true,false,false,true,false,true), new Node(true,false,false,true,true,false), new Node(false,false,true,true,true,false) },

                    {new Node(false,false,true,false,true,true), new Node(true,false,true,false,false,true), new Node(true,false,false,true,false,true), new Node(true,false,true,true,true,false),
                    new Node(false,false,true,true,true,true), new Node(false,false,true,true,true,false), new Node(true,false,true,false,true,false), new Node(true,false,true,false,false,true),
                    new Node(true,false,false,true,true,true), new Node(true,false,false,true,false,true), new Node(true,false,true,true,false,false), new Node(false,false,true,true,true,false) },

                    {new Node(false,false,true,false,true,true), new Node(false,false,true,true,true,true), new Node(false,false,true,true,true,true), new Node(true,false,true,false,true,false),
                    new Node(false,false,true,false,false,true), new Node(false,false,true,true,false,false), new Node(true,false,true,false,true,false), new Node(true,false,false,false,true,true),
                    new Node(true,false,true,true,true,true), new Node(true,false,false,true,false,true), new Node(true,false,false,true,true,false), new Node(false,false,true,true,true,false) },

                    {new Node(false,false,true,false,true,true), new Node(true,false,false,false,true,true), new Node(true,false,false,true,false,true), new Node(true,false,true,true,true,true),
                    new Node(true,false,false,true,false,true), new Node(true,false,false,true,false,true), new Node(true,false,true,true,true,false), new Node(true,false,true,false,true,false),
                    new Node(true,false,true,false,true,false), new Node(false,false,true,true,true,true), new Node(true,false,true,false,true,false), new Node(false,false,true,true,true,false) },

                    {new Node(false,false,true,false,true,true), new Node(true,false,true,false,true,false), new Node(false,false,true,true,true,true), new Node(true,false,true,false,true,false),
                    new Node(false,false,true,true,true,true), new Node(false,false,true,true,true,true), new Node(true,false,true,false,true,true), new Node(true,false,true,true,false,false),
                    new Node(true,false,true,false,true,true), new Node(true,false,false,true,false,true), new Node(true,false,true,true,true,false), new Node(false,false,true,true,true,false) },

                    {new Node(false,false,true,false,true,true), new Node(true,false,true,false,true,true), new Node(true,false,false,true,false,true), new Node(true,false,true,true,true,true),
                    new Node(true,false,false,true,false,true), new Node(true,false,false,true,false,true), new Node(true,false,true,true,false,true), new Node(true,false,false,true,false,true),
                    new Node(true,false,true,true,true,false), new Node(false,false,true,true,true,true), new Node(true,false,true,false,true,false), new Node(false,false,true,true,true,false) },

                    {new Node(false,false,true,false,true,true), new Node(true,false,true,false,true,false), new Node(false,false,true,true,true,true), new Node(true,false,true,false,true,true),
                    new Node(true,false,false,true,false,true), new Node(true,false,false,true,true,true), new Node(true,false,false,true,false,true), new Node(true,false,false,true,false,true),
                    new Node(true,false,true,true,true,false), new Node(false,false,true,true,true,true), new Node(true,false,true,false,true,false), new Node(false,false,true,true,true,false) },

                    {new Node(false,false,true,false,true,true), new Node(false,true,true,false,false,true), new Node(true,false,false,true,false,true), new Node(true,false,true,true,false,false),
                    new Node(false,false,true,true,true,true), new Node(true,false,true,false,true,false), new Node(false,false,true,true,true,true), new Node(false,false,true,true,true,true),
                    new Node(true,false,true,false,false,true), new Node(true,false,false,true,false,true), new Node(false,true,true,true,false,false), new Node(false,false,true,true,true,false) },

                    {new Node(false,false,true,false,false,true), new Node(false,false,true,true,false,true), new Node(false,false,true,true,false,true), new Node(false,false,true,true,false,true),
                    new Node(false,false,false,true,false,true), new Node(false,false,true,true,false,true,10,new Vector2(0,5)), new Node(false,false,false,true,false,true), new Node(false,false,true,true,false,true),
                    new Node(false,false,true,true,false,true), new Node(false,false,true,true,false,true), new Node(false,false,true,true,false,true), new Node(false,false,true,true,false,false) }
                };
                // The array becomes the only entry, grids[0]. The routes were added before it, so
                // both lists are complete once this line runs. The later level tests all fail for
                // index 0, so the constructor changes nothing more.
                grids.Add(grid0);
            }

            // Level 1 keeps level 0's four route starts but moves its extended pair to column 3.
            // Cell [0,3] carries Vector2(15,3) and cell [15,3] carries Vector2(0,3), each naming
            // the other's indices. Cell [0,5] now uses the six-flag form with flags
            // false,false,false,false,true,false.
            if (_levelIndex == 1)
            {
                // Here the middle legs are not single-axis. Going from (4,1) to (5,6) moves 1 on X
                // and 5 on Y. Going from (5,6) to (2,4) moves 3 back on X and 2 back on Y. Only
                // the first leg, (1,1) to (4,1), keeps Y fixed.
                Vector2[] LP1PatrolPath = new Vector2[] { new Vector2(1, 1), new Vector2(4, 1), new Vector2(5, 6), new Vector2(2, 4) };
                // This is patrolGrids[0] for level 1; the positions from 0 to 3 follow the same
                // order as in every other level.
                patrolGrids.Add(LP1PatrolPath);

                // This route mirrors LP1 by 15 minus X, in the same order. X values 1, 4, 5, 2
                // become 14, 11, 10, 13, and Y stays 1, 1, 6, 4. The diagonal legs therefore slant
                // the opposite way along X.
                Vector2[] LP2PatrolPath = new Vector2[] { new Vector2(14, 1), new Vector2(11, 1), new Vector2(10, 6), new Vector2(13, 4) };
                patrolGrids.Add(LP2PatrolPath);

                // The route runs (1,10), (6,10), (6,8), (2,8). The legs move 5 along X, 2 along Y
                // and 4 back along X, all single-axis. Y stays between 8 and 10.
                Vector2[] LP3PatrolPath = new Vector2[] { new Vector2(1, 10), new Vector2(6, 10), new Vector2(6, 8), new Vector2(2, 8) };
                patrolGrids.Add(LP3PatrolPath);

                // This route mirrors LP3. X values 1, 6, 6, 2 become 14, 9, 9, 13 under 15 minus
                // X, and Y stays 10, 10, 8, 8.
                Vector2[] LP4PatrolPath = new Vector2[] { new Vector2(14, 10), new Vector2(9, 10), new Vector2(9, 8), new Vector2(13, 8) };
                patrolGrids.Add(LP4PatrolPath);

                // The same layout rules as in level 0 apply here. Cells [6,4] to [9,5] repeat the
                // same eight flag sets in all five levels. Cells [0,4] to [0,6] are identical in
                // levels 1 to 4, and so are cells [15,4] to [15,6]. This keeps the middle block
                // and the middle of the top and bottom rows the same from level to level.
                Node[,] grid0 =
                {
                    {new Node(false,false,false,false,true,true), new Node(false,false,false,true,true,true), new Node(false,false,false,true,true,true), new Node(false,false,false,true,true,true,10,new Vector2(15,3)),
                        new Node(false,false,false,true,false,true), new Node(false,false,false,false,true,false), new Node(false,false,false,true,false,true), new Node(false,false,false,true,true,true),
                        new Node(false,false,false,true,true,true), new Node(false,false,false,true,true,true), new Node(false,false,false,true,true,true), new Node(false,false,false,true,true,false)},

                    {new Node(false,false,true,false,true,true), new Node(false,true,false,false,true,true), new Node(true,false,false,true,true,false), new Node(true,false,true,false,true,false),
                        new Node(false,false,true,true,true,true), new Node(true,false,false,false,true,true), new Node(true,false,false,true,false,true), new Node(true,false,false,true,true,true),
                        new Node(true,false,false,true,false,true), new Node(true,false,false,true,false,true), new Node(false,true,false,true,true,false), new Node(false,false,true,true,true,false)},

                    {new Node(false,false,true,false,true,true), new Node(true,false,true,false,true,false), new Node(true,false,true,false,true,false), new Node(true,false,true,false,true,true),
                        new Node(true,false,false,true,false,true), new Node(true,false,true,true,false,true), new Node(true,false,false,true,true,false), new Node(true,false,true,false,false,true),
                        new Node(true,false,false,true,true,true), new Node(true,false,false,true,true,false), new Node(true,false,true,false,true,false), new Node(false,false,true,true,true,false)},

                    {new Node(false,false,true,false,true,true), new Node(true,false,true,false,true,false), new Node(true,false,true,false,false,true), new Node(true,false,true,true,false,false),
                        new Node(false,false,true,true,true,true), new Node(false,false,true,true,true,true), new Node(true,false,true,false,false,true), new Node(true,false,false,true,false,true),
                        new Node(true,false,true,true,true,false), new Node(true,false,true,false,false,true), new Node(true,false,true,true,true,false), new Node(false,false,true,true,true,false)},

                    {new Node(false,false,true,false,true,true), new Node(true,false,true,false,true,true), new Node(true,false,false,true,false,true), new Node(true,false,false,true,true,true),
                        new Node(true,false,false,true,false,true), new Node(true,false,false,true,false,true), new Node(true,false,false,true,true,true), new Node(true,false,false,true,false,true),
                        new Node(true,false,true,true,true,false), new Node(false,false,true,true,true,true), new Node(true,false,true,false,true,false), new Node(false,false,true,true,true,false)},

                    {new Node(false,false,true,false,true,true), new Node(true,false,true,false,true,false), new Node(false,false,true,true,true,true), new Node(true,false,true,false,true,true),
                        new Node(true,false,false,true,false,true), new Node(true,false,false,true,false,true), new Node(true,false,true,true,true,false), new Node(false,false,true,true,true,true),
                        new Node(true,false,true,false,true,false), new Node(false,false,true,true,true,true), new Node(true,false,true,false,true,false), new Node(false,false,true,true,true,false)},

                    {new Node(false,false,true,false,true,true), new Node(true,false,true,false,true,false), new Node(false,false,true,true,true,true), new Node(true,false,true,false,true,false),
                        new Node(false,false,false,false,true,true), new Node(false,false,false,true,true,false), new Node(true,false,true,false,true,true), new Node(true,false,false,true,false,true),
                        new Node(true,false,true,true,false,true), new Node(true,false,false,true,true,true), new Node(true,false,true,true,false,false), new Node(false,false,true,true,true,false)},

                    {new Node(false,false,true,false,true,true), new Node(true,false,true,false,true,true), new Node(true,false,false,true,false,true), new Node(true,false,true,true,true,false),
                        new Node(false,false,true,true,true,true), new Node(false,false,true,true,true,false), new Node(true,false,true,false,true,false), new Node(true,false,false,false,true,true),
                        new Node(true,false,false,true,false,true), new Node(true,false,true,true,false,false), new Node(false,false,false,true,true,false), new Node(false,false,true,true,true,false)},

                    {new Node(false,false,true,false,true,true), new Node(true,false,true,false,true,true), new Node(true,false,false,true,false,true), new Node(true,false,true,true,true,false),
                        new Node(false,false,true,true,true,true), new Node(false,false,true,true,true,false), new Node(true,false,true,false,true,false), new Node(true,false,true,false,false,true),
                        new Node(true,false,false,true,false,true), new Node(true,false,false,true,true,false), new Node(false,false,false,true,true,false), new Node(false,false,true,true,true,false)},

                    {new Node(false,false,true,false,true,true), new Node(true,false,true,false,true,false), new Node(false,false,true,true,true,true), new Node(true,false,true,false,true,false),
                        new Node(false,false,true,false,false,true), new Node(false,false,true,true,false,false), new Node(true,false,true,false,true,true), new Node(true,false,false,true,false,true),
                        new Node(true,false,false,true,true,true), new Node(true,false,true,true,false,true), new Node(true,false,false,true,true,false), new Node(false,false,true,true,true,false)},

                    {new Node(false,false,true,false,true,true), new Node(true,false,true,false,true,false), new Node(false,false,true,true,true,true), new Node(true,false,true,false,true,true),
                        new Node(true,false,false,true,false,true), new Node(true,false,false,true,false,true), new Node(true,false,true,true,true,false), new Node(false,false,true,true,true,true),
                        new Node(true,false,true,false,true,false), new Node(false,false,true,true,true,true), new Node(true,false,true,false,true,false), new Node(false,false,true,true,true,false)},

                    {new Node(false,false,true,false,true,true), new Node(true,false,true,false,true,true), new Node(true,false,false,true,false,true), new Node(true,false,true,true,false,true),
                        new Node(true,false,false,true,false,true), new Node(true,false,false,true,false,true), new Node(true,false,true,true,false,true), new Node(true,false,false,true,false,true),
                        new Node(true,false,true,true,true,false), new Node(false,false,true,true,true,true), new Node(true,false,true,false,true,false), new Node(false,false,true,true,true,false)},

                    {new Node(false,false,true,false,true,true), new Node(true,false,true,false,true,false), new Node(true,false,false,false,true,true), new Node(true,false,false,true,true,false),
                        new Node(false,false,true,true,true,true), new Node(false,false,true,true,true,true), new Node(true,false,false,false,true,true), new Node(true,false,false,true,false,true),
                        new Node(true,false,true,true,true,false), new Node(true,false,false,false,true,true), new Node(true,false,true,true,true,false), new Node(false,false,true,true,true,false)},

                    {new Node(false,false,true,false,true,true), new Node(true,false,true,false,true,false), new Node(true,false,true,false,true,false), new Node(true,false,true,false,true,true),
                        new Node(true,false,false,true,false,true), new Node(true,false,false,true,true,true), new Node(true,false,true,true,false,false), new Node(true,false,false,false,true,true),
                        new Node(true,false,true,true,false,true), new Node(true,false,true,true,false,false), new Node(true,false,true,false,true,false), new Node(false,false,true,true,true,false)},

                    {new Node(false,false,true,false,true,true), new Node(false,true,true,false,false,true), new Node(true,false,true,true,false,false), new Node(true,false,true,false,true,false),
                        new Node(false,false,true,true,true,true), new Node(true,false,true,false,false,true), new Node(true,false,false,true,false,true), new Node(true,false,true,true,false,true),
                        new Node(true,false,false,true,false,true), new Node(true,false,false,true,false,true), new Node(false,true,true,true,false,false), new Node(false,false,true,true,true,false)},

                    {new Node(false,false,true,false,false,true), new Node(false,false,true,true,false,true), new Node(false,false,true,true,false,true), new Node(false,false,true,true,false,true,10,new Vector2(0,3)),
                        new Node(false,false,false,true,false,true), new Node(false,false,true,false,false,false), new Node(false,false,false,true,false,true), new Node(false,false,true,true,false,true),
                        new Node(false,false,true,true,false,true), new Node(false,false,true,true,false,true), new Node(false,false,true,true,false,true), new Node(false,false,true,true,false,false) }
                };
                // Level 1's array becomes grids[0]. Because the if blocks are independent, grids
                // never holds more than one array, whatever the index.
                grids.Add(grid0);
            }

            // Level 2 puts its extended pair in column 8. Cell [0,8] carries Vector2(15,8) and
            // cell [15,8] carries Vector2(0,8). As before, each vector equals the other cell's
            // first and second index, linking row 0 and row 15 in the same column.
            if (_levelIndex == 2)
            {
                // The four points outline a 2-by-2 square: (1,1), (3,1), (3,3), (1,3). Every leg
                // changes one coordinate by 2. The step from the last point back to the first,
                // from (1,3) to (1,1), is also single-axis.
                Vector2[] LP1PatrolPath = new Vector2[] { new Vector2(1, 1), new Vector2(3, 1), new Vector2(3, 3), new Vector2(1, 3) };
                patrolGrids.Add(LP1PatrolPath);

                // This route mirrors LP1 by 15 minus X, so 1 becomes 14 and 3 becomes 12. LP1
                // moves +X, +Y, -X, while this route moves -X, +Y, +X, so the two squares are
                // traced in mirror image.
                Vector2[] LP2PatrolPath = new Vector2[] { new Vector2(14, 1), new Vector2(12, 1), new Vector2(12, 3), new Vector2(14, 3) };
                patrolGrids.Add(LP2PatrolPath);

                // The first leg runs 6 along Y only, from (1,10) to (1,4), and the second runs 2
                // along X to (3,4). The last leg, (3,4) to (4,10), changes both coordinates. This
                // route covers the widest Y span of any route in this level.
                Vector2[] LP3PatrolPath = new Vector2[] { new Vector2(1, 10), new Vector2(1, 4), new Vector2(3, 4), new Vector2(4, 10) };
                patrolGrids.Add(LP3PatrolPath);

                // This route holds the mirror images of LP3's points, since 4, 3 and 1 become 11,
                // 12 and 14. After the shared start, however, they come in reverse order. LP4
                // reaches (11,10), the mirror of LP3's last point (4,10), right away, and ends at
                // (14,4), the mirror of LP3's second point (1,4).
                Vector2[] LP4PatrolPath = new Vector2[] { new Vector2(14, 10), new Vector2(11, 10), new Vector2(12, 4), new Vector2(14, 4) };
                // Added fourth, so this route sits at patrolGrids[3] for level 2.
                patrolGrids.Add(LP4PatrolPath);

                // The border pattern and the repeated block at [6,4] to [9,5] still hold here. The
                // second flag is again true only at [1,1], [1,10], [14,1] and [14,10].
                Node[,] grid0 =
                {
                    {new Node(false,false,false,false,true,true), new Node(false,false,false,true,true,true), new Node(false,false,false,true,true,true), new Node(false,false,false,true,true,true),
                        new Node(false,false,false,true,false,true), new Node(false,false,false,false,true,false), new Node(false,false,false,true,false,true), new Node(false,false,false,true,true,true),
                        new Node(false,false,false,true,true,true,10,new Vector2(15,8)), new Node(false,false,false,true,true,true), new Node(false,false,false,true,true,true), new Node(false,false,false,true,true,false)},

                    {new Node(false,false,true,false,true,true), new Node(false,true,false,false,true,true), new Node(true,false,false,true,false,true), new Node(true,false,false,true,true,false),
                        new Node(true,false,false,false,true,true), new Node(true,false,false,true,false,true), new Node(true,false,false,true,false,true), new Node(true,false,false,true,true,false),
                        new Node(true,false,true,false,true,false), new Node(true,false,false,false,true,true), new Node(false,true,false,true,true,false), new Node(false,false,true,true,true,false)},

                    {new Node(false,false,true,false,true,true), new Node(true,false,true,false,true,false), new Node(false,false,true,false,true,false), new Node(true,false,true,false,true,false),
                        new Node(true,false,true,false,true,false), new Node(false,false,true,true,false,true), new Node(false,false,false,true,false,true), new Node(true,false,true,false,true,false),
                        new Node(true,false,true,false,true,true), new Node(true,false,true,true,false,false), new Node(true,false,true,false,true,false), new Node(false,false,true,true,true,false)},

                    {new Node(false,false,true,false,true,true), new Node(true,false,true,false,false,true), new Node(true,false,false,true,false,true), new Node(true,false,true,true,true,false),
                        new Node(true,false,true,false,false,true), new Node(true,false,false,true,true,true), new Node(true,false,false,true,false,true), new Node(true,false,true,true,false,true),
                        new Node(true,false,true,true,true,true), new Node(true,false,false,true,false,true), new Node(true,false,true,true,true,false), new Node(false,false,true,true,true,false)},

                    {new Node(false,false,true,false,true,true), new Node(true,false,false,false,true,true), new Node(true,false,false,true,false,true), new Node(true,false,true,true,true,false),
                        new Node(false,false,true,true,true,true), new Node(true,false,true,false,true,false), new Node(true,false,false,false,true,true), new Node(true,false,false,true,true,false),
                        new Node(true,false,true,false,true,true), new Node(true,false,false,true,false,true), new Node(true,false,true,true,false,false), new Node(false,false,true,true,true,false)},

                    {new Node(false,false,true,false,true,true), new Node(true,false,true,false,true,false), new Node(true,false,false,false,true,true), new Node(true,false,true,true,true,true),
                        new Node(true,false,false,true,false,true), new Node(true,false,true,true,false,true), new Node(true,false,true,true,false,false), new Node(true,false,true,false,false,true),
                        new Node(true,false,true,true,true,false), new Node(false,false,true,true,true,true), new Node(false,false,true,false,true,false), new Node(false,false,true,true,true,false)},

                    {new Node(false,false,true,false,true,true), new Node(true,false,true,false,true,false), new Node(true,false,true,false,true,false), new Node(true,false,true,false,true,false),
                        new Node(false,false,false,false,true,true), new Node(false,false,false,true,true,false), new Node(true,false,false,false,true,true), new Node(true,false,false,true,false,true),
                        new Node(true,false,true,true,true,true), new Node(true,false,false,true,false,true), new Node(true,false,false,true,true,false), new Node(false,false,true,true,true,false)},

                    {new Node(false,false,true,false,true,true), new Node(true,false,true,false,true,false), new Node(true,false,true,false,false,true), new Node(true,false,true,true,true,false),
                        new Node(false,false,true,true,true,true), new Node(false,false,true,true,true,false), new Node(true,false,true,false,true,false), new Node(false,false,false,false,true,true),
                        new Node(true,false,true,false,true,false), new Node(false,false,false,true,false,true), new Node(true,false,true,false,true,false), new Node(false,false,true,true,true,false)},

                    {new Node(false,false,true,false,true,true), new Node(true,false,true,false,true,false), new Node(true,false,false,false,true,true), new Node(true,false,true,true,true,false),
                        new Node(false,false,true,true,true,true), new Node(false,false,true,true,true,false), new Node(true,false,true,false,true,false), new Node(false,false,true,false,false,true),
                        new Node(true,false,true,false,true,false), new Node(false,false,false,true,false,true), new Node(true,false,true,false,true,false), new Node(false,false,true,true,true,false)},

                    {new Node(false,false,true,false,true,true), new Node(true,false,true,false,true,false), new Node(true,false,true,false,true,false), new Node(true,false,true,false,true,false),
                        new Node(false,false,true,false,false,true), new Node(false,false,true,true,false,false), new Node(true,false,true,false,false,true), new Node(true,false,false,true,false,true),
                        new Node(true,false,true,true,true,true), new Node(true,false,false,true,false,true), new Node(true,false,true,true,false,false), new Node(false,false,true,true,true,false)},

                    {new Node(false,false,true,false,true,true), new Node(true,false,true,false,true,false), new Node(true,false,true,false,false,true), new Node(true,false,true,true,true,true),
                        new Node(true,false,false,true,false,true), new Node(true,false,false,true,true,true), new Node(true,false,false,true,true,false), new Node(true,false,false,false,true,true),
                        new Node(true,false,true,true,true,false), new Node(false,false,true,true,true,true), new Node(false,false,true,false,true,false), new Node(false,false,true,true,true,false)},

                    {new Node(false,false,true,false,true,true), new Node(true,false,true,false,false,true), new Node(true,false,false,true,false,true), new Node(true,false,true,true,true,false),
                        new Node(false,false,true,true,true,true), new Node(true,false,true,false,true,false), new Node(true,false,true,false,false,true), new Node(true,false,true,true,false,false),
                        new Node(true,false,true,false,true,true), new Node(true,false,false,true,false,true), new Node(true,false,false,true,true,false), new Node(false,false,true,true,true,false)},

                    {new Node(false,false,true,false,true,true), new Node(true,false,false,false,true,true), new Node(true,false,false,true,false,true), new Node(true,false,true,true,true,false),
                        new Node(true,false,false,false,true,true), new Node(true,false,true,true,false,true), new Node(true,false,false,true,false,true), new Node(true,false,false,true,true,true),
                        new Node(true,false,true,true,true,true), new Node(true,false,false,true,false,true), new Node(true,false,true,true,true,false), new Node(false,false,true,true,true,false)},

                    {new Node(false,false,true,false,true,true), new Node(true,false,true,false,true,false), new Node(false,false,true,true,true,true), new Node(true,false,true,false,true,false),
                        new Node(true,false,true,false,true,false), new Node(false,false,false,true,true,true), new Node(false,false,false,true,false,true), new Node(true,false,true,false,true,false),
                        new Node(true,false,true,false,true,true), new Node(true,false,false,true,true,false), new Node(true,false,true,false,true,false), new Node(false,false,true,true,true,false)},

                    {new Node(false,false,true,false,true,true), new Node(false,true,true,false,false,true), new Node(true,false,false,true,false,true), new Node(true,false,true,true,false,false),
                        new Node(true,false,true,false,false,true), new Node(true,false,false,true,false,true), new Node(true,false,false,true,false,true), new Node(true,false,true,true,false,false),
                        new Node(true,false,true,false,true,false), new Node(true,false,true,false,false,true), new Node(false,true,true,true,false,false), new Node(false,false,true,true,true,false)},

                    {new Node(false,false,true,false,false,true), new Node(false,false,true,true,false,true), new Node(false,false,true,true,false,true), new Node(false,false,true,true,false,true),
                        new Node(false,false,false,true,false,true), new Node(false,false,true,false,false,false), new Node(false,false,false,true,false,true), new Node(false,false,true,true,false,true),
                        new Node(false,false,true,true,false,true,10,new Vector2(0,8)), new Node(false,false,true,true,false,true), new Node(false,false,true,true,false,true), new Node(false,false,true,true,false,false) }
                };
                // Level 2's array becomes grids[0]. After this, no later level test matches index
                // 2.
                grids.Add(grid0);
            }

            // Level 3 is the only level with two extended pairs. Cell [0,1] pairs with [15,1], and
            // cell [0,10] pairs with [15,10], each vector naming the opposite cell. Columns 1 and
            // 10 add up to 11, so the pairs sit symmetrically across the second axis. This is also
            // the only level whose routes do not start at the four cells with a true second flag.
            if (_levelIndex == 3)
            {
                // The route starts at (2,3), not at a corner cell, and visits (4,1), (5,5) and
                // (1,3). All three legs change both coordinates: (+2,-2), (+1,+4) and (-4,-2).
                // Only the closing step from (1,3) back to (2,3) would be single-axis.
                Vector2[] LP1PatrolPath = new Vector2[] { new Vector2(2, 3), new Vector2(4, 1), new Vector2(5, 5), new Vector2(1, 3) };
                // This is patrolGrids[0] for level 3; its start differs from levels 0, 1, 2 and 4,
                // where LP1 starts at (1,1).
                patrolGrids.Add(LP1PatrolPath);

                // This route mirrors LP1 by 15 minus X, in the same order. X values 2, 4, 5, 1
                // become 13, 11, 10, 14, and Y stays 3, 1, 5, 3.
                Vector2[] LP2PatrolPath = new Vector2[] { new Vector2(13, 3), new Vector2(11, 1), new Vector2(10, 5), new Vector2(14, 3) };
                patrolGrids.Add(LP2PatrolPath);

                // The route runs (2,9), (3,7), (6,7), (5,10). The first leg moves (+1,-2), the
                // middle leg moves 3 along X only, and the last moves (-1,+3). The whole route
                // stays within Y values 7 to 10.
                Vector2[] LP3PatrolPath = new Vector2[] { new Vector2(2, 9), new Vector2(3, 7), new Vector2(6, 7), new Vector2(5, 10) };
                patrolGrids.Add(LP3PatrolPath);

                // This route mirrors LP3. X values 2, 3, 6, 5 become 13, 12, 9, 10 under 15 minus
                // X, and Y stays 9, 7, 7, 10.
                Vector2[] LP4PatrolPath = new Vector2[] { new Vector2(13, 9), new Vector2(12, 7), new Vector2(9, 7), new Vector2(10, 10) };
                patrolGrids.Add(LP4PatrolPath);

                // Row 0 and row 15 each contain two eight-argument cells, at columns 1 and 10. The
                // six-flag cells keep the same border pattern and the same [6,4] to [9,5] block as
                // the other levels.
                Node[,] grid0 =
                {
                    {new Node(false,false,false,false,true,true), new Node(false,false,false,true,true,true,10,new Vector2(15,1)), new Node(false,false,false,true,true,true), new Node(false,false,false,true,true,true),
                        new Node(false,false,false,true,false,true), new Node(false,false,false,false,true,false), new Node(false,false,false,true,false,true), new Node(false,false,false,true,true,true),
                        new Node(false,false,false,true,true,true), new Node(false,false,false,true,true,true), new Node(false,false,false,true,true,true,10,new Vector2(15,10)), new Node(false,false,false,true,true,false)},

                    {new Node(false,false,true,false,true,true), new Node(false,true,true,false,true,false), new Node(false,false,false,true,false,true), new Node(true,false,false,false,true,true),
                        new Node(true,false,false,true,false,true), new Node(true,false,false,true,false,true), new Node(true,false,false,true,false,true), new Node(true,false,false,true,false,true),
                        new Node(true,false,false,true,true,false), new Node(false,false,false,true,true,true), new Node(false,true,true,false,true,false), new Node(false,false,true,true,true,false)},

                    {new Node(false,false,true,false,true,true), new Node(true,false,true,false,false,true), new Node(true,false,false,true,false,true), new Node(true,false,true,true,true,true),
                        new Node(true,false,false,true,false,true), new Node(true,false,false,true,true,true), new Node(true,false,false,true,false,true), new Node(true,false,false,true,false,true),
                        new Node(true,false,true,true,false,true), new Node(true,false,false,true,true,true), new Node(true,false,true,true,true,false), new Node(false,false,true,true,true,false)},

                    {new Node(false,false,true,false,true,true), new Node(true,false,false,false,true,true), new Node(true,false,false,true,false,true), new Node(true,false,true,true,false,false),
                        new Node(false,false,false,true,false,true), new Node(true,false,true,false,true,false), new Node(false,false,false,true,true,true), new Node(true,false,false,false,true,true),
                        new Node(true,false,false,true,false,true), new Node(true,false,true,true,false,false), new Node(true,false,true,false,true,false), new Node(false,false,true,true,true,false)},

                    {new Node(false,false,true,false,true,true), new Node(true,false,true,false,false,true), new Node(true,false,false,true,false,true), new Node(true,false,false,true,true,false),
                        new Node(false,false,true,true,true,true), new Node(true,false,true,false,true,false), new Node(false,false,true,false,true,true), new Node(true,false,true,false,true,true),
                        new Node(true,false,false,true,false,true), new Node(true,false,false,true,false,true), new Node(true,false,true,true,true,false), new Node(false,false,true,true,true,false)},

                    {new Node(false,false,true,false,true,true), new Node(true,false,false,false,true,true), new Node(true,false,false,true,false,true), new Node(true,false,true,true,true,true),
                        new Node(true,false,false,true,false,true), new Node(true,false,true,true,false,true), new Node(true,false,false,true,true,true), new Node(true,false,true,true,true,false),
                        new Node(true,false,false,false,true,true), new Node(true,false,false,true,false,true), new Node(true,false,true,true,true,false), new Node(false,false,true,true,true,false)},

                    {new Node(false,false,true,false,true,true), new Node(true,false,true,false,true,false), new Node(false,false,false,true,false,true), new Node(true,false,true,false,true,false),
                        new Node(false,false,false,false,true,true), new Node(false,false,false,true,true,false), new Node(true,false,true,false,true,false), new Node(true,false,true,false,false,true),
                        new Node(true,false,true,true,false,false), new Node(false,false,false,true,false,true), new Node(true,false,true,false,true,false), new Node(false,false,true,true,true,false)},

                    {new Node(false,false,true,false,true,true), new Node(true,false,true,false,false,true), new Node(true,false,false,true,false,true), new Node(true,false,true,true,true,false),
                        new Node(false,false,true,true,true,true), new Node(false,false,true,true,true,false), new Node(true,false,true,false,false,true), new Node(true,false,false,true,false,true),
                        new Node(true,false,false,true,true,true), new Node(true,false,false,true,false,true), new Node(true,false,true,true,false,false), new Node(false,false,true,true,true,false)},

                    {new Node(false,false,true,false,true,true), new Node(true,false,false,false,true,true), new Node(true,false,false,true,false,true), new Node(true,false,true,true,true,false),
                        new Node(false,false,true,true,true,true), new Node(false,false,true,true,true,false), new Node(true,false,false,false,true,true), new Node(true,false,false,true,false,true),
                        new Node(true,false,true,true,false,true), new Node(true,false,false,true,false,true), new Node(true,false,false,true,true,false), new Node(false,false,true,true,true,false)},

                    {new Node(false,false,true,false,true,true), new Node(true,false,true,false,true,false), new Node(false,false,false,true,false,true), new Node(true,false,true,false,true,false),
                        new Node(false,false,true,false,false,true), new Node(false,false,true,true,false,false), new Node(true,false,true,false,true,false), new Node(true,false,false,false,true,true),
                        new Node(true,false,false,true,true,false), new Node(false,false,false,true,false,true), new Node(true,false,true,false,true,false), new Node(false,false,true,true,true,false)},

                    {new Node(false,false,true,false,true,true), new Node(true,false,true,false,false,true), new Node(true,false,false,true,false,true), new Node(true,false,true,true,true,true),
                        new Node(true,false,false,true,false,true), new Node(true,false,false,true,true,true), new Node(true,false,true,true,false,true), new Node(true,false,true,true,true,false),
                        new Node(true,false,true,false,false,true), new Node(true,false,false,true,false,true), new Node(true,false,true,true,true,false), new Node(false,false,true,true,true,false)},

                    {new Node(false,false,true,false,true,true), new Node(true,false,false,false,true,true), new Node(true,false,false,true,false,true), new Node(true,false,true,true,false,false),
                        new Node(false,false,true,true,true,true), new Node(true,false,true,false,true,false), new Node(false,false,true,false,true,true), new Node(true,false,true,false,true,true),
                        new Node(true,false,false,true,false,true), new Node(true,false,false,true,false,true), new Node(true,false,true,true,true,false), new Node(false,false,true,true,true,false)},

                    {new Node(false,false,true,false,true,true), new Node(true,false,true,false,false,true), new Node(true,false,false,true,false,true), new Node(true,false,false,true,true,false),
                        new Node(false,false,false,true,false,true), new Node(true,false,true,false,true,false), new Node(false,false,true,true,false,true), new Node(true,false,true,false,false,true),
                        new Node(true,false,false,true,false,true), new Node(true,false,false,true,true,false), new Node(true,false,true,false,true,false), new Node(false,false,true,true,true,false)},

                    {new Node(false,false,true,false,true,true), new Node(true,false,false,false,true,true), new Node(true,false,false,true,false,true), new Node(true,false,true,true,true,true),
                        new Node(true,false,false,true,false,true), new Node(true,false,true,true,false,true), new Node(true,false,false,true,false,true), new Node(true,false,false,true,false,true),
                        new Node(true,false,false,true,true,true), new Node(true,false,true,true,false,true), new Node(true,false,true,true,true,false), new Node(false,false,true,true,true,false)},

                    {new Node(false,false,true,false,true,true), new Node(false,true,true,false,true,false), new Node(false,false,false,true,false,true), new Node(true,false,true,false,false,true),
                        new Node(true,false,false,true,false,true), new Node(true,false,false,true,false,true), new Node(true,false,false,true,false,true), new Node(true,false,false,true,false,true),
                        new Node(true,false,true,true,false,false), new Node(false,false,false,true,false,true), new Node(false,true,true,false,true,false), new Node(false,false,true,true,true,false)},

                    {new Node(false,false,true,false,false,true), new Node(false,false,true,true,false,true,10,new Vector2(0,1)), new Node(false,false,false,true,false,true), new Node(false,false,true,true,false,true),
                        new Node(false,false,false,true,false,true), new Node(false,false,true,false,false,false), new Node(false,false,false,true,false,true), new Node(false,false,true,true,false,true),
                        new Node(false,false,true,true,false,true), new Node(false,false,true,true,false,true), new Node(false,false,true,true,false,true,10,new Vector2(0,10)), new Node(false,false,true,true,false,false) }
                };
                // Level 3's array becomes grids[0]. Both extended pairs live inside this single
                // array; no second grid is added.
                grids.Add(grid0);
            }

            // Level 4 uses no extended nodes. All 192 cells come from the six-flag constructor, so
            // no cell carries the 10 or a partner vector. Cell [0,5] is
            // false,false,false,false,true,false and cell [15,5] is
            // false,false,true,false,false,false, the same as in levels 1 to 3.
            if (_levelIndex == 4)
            {
                // The route runs (1,1), (4,1), (4,3), (1,4). The first two legs are single-axis,
                // moving 3 along X and then 2 along Y. The third moves 3 back on X and 1 on Y, so
                // (1,4) is not directly below or beside (4,3).
                Vector2[] LP1PatrolPath = new Vector2[] { new Vector2(1, 1), new Vector2(4, 1), new Vector2(4, 3), new Vector2(1, 4) };
                patrolGrids.Add(LP1PatrolPath);

                // This route holds LP1's mirrored points (1, 4 and 4 become 14, 11 and 11), but in
                // reverse order after the start. (14,4) mirrors LP1's last point (1,4), (11,3)
                // mirrors (4,3), and (11,1) mirrors (4,1). The route therefore runs the mirrored
                // loop the other way round.
                Vector2[] LP2PatrolPath = new Vector2[] { new Vector2(14, 1), new Vector2(14, 4), new Vector2(11, 3), new Vector2(11, 1) };
                patrolGrids.Add(LP2PatrolPath);

                // The four points outline a rectangle 2 wide in X and 4 tall in Y: (1,10), (3,10),
                // (3,6), (1,6). Every leg, including the step back to (1,10), changes one
                // coordinate only.
                Vector2[] LP3PatrolPath = new Vector2[] { new Vector2(1, 10), new Vector2(3, 10), new Vector2(3, 6), new Vector2(1, 6) };
                patrolGrids.Add(LP3PatrolPath);

                // This route mirrors LP3's rectangle with X values 3 and 1 mapped to 12 and 14,
                // and visits it in reverse. It goes up Y first, from (14,10) to (14,6), where LP3
                // moves along X first.
                Vector2[] LP4PatrolPath = new Vector2[] { new Vector2(14, 10), new Vector2(14, 6), new Vector2(12, 6), new Vector2(12, 10) };
                // Added last, so this route sits at patrolGrids[3]; level 4 ends with four routes,
                // like every other level.
                patrolGrids.Add(LP4PatrolPath);

                // The flags keep the border pattern, the true second flag at [1,1], [1,10], [14,1]
                // and [14,10], and the shared block at [6,4] to [9,5]. Here all four route starts
                // again sit on those second-flag cells.
                Node[,] grid0 =
                {
                    {new Node(false,false,false,false,true,true), new Node(false,false,false,true,true,true), new Node(false,false,false,true,true,true), new Node(false,false,false,true,true,true),
                        new Node(false,false,false,true,false,true), new Node(false,false,false,false,true,false), new Node(false,false,false,true,false,true), new Node(false,false,false,true,true,true),
                        new Node(false,false,false,true,true,true), new Node(false,false,false,true,true,true), new Node(false,false,false,true,true,true), new Node(false,false,false,true,true,false)},

                    {new Node(false,false,true,false,true,true), new Node(false,true,false,false,true,true), new Node(true,false,false,true,false,true), new Node(true,false,false,true,false,true),
                        new Node(true,false,false,true,true,false), new Node(true,false,false,false,true,true), new Node(true,false,false,true,true,true), new Node(true,false,false,true,false,true),
                        new Node(true,false,false,true,true,true), new Node(true,false,false,true,false,true), new Node(false,true,false,true,true,false), new Node(false,false,true,true,true,false)},

                    {new Node(false,false,true,false,true,true), new Node(true,false,true,false,true,false), new Node(false,false,true,true,true,true), new Node(true,false,false,false,true,true),
                        new Node(true,false,true,true,true,true), new Node(true,false,true,true,false,false), new Node(true,false,true,false,true,false), new Node(false,false,false,true,false,true),
                        new Node(true,false,true,false,true,false), new Node(false,false,true,true,true,true), new Node(true,false,true,false,true,false), new Node(false,false,true,true,true,false)},

                    {new Node(false,false,true,false,true,true), new Node(true,false,true,false,true,false), new Node(false,false,false,true,false,true), new Node(true,false,true,false,true,false),
                        new Node(true,false,true,false,false,true), new Node(true,false,false,true,true,false), new Node(true,false,true,false,true,true), new Node(true,false,false,true,true,true),
                        new Node(true,false,true,true,true,true), new Node(true,false,false,true,false,true), new Node(true,false,true,true,false,false), new Node(false,false,true,true,true,false)},

                    {new Node(false,false,true,false,true,true), new Node(true,false,true,false,true,true), new Node(true,false,false,true,true,true), new Node(true,false,true,true,false,true),
                        new Node(true,false,false,true,true,false), new Node(true,false,true,false,false,true), new Node(true,false,true,true,true,false), new Node(true,false,true,false,true,false),
                        new Node(true,false,true,false,false,true), new Node(true,false,false,true,false,true), new Node(true,false,false,true,true,false), new Node(false,false,true,true,true,false)},

                    {new Node(false,false,true,false,true,true), new Node(true,false,true,false,true,false), new Node(true,false,true,false,false,true), new Node(true,false,false,true,true,false),
                        new Node(true,false,true,false,false,true), new Node(true,false,false,true,false,true), new Node(true,false,true,true,true,false), new Node(true,false,true,false,false,true),
                        new Node(true,false,false,true,true,true), new Node(true,false,false,true,false,true), new Node(true,false,true,true,true,false), new Node(false,false,true,true,true,false)},

                    {new Node(false,false,true,false,true,true), new Node(true,false,true,false,true,true), new Node(true,false,false,true,false,true), new Node(true,false,true,true,true,false),
                        new Node(false,false,false,false,true,true), new Node(false,false,false,true,true,false), new Node(true,false,true,false,true,true), new Node(true,false,false,true,false,true),
                        new Node(true,false,true,true,true,false), new Node(false,false,false,true,false,true), new Node(true,false,true,false,true,false), new Node(false,false,true,true,true,false)},

                    {new Node(false,false,true,false,true,true), new Node(true,false,true,false,false,true), new Node(true,false,false,true,true,true), new Node(true,false,true,true,false,false),
                        new Node(false,false,true,true,true,true), new Node(false,false,true,true,true,false), new Node(true,false,true,false,true,false), new Node(true,false,false,false,true,true),
                        new Node(true,false,true,true,false,true), new Node(true,false,false,true,false,true), new Node(true,false,true,true,true,false), new Node(false,false,true,true,true,false)},

                    {new Node(false,false,true,false,true,true), new Node(true,false,false,false,true,true), new Node(true,false,true,true,false,true), new Node(true,false,false,true,true,false),
                        new Node(false,false,true,true,true,true), new Node(false,false,true,true,true,false), new Node(true,false,true,false,true,false), new Node(true,false,true,false,false,true),
                        new Node(true,false,false,true,true,true), new Node(true,false,false,true,false,true), new Node(true,false,true,true,true,false), new Node(false,false,true,true,true,false)},

                    {new Node(false,false,true,false,true,true), new Node(true,false,true,false,true,true), new Node(true,false,false,true,false,true), new Node(true,false,true,true,true,false),
                        new Node(false,false,true,false,false,true), new Node(false,false,true,true,false,false), new Node(true,false,true,false,true,true), new Node(true,false,false,true,false,true),
                        new Node(true,false,true,true,true,false), new Node(false,false,false,true,false,true), new Node(true,false,true,false,true,false), new Node(false,false,true,true,true,false)},

                    {new Node(false,false,true,false,true,true), new Node(true,false,true,false,true,false), new Node(true,false,false,false,true,true), new Node(true,false,true,true,false,false),
                        new Node(true,false,false,false,true,true), new Node(true,false,false,true,false,true), new Node(true,false,true,true,true,false), new Node(true,false,false,false,true,true),
                        new Node(true,false,true,true,false,true), new Node(true,false,false,true,false,true), new Node(true,false,true,true,true,false), new Node(false,false,true,true,true,false)},

                    {new Node(false,false,true,false,true,true), new Node(true,false,true,false,true,true), new Node(true,false,true,true,false,true), new Node(true,false,false,true,true,true),
                        new Node(true,false,true,true,false,false), new Node(true,false,false,false,true,true), new Node(true,false,true,true,true,false), new Node(true,false,true,false,true,false),
                        new Node(true,false,false,false,true,true), new Node(true,false,false,true,false,true), new Node(true,false,true,true,false,false), new Node(false,false,true,true,true,false)},

                    {new Node(false,false,true,false,true,true), new Node(true,false,true,false,true,false), new Node(false,false,false,true,false,true), new Node(true,false,true,false,true,false),
                        new Node(true,false,false,false,true,true), new Node(true,false,true,true,false,false), new Node(true,false,true,false,true,true), new Node(true,false,true,true,false,true),
                        new Node(true,false,true,true,true,true), new Node(true,false,false,true,false,true), new Node(true,false,false,true,true,false), new Node(false,false,true,true,true,false)},

                    {new Node(false,false,true,false,true,true), new Node(true,false,true,false,true,false), new Node(false,false,true,true,true,true), new Node(true,false,true,false,false,true),
                        new Node(true,false,true,true,true,true), new Node(true,false,false,true,true,false), new Node(true,false,true,false,true,false), new Node(false,false,false,true,false,true),
                        new Node(true,false,true,false,true,false), new Node(false,false,false,true,false,true), new Node(true,false,true,false,true,false), new Node(false,false,true,true,true,false)},

                    {new Node(false,false,true,false,true,true), new Node(false,true,true,false,false,true), new Node(true,false,false,true,false,true), new Node(true,false,false,true,false,true),
                        new Node(true,false,true,true,false,false), new Node(true,false,true,false,false,true), new Node(true,false,true,true,false,true), new Node(true,false,false,true,false,true),
                        new Node(true,false,true,true,false,true), new Node(true,false,false,true,false,true), new Node(false,true,true,true,false,false), new Node(false,false,true,true,true,false)},

                    {new Node(false,false,true,false,false,true), new Node(false,false,true,true,false,true), new Node(false,false,true,true,false,true), new Node(false,false,true,true,false,true),
                        new Node(false,false,false,true,false,true), new Node(false,false,true,false,false,false), new Node(false,false,false,true,false,true), new Node(false,false,true,true,false,true),
                        new Node(false,false,true,true,false,true), new Node(false,false,true,true,false,true), new Node(false,false,true,true,false,true), new Node(false,false,true,true,false,false)}
                };
                // Level 4's array becomes grids[0]. This is the last level test, so any index
                // other than 0 to 4 has passed every if without adding anything to either list.
                grids.Add(grid0);
            }
        }
    }
}
