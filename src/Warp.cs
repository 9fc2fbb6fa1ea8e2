/*
 * A warp point in the level that plays one animation and holds a destination, warpToPosition, for
 * callers to use. Collides reports contact when the distance between positions is under the summed
 * radii.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace JetpackMan
{
    class Warp
    {
        public Vector2 position;
        public Animation animation;
        public AnimationPlayer animationPlayer = new AnimationPlayer();
        public float radius;
        public bool isActive = true;
        public Vector2 warpToPosition;

        #region Initialization
        public Warp(Vector2 _position, Vector2 _warpToPosition, Animation _animation, float _radius)
        {
            position = _position;
            animation = _animation;
            animationPlayer.PlayAnimation(animation);
            radius = _radius;
            warpToPosition = _warpToPosition;
        }
        #endregion

        #region Methods
        public bool Collides(Vector2 target, float targetRadius)
        {
            // A hit also sets isActive false. With radius 10 and a target radius of 10, points 19
            // apart collide and points 20 apart do not.
            if (Vector2.Distance(position, target) < radius + targetRadius)
            {
                isActive = false;
                return true;
            }
            return false;

        }
        #endregion
    }
}
