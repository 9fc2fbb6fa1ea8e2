/*
 * Describes a sprite sheet of square frames in one horizontal row, with its per-frame time and
 * whether playback wraps. AnimationPlayer reads these values to pick each frame.
 */
using Microsoft.Xna.Framework.Graphics;

namespace JetpackMan
{
    class Animation
    {
        Texture2D texture;
        float frameTime;
        bool isLooping;

        public Texture2D Texture
        {
            get { return texture; }
        }

        public float FrameTime
        {
            get { return frameTime; }
        }

        public bool IsLooping
        {
            get { return isLooping; }
        }

        public int FrameCount
        {
            get { return Texture.Width/FrameWidth; }
        }

        /// <summary>
        /// Frames are square, with a side equal to the texture height. A 320 by 40 sheet gives
        /// FrameWidth 40 and FrameCount 320 / 40 = 8.
        /// </summary>
        public int FrameWidth
        {
            get { return Texture.Height; }
        }

        public int FrameHeight
        {
            get { return Texture.Height; }
        }

        public Animation(Texture2D texture, float frameTime, bool isLooping)
        {
            this.texture = texture;
            this.frameTime = frameTime;
            this.isLooping = isLooping;
        }

    }
}
