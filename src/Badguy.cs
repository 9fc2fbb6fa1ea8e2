/*
 * An enemy on a 40-pixel grid. It steps by its type's speed in the facing direction and turns
 * toward the path cell at pathLength minus pathStep. It cycles its target through four patrol
 * cells, and on death it glides straight back to its start point before patrolling again. All
 * state is public, so game code drives the sequence through these methods.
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
    class Badguy
    {
        public BadguyType type;
        public AnimationPlayer animationPlayer = new AnimationPlayer();
        public bool isDead;
        public bool isMoving;
        public bool isPatrolling;
        public bool isActive = true;
        public bool flipTexture;
        public int gridPositionX;
        public int gridPositionY;
        public int targetGridPositionX;
        public int targetGridPositionY;
        public Vector2 position;
        public Vector2 startPosition;
        public bool isWarping;
        public int waitTime;
        public int lookForPath;
        public int patrolIndex;
        public int pathLength;
        public int pathStep;
        public int facing = (int)MoveState.Up;

        public Vector2[] patrolGrid = new Vector2[4];
        /// <summary>
        /// Each row holds one grid cell, with X in column 0 and Y in column 1.
        /// </summary>
        public int[,] path = new int[1000, 2];

        #region Initialization
        public Badguy(BadguyType _type, Vector2 _position, int _waitTime, Vector2 [] _patrolGrid)
        {
            type = _type;
            position = _position;
            startPosition = _position;
            waitTime = _waitTime;

            gridPositionX = (int)_position.X / 40;
            gridPositionY = (int)_position.Y / 40;

            animationPlayer.PlayAnimation(type.upAnimation);

            // CopyTo copies the whole given array, so it may hold at most four cells. Patrol then
            // sets the first target.
            _patrolGrid.CopyTo(patrolGrid, 0);
            Patrol();
        }
        #endregion

        #region Methods
        public bool AtGrid()
        {
            // True when both coordinates lie less than one speed step past a cell edge. With speed
            // 2, an X of 81.5 leaves 1.5 and counts as aligned.
            if (position.X % 40f < type.speed && position.Y % 40f < type.speed)
            {
                return true;
            }
            return false;
        }

        public void UpdateGridPosition()
        {
            // Truncation snaps back to the cell's corner, dropping the overshoot that AtGrid
            // allowed.
            position.X = (int)(position.X / 40f) * 40;
            position.Y = (int)(position.Y / 40f) * 40;
            gridPositionX = (int)position.X / 40;
            gridPositionY = (int)position.Y / 40;
        }

        public bool IsWaiting()
        {
            // Counts down by one per call, so a wait of 3 makes the first three calls return true.
            if (waitTime > 0)
            {
                waitTime--;
                return true;
            }
            return false;
        }

        public void Move()
        {
            // Any other facing value leaves the position unchanged.
            if (facing == (int)MoveState.Left)
                position.X -= type.speed;
            if (facing == (int)MoveState.Up)
                position.Y -= type.speed;
            if (facing == (int)MoveState.Right)
                position.X += type.speed;
            if (facing == (int)MoveState.Down)
                position.Y += type.speed;
        }

        public void facePath()
        {
            int nextX = path[pathLength - pathStep, 0];
            int nextY = path[pathLength - pathStep, 1];

            // Later checks override earlier ones. If the next cell differs on both axes, the
            // vertical direction and its animation win. Only horizontal turns change flipTexture,
            // and facing right flips the sprite.
            if (gridPositionX < nextX)
            {
                facing = (int)MoveState.Right;
                flipTexture = true;
                animationPlayer.PlayAnimation(type.sideAnimation);
            }

            if (gridPositionX > nextX)
            {
                facing = (int)MoveState.Left;
                flipTexture = false;
                animationPlayer.PlayAnimation(type.sideAnimation);
            }

            if (gridPositionY < nextY)
            {
                facing = (int)MoveState.Down;
                animationPlayer.PlayAnimation(type.downAnimation);
            }

            if (gridPositionY > nextY)
            {
                facing = (int)MoveState.Up;
                animationPlayer.PlayAnimation(type.upAnimation);
            }
        }

        public void Patrol()
        {
            isPatrolling = true;
            targetGridPositionX = (int)patrolGrid[patrolIndex].X;
            targetGridPositionY = (int)patrolGrid[patrolIndex].Y;
            // The index wraps over the four slots: index 3 targets slot 3 and becomes 0.
            patrolIndex = (patrolIndex + 1)%4;

            // If the chosen cell is the current one, the next slot is taken instead without
            // advancing the index again. The following call therefore picks that same slot.
            if (targetGridPositionX == gridPositionX && targetGridPositionY == gridPositionY)
            {
                targetGridPositionX = (int)patrolGrid[patrolIndex].X;
                targetGridPositionY = (int)patrolGrid[patrolIndex].Y;
            }
        }

        public bool Collides(Vector2 target, float targetRadius)
        {
            // On a hit the enemy is also marked inactive.
            if (Vector2.Distance(position, target) < type.radius + targetRadius)
            {
                isActive = false;
                return true;
            }
            return false;
        }

        public void Die()
        {
            isDead = true;
            animationPlayer.PlayAnimation(type.deadAnimation);
            // The start cell becomes the target, so the return trip ends where the enemy spawned.
            targetGridPositionX = (int)startPosition.X / 40;
            targetGridPositionY = (int)startPosition.Y / 40;
        }

        public void deadMove()
        {
            // Moves straight toward the start point by one speed step per call, ignoring the grid.
            Vector2 moveVector = startPosition - position;
            moveVector.Normalize();
            position += moveVector * type.speed;

            // Once within one step, it snaps to the start, faces up, restores its cell and picks a
            // new patrol target.
            if (Vector2.Distance(position, startPosition) < type.speed)
            {
                position = startPosition;
                isDead = false;
                facing = (int)MoveState.Up;
                animationPlayer.PlayAnimation(type.upAnimation);
                isMoving = true;
                gridPositionX = (int)position.X / 40;
                gridPositionY = (int)position.Y / 40;
                Patrol();
            }
        }

        public void Warp(Vector2 newGridPosition)
        {
            // Only the first call has effect until isWarping is set false again. The argument is
            // in grid cells and becomes pixels at 40 per cell.
            if (!isWarping)
            {
                isWarping = true;
                position.X = newGridPosition.X * 40f;
                position.Y = newGridPosition.Y * 40f;
                gridPositionX = (int)newGridPosition.X;
                gridPositionY = (int)newGridPosition.Y;
                Patrol();
            }
        }
        #endregion
    }
}
