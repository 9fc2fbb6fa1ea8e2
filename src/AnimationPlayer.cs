/*
 * Tracks the current frame and elapsed time for one Animation at a time. Each Draw advances the
 * clock by the update's elapsed game time, then draws that frame's slice of the sheet at position
 * with a zero origin, so the animation moves on once per Draw. PlayAnimation must run before the
 * first Draw.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace JetpackMan
{
    /// <summary>
    /// Controls playback of an Animation.
    /// </summary>
    class AnimationPlayer
    {
        Animation animation;
        int frameIndex;
        float time;

        public Animation Animation
        {
            get { return animation; }
        }

        public int FrameIndex
        {
            get { return frameIndex; }
        }

        public Vector2 Origin
        {
            get { return Vector2.Zero; }
        }

        public void PlayAnimation(Animation animation)
        {
            // Passing the animation that is already playing keeps its frame and time, so callers
            // can request it every update without restarting it.
            if (Animation == animation)
                return;
            
            this.animation = animation;
            this.frameIndex = 0;
            this.time = 0.0f;
        }

        public void Draw(GameTime gameTime, SpriteBatch spriteBatch, Vector2 position, SpriteEffects spriteEffects, Color color, float rotation, float scale)
        {
            if (Animation == null)
                throw new NotSupportedException("No animation is currently playing.");

            Rectangle source = NextRect(gameTime);
            spriteBatch.Draw(Animation.Texture, position, source, color, rotation, Origin, scale, spriteEffects, 0.0f);
        }

        public void Draw(GameTime gameTime, SpriteBatch spriteBatch, Vector2 position, SpriteEffects spriteEffects, Color color, float scale)
        {
            Draw(gameTime, spriteBatch, position, spriteEffects, color, 0.0f, scale);
        }

        public Rectangle NextRect(GameTime gameTime)
        {
            time += (float)gameTime.ElapsedGameTime.TotalSeconds;

            // Whole frame periods are consumed in a loop, so a long update can skip frames. With
            // FrameTime 0.1 and 0.25 seconds elapsed, the index moves two frames and 0.05 seconds
            // carry over. A looping sheet wraps to frame 0; any other sheet stays on its last
            // frame.
            while (time > Animation.FrameTime)
            {
                time -= Animation.FrameTime;

                if (Animation.IsLooping)
                {
                    frameIndex = (frameIndex + 1) % Animation.FrameCount;
                }
                else
                {
                    frameIndex = Math.Min(frameIndex + 1, Animation.FrameCount - 1);
                }
            }
            return new Rectangle(FrameIndex * Animation.Texture.Height, 0, Animation.Texture.Height, Animation.Texture.Height);
        }

    }
}
