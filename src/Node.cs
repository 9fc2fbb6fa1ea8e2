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
    /// One cell of the maze grid. Its flags drive both drawing and the path search in Level.
    /// </summary>
    class Node
    {
        //The whole point of a node is that it is a node in a grid
        //A node contains information about whether or not it has stamps and packages
        public bool hasStamp;
        public bool hasPackage;

        //and information about its current walls.
        public bool openOnLeft;
        public bool openOnTop;
        public bool openOnRight;
        public bool openOnBottom;

        //furthermore it contains information about its weight which has estimates of their cost... etc.
        public int weight;

        //and finally it has a grid location.
        public Vector2 warpGridLocation;

        // A cell with no warp: weight 10, and Vector2.Zero, which loadLevel reads as no warp.
        public Node(bool _hasStamp, bool _hasPackage, bool _openOnLeft, bool _openOnTop, bool _openOnRight, bool _openOnBottom)
            : this(_hasStamp, _hasPackage, _openOnLeft, _openOnTop, _openOnRight, _openOnBottom, 10, Vector2.Zero)
        {
        }

        public Node(bool _hasStamp, 
                    bool _hasPackage, 
                    bool _openOnLeft, 
                    bool _openOnTop, 
                    bool _openOnRight, 
                    bool _openOnBottom,
                    int _weight,
                    Vector2 _warpGridPosition)
        {
            hasStamp = _hasStamp;
            hasPackage = _hasPackage;

            openOnLeft = _openOnLeft;
            openOnTop = _openOnTop;
            openOnRight = _openOnRight;
            openOnBottom = _openOnBottom;

            weight = _weight;

            warpGridLocation = _warpGridPosition;
        }
    }
}
