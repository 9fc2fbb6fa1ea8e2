using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace JetpackMan
{
    /// <summary>
    /// Follows a world position and builds the matrix passed to sprite drawing. It also answers
    /// whether a texture falls inside the visible area.
    /// </summary>
    class Camera2D
    {
        //This is a constructor... A constructor is a function that is called immediatly after an object is spawned.
        public Camera2D(GraphicsDeviceManager _graphics, Vector2 _position, float _drawScale)
        {
            viewWidth = _graphics.GraphicsDevice.Viewport.Width; //persistent devices are the core of XNA, we need this to find the viewport's hieght and width.
            viewHeight = _graphics.GraphicsDevice.Viewport.Height;

            position = _position;

            // Centre of the viewport in pixels. For an 800x480 viewport this is (400, 240).
            screenCenter = new Vector2(viewWidth / 2.0f, viewHeight / 2.0f);
            scale = _drawScale;

            moveSpeed = 1.25f;

            // Half the view size in world units. For an 800x480 view at scale 2 this gives (200,
            // 120), so 400x240 world units are visible around the camera position.
            origin = screenCenter / scale; //to keep the level in the center of the screen we need to divide the screen's center by its scale.
        }

        //These are declarations of the variables used throughout this class only.
        float viewWidth;
        float viewHeight;

        Vector2 screenCenter;

        float scale;

        float moveSpeed;

        //These are declarations of VARIABLES that will be accessed throught this project.
        //The "public" keyword is so that we can access these variables in our wider project.
        public Matrix transform;

        public Vector2 position = Vector2.Zero;
        public float rotation;

        public Vector2 origin;

        /// <summary>
        /// The position passed in becomes the point shown at the centre of the screen.
        /// </summary>
        public void Update(GameTime _gameTime, Vector2 _position)
        {
            //update the position. (This shows us that we can change a class's variables by using functions within that class.)
            position = _position;

            //create the origin matrix
            transform = Matrix.Identity *
                        Matrix.CreateTranslation(-position.X, -position.Y, 0) *
                        Matrix.CreateRotationZ(rotation) *
                        Matrix.CreateTranslation(origin.X, origin.Y, 0) *
                        Matrix.CreateScale(new Vector3(scale, scale, scale));

            origin = screenCenter / scale;
        }

        /// <summary>
        /// Treats _position as the object's top-left corner and the texture size as its extent. It
        /// tests against a box of origin on each side of the camera position, and rotation is
        /// ignored.
        /// </summary>
        public bool IsObjectVisible(Vector2 _position, Texture2D _texture)
        {
            //Check if the object is on the screen horizontally
            if (_position.X + _texture.Width < position.X - origin.X |
                _position.X > position.X + origin.X) 
                return false; //return false

            //Check if the object is on the screen vertically
            if (_position.Y + _texture.Height < position.Y - origin.Y |
                _position.Y > position.Y + origin.Y) 
                return false; //return false

            //return true
            return true;
        }


    }
}
