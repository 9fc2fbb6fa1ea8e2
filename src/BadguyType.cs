/*
 * Bundles the data for one kind of badguy: four animations, a point value, a float speed and an
 * int radius, all set once by the constructor.
 */
namespace JetpackMan
{
    class BadguyType
    {
        public Animation sideAnimation;
        public Animation upAnimation;
        public Animation downAnimation;
        public Animation deadAnimation;
        public int pointValue;
        public float speed;
        public int radius;

        /// <summary>
        /// Each argument is stored in the field of the same name without checks, so null animations
        /// or negative numbers are kept as given.
        /// </summary>
        public BadguyType(
            Animation _sideAnimation,
            Animation _upAnimation,
            Animation _downAnimation,
            Animation _deadAnimation,
            int _pointValue,
            float _speed,
            int _radius)
        {
            sideAnimation = _sideAnimation;
            upAnimation = _upAnimation;
            downAnimation = _downAnimation;
            deadAnimation = _deadAnimation;
            pointValue = _pointValue;
            speed = _speed;
            radius = _radius;
        }
    }
}
