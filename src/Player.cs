/*
 * A player character on the same 40-pixel grid. ProcessInput stores the wanted direction in
 * nextFacing, AtGrid snaps to a cell when the player is close enough, UpdateFacing applies
 * nextFacing and picks the matching sprites, and Move steps by speed. ProcessInput must run before
 * UpdateFacing for new input to count. Two animation players run side by side, one for normal
 * sprites and one for super sprites. Death and respawn form a small state sequence inside Move,
 * keyed on the dead and live animations reaching their last frame. Score, lives and super time are
 * also counted here.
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
    class Player
    {
        public Vector2 position;
        public Vector2 startPosition;
        public float speed = 2.0f;
        public int lives = 3;
        public int score;
        public int character;
        public bool isActive = true;
        public bool isDead;
        public bool isAlive;
        public bool isMoving = true;
        public bool isWarping;
        public bool atWall;
        public int facing;
        public AnimationPlayer animationPlayer = new AnimationPlayer();
        public Animation upAnimation;
        public Animation downAnimation;
        public Animation sideAnimation;
        public AnimationPlayer superAnimationPlayer = new AnimationPlayer();
        public Animation superUpAnimation;
        public Animation superDownAnimation;
        public Animation superSideAnimation;
        public Animation deadAnimation;
        public Animation liveAnimation;
        public bool flipTexture;
        public int gridPositionX;
        public int gridPositionY;
        public int nextFacing;
        public int superTime;
        public float radius;

        public int flash;

        /// <summary>
        /// This class only reads currentGamepad, so it must be assigned before ProcessInput for the
        /// pad to count.
        /// </summary>
        public GamePadState previousGamepad;
        public GamePadState currentGamepad;
        public PlayerIndex playerIndex;


        #region Initialization
        public Player(Vector2 _position, float _radius, int _character, Animation _sideAnimation, Animation _upAnimation, Animation _downAnimation, Animation _superSideAnimation, Animation _superUpAnimation, Animation _superDownAnimation, Animation _deadAnimation, Animation _liveAnimation, PlayerIndex _index)
        {
            position = _position;
            startPosition = _position;
            sideAnimation = _sideAnimation;

            character = _character;
            // Character 1 starts facing right with the side sprite flipped. Any other character
            // keeps facing and nextFacing at their default of 0.
            if (character == 1)
            {
                facing = (int)MoveState.Right;
                nextFacing = (int)MoveState.Right;
                flipTexture = true;
            }

            radius = _radius;
            downAnimation = _downAnimation;
            superSideAnimation = _superSideAnimation;
            superUpAnimation = _superUpAnimation;
            superDownAnimation = _superDownAnimation;
            upAnimation = _upAnimation;
            deadAnimation = _deadAnimation;
            liveAnimation = _liveAnimation;
            gridPositionX = (int)_position.X / 40;
            gridPositionY = (int)_position.Y / 40;

            animationPlayer.PlayAnimation(sideAnimation);
            superAnimationPlayer.PlayAnimation(superSideAnimation);
            playerIndex = _index;
        }
        #endregion

        #region Methods
        public bool Move()
        {
            // Death plays out in two stages. When the dead animation shows its last frame, the
            // player jumps to the start cell and plays the live animation, and Move returns true
            // only on this step. Move must be called while that last frame is showing for the
            // stage to end.
            if (isDead && animationPlayer.FrameIndex + 1 == animationPlayer.Animation.FrameCount)
            {
                isDead = false;
                isAlive = true;
                flipTexture = false;
                position = startPosition;
                gridPositionX = (int)position.X / 40;
                gridPositionY = (int)position.Y / 40;
                animationPlayer.PlayAnimation(liveAnimation);
                return true;
            }

            // When the live animation shows its last frame, the player moves again with superTime
            // 166. Character 1 faces right and any other character faces left.
            if (isAlive && animationPlayer.FrameIndex + 1 == animationPlayer.Animation.FrameCount)
            {
                isAlive = false;
                isMoving = true;
                superTime = 166;
                if (character == 1)
                {
                    facing = (int)MoveState.Right;
                    nextFacing = (int)MoveState.Right;
                    flipTexture = true;
                }
                else
                {
                    facing = (int)MoveState.Left;
                    nextFacing = (int)MoveState.Left;
                    flipTexture = false;
                }
                animationPlayer.PlayAnimation(sideAnimation);
                superAnimationPlayer.PlayAnimation(superSideAnimation);
            }

            // Die clears isMoving, and only the end of the live stage sets it again, so no steps
            // are taken while dying or respawning. A true atWall also holds the player still.
            if (isMoving && !atWall)
            {
                if (facing == (int)MoveState.Left)
                    position.X -= speed;
                if (facing == (int)MoveState.Up)
                    position.Y -= speed;
                if (facing == (int)MoveState.Right)
                    position.X += speed;
                if (facing == (int)MoveState.Down)
                    position.Y += speed;
            }

            return false;
        }

        public void ProcessInput(KeyboardState currentKeyboard)
        {
            // Sources are read in a fixed order and each match overwrites nextFacing. The keyboard
            // beats the stick, the stick beats the D-pad, and within one source Down beats Right,
            // Right beats Up and Up beats Left.
            if (currentGamepad.DPad.Left == ButtonState.Pressed)
            {
                nextFacing = (int)MoveState.Left;
            }
            if (currentGamepad.DPad.Up == ButtonState.Pressed)
            {
                nextFacing = (int)MoveState.Up;
            }
            if (currentGamepad.DPad.Right == ButtonState.Pressed)
            {
                nextFacing = (int)MoveState.Right;
            }
            if (currentGamepad.DPad.Down == ButtonState.Pressed)
            {
                nextFacing = (int)MoveState.Down;
            }

            double angle;
            // The stick counts only past 0.35 on either axis, and its angle in degrees picks one
            // of four directions. For example, (0.8, 0.2) gives about 14 degrees, Right, and
            // (-0.5, 0.1) gives about 169 degrees, Left.
            if (Math.Abs(currentGamepad.ThumbSticks.Left.X) > 0.35 || Math.Abs(currentGamepad.ThumbSticks.Left.Y) > 0.35)
            {
                angle = Math.Atan2(currentGamepad.ThumbSticks.Left.Y, currentGamepad.ThumbSticks.Left.X) * (180.0 / Math.PI);
                if (angle <= 45 && angle >= -45)
                {
                    nextFacing = (int)MoveState.Right;
                }
                else if (angle >= 45 && angle <= 135)
                {
                    nextFacing = (int)MoveState.Up;
                }
                else if ((angle >= 135 && angle <=180) || (angle <= -135 && angle >= -180))
                {
                    nextFacing = (int)MoveState.Left;
                }
                else if (angle <= -45 && angle >= -135)
                {
                    nextFacing = (int)MoveState.Down;
                }
            }

            // Character 0 uses the arrow keys and character 1 uses W, A, S and D.
            if (character == 0)
            {
                if (currentKeyboard.IsKeyDown(Keys.Left))
                {
                    nextFacing = (int)MoveState.Left;
                }
                if (currentKeyboard.IsKeyDown(Keys.Up))
                {
                    nextFacing = (int)MoveState.Up;
                }
                if (currentKeyboard.IsKeyDown(Keys.Right))
                {
                    nextFacing = (int)MoveState.Right;
                }
                if (currentKeyboard.IsKeyDown(Keys.Down))
                {
                    nextFacing = (int)MoveState.Down;
                }
            }
            if (character == 1)
            {
                if (currentKeyboard.IsKeyDown(Keys.A))
                {
                    nextFacing = (int)MoveState.Left;
                }
                if (currentKeyboard.IsKeyDown(Keys.W))
                {
                    nextFacing = (int)MoveState.Up;
                }
                if (currentKeyboard.IsKeyDown(Keys.D))
                {
                    nextFacing = (int)MoveState.Right;
                }
                if (currentKeyboard.IsKeyDown(Keys.S))
                {
                    nextFacing = (int)MoveState.Down;
                }
            }
        }

        public void UpdateSuperTime()
        {
            if (superTime > 0)
                superTime--;
        }


        public bool AtGrid()
        {
            // Unlike Badguy.AtGrid, this also snaps to the cell corner and refreshes the cell when
            // aligned. With speed 2, an X of 121.5 becomes 120, cell 3.
            if (position.X % 40f < speed && position.Y % 40f < speed)
            {
                position.X = (int)(position.X / 40f) * 40;
                position.Y = (int)(position.Y / 40f) * 40;
                gridPositionX = (int)position.X / 40;
                gridPositionY = (int)position.Y / 40;
                return true;
            }
            return false;
        }

        public void UpdateFacing()
        {
            // While warping, the current facing is kept and only the sprites are refreshed. Up and
            // Down leave flipTexture as it was. Replaying the current animation does not restart
            // it, so this can run every update.
            if (isWarping == false)
                facing = nextFacing;

            if (facing == (int)MoveState.Left)
            {
                flipTexture = false;
                animationPlayer.PlayAnimation(sideAnimation);
                superAnimationPlayer.PlayAnimation(superSideAnimation);
            }
            if (facing == (int)MoveState.Up)
            {
                animationPlayer.PlayAnimation(upAnimation);
                superAnimationPlayer.PlayAnimation(superUpAnimation);
            }
            if (facing == (int)MoveState.Right)
            {
                flipTexture = true;
                animationPlayer.PlayAnimation(sideAnimation);
                superAnimationPlayer.PlayAnimation(superSideAnimation);
            }
            if (facing == (int)MoveState.Down)
            {
                animationPlayer.PlayAnimation(downAnimation);
                superAnimationPlayer.PlayAnimation(superDownAnimation);
            }
        }

        public void SwitchDirection()
        {
            UpdateFacing();

            // The cell comes from truncating the pixel position, so it matches the tile only when
            // the player is aligned, as after AtGrid.
            gridPositionX = (int)position.X / 40;
            gridPositionY = (int)position.Y / 40;
        }

        public void BecomeSuper(int maxTimer)
        {
            superTime = maxTimer;
        }

        public bool AddScore(int addscore)
        {
            // A life is added when the score crosses a multiple of 5000: 4800 plus 300 moves from
            // band 0 to band 1. At most one life is added per call, even if several multiples are
            // crossed.
            int oldScoreThreshold = score / 5000;
            int newScoreThreshold = (score + addscore) / 5000;

            score += addscore;

            if (newScoreThreshold > oldScoreThreshold)
            {
                lives++; 
                return true;
            }
            return false;
        }

        public void Die()
        {
            // Lives may reach zero or below here. The dead animation then drives the respawn in
            // Move.
            lives--;
            isMoving = false;
            isDead = true;
            animationPlayer.PlayAnimation(deadAnimation);
        }

        public void Warp(Vector2 newGridPosition)
        {
            // Only the first call takes effect until isWarping is cleared, as Reset does. The
            // argument is in grid cells, scaled by 40 to pixels. Unlike Badguy.Warp, facing and
            // target are left untouched.
            if (!isWarping)
            {
                isWarping = true;
                position.X = newGridPosition.X * 40f;
                position.Y = newGridPosition.Y * 40f;
                gridPositionX = (int)newGridPosition.X;
                gridPositionY = (int)newGridPosition.Y;
            }
        }

        public void Reset()
        {
            isActive = true;
            isDead = false;
            isAlive = false;
            isMoving = true;
            isWarping = false;
            atWall = false;
            // Integer division gives a third of Game1.SuperTime, rounded down.
            superTime = Game1.SuperTime / 3;
            
            if (character == 1)
            {
                facing = (int)MoveState.Right;
                nextFacing = (int)MoveState.Right;
                flipTexture = true;
            }
            else
            {
                facing = (int)MoveState.Left;
                nextFacing = (int)MoveState.Left;
                flipTexture = false;
            }
            
            animationPlayer.PlayAnimation(sideAnimation);
            superAnimationPlayer.PlayAnimation(superSideAnimation);
            position = startPosition;
            gridPositionX = (int)position.X / 40;
            gridPositionY = (int)position.Y / 40;
        }

        /// <summary>
        /// Character 0 gets one name, and every other value gets the second.
        /// </summary>
        public string CharacterName()
        {
            if (character == 0)
                return "Jetpack Man";

            return "Sid";
        }
        #endregion
    }
}
