/*
 * An animated item placed in the level. It plays one animation, can report the centre of its
 * frame, and detects contact with a circle test that also deactivates it. One constructor sets a
 * collision radius and point value; the other sets only a rotation.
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
    class Object
    {
        public Vector2 position;
        public Animation animation;
        public AnimationPlayer animationPlayer = new AnimationPlayer();
        public float radius;
        public int pointValue;
        public bool isActive = true;
        public float rotation;

        #region Initialization
        public Object(Vector2 _position, Animation _animation, float _radius, int _pointValue)
        {
            position = _position;
            animation = _animation;
            animationPlayer.PlayAnimation(animation);
            radius = _radius;
            pointValue = _pointValue;
        }

        /// <summary>
        /// Radius and pointValue stay 0 here, so Collides hits only when the target is closer than
        /// the target's own radius.
        /// </summary>
        public Object(Vector2 _position, Animation _animation, double _rotation)
        {
            position = _position;
            animation = _animation;
            animationPlayer.PlayAnimation(animation);
            rotation = (float)_rotation;
        }
        #endregion

        #region Methods
        public Vector2 CenterPosition()
        {
            // Frame sizes are ints, so halving truncates: a 41-pixel frame adds 20.
            return new Vector2(position.X + animation.FrameWidth / 2, position.Y + animation.FrameHeight / 2);
        }

        public bool Collides(Vector2 target, float targetRadius)
        {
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
