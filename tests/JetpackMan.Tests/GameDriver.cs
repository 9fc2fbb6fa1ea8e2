using System;
using System.Collections.Generic;
using System.Reflection;
using Microsoft.Xna.Framework.Input;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace JetpackMan.Tests
{
    /// <summary>
    /// Runs the real Game1 frame by frame under Xvfb and holds keys through MonoGame's own
    /// keyboard state, as ../shared/NOTES.md describes.
    /// </summary>
    class GameDriver : IDisposable
    {
        static readonly MethodInfo setKeys = typeof(Keyboard).GetMethod("SetKeys", BindingFlags.NonPublic | BindingFlags.Static);
        readonly List<Keys> held = new List<Keys>();
        public readonly Game1 Game = new Game1();

        public GameDriver(bool debugMode = false)
        {
            Game.debugMode = debugMode;
            Game.IsFixedTimeStep = false;
            setKeys.Invoke(null, new object[] { held });
            Game.RunOneFrame();
        }

        public void Frames(int count)
        {
            for (int i = 0; i < count; i++)
                Game.RunOneFrame();
        }

        public void Hold(Keys key)
        {
            held.Add(key);
            setKeys.Invoke(null, new object[] { held });
        }

        public void Release(Keys key)
        {
            held.Remove(key);
            setKeys.Invoke(null, new object[] { held });
        }

        /// <summary>Holds a key for two frames, then lets it go for one.</summary>
        public void Press(Keys key)
        {
            Hold(key);
            Frames(2);
            Release(key);
            Frames(1);
        }

        public T Field<T>(string name)
        {
            return (T)typeof(Game1).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Game);
        }

        public List<Player> Players { get { return Field<List<Player>>("players"); } }
        public List<Badguy> Badguys { get { return Field<List<Badguy>>("badguys"); } }
        public List<Object> Stamps { get { return Field<List<Object>>("stamps"); } }
        public List<Object> Packages { get { return Field<List<Object>>("packages"); } }
        public List<Warp> Warps { get { return Field<List<Warp>>("warps"); } }

        /// <summary>Enter on the title's current item, then runs past the level title card.</summary>
        public void StartGame()
        {
            Press(Keys.Enter);
            Settle();
        }

        /// <summary>
        /// Chooses Versus with Enter, hands the first player to the second pad as if that pad had
        /// chosen it, then confirms with Enter, which is the first pad's.
        /// </summary>
        public void StartVersus()
        {
            Press(Keys.Down);
            Press(Keys.Down);
            Press(Keys.Enter);
            Players[0].playerIndex = Microsoft.Xna.Framework.PlayerIndex.Two;
            StartGame();
        }

        /// <summary>Calls the game's own loadLevel, then runs past its waits.</summary>
        public void LoadLevel(int level, int stage)
        {
            typeof(Game1).GetMethod("loadLevel", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Game, new object[] { level, stage });
            Settle();
        }

        /// <summary>
        /// Runs frames, drawing only the last, until no title card, stage banner or stage-end wait
        /// is counting.
        /// </summary>
        public void Settle()
        {
            for (int i = 0; i < 2000 && (Game.gameState == 2 || Game.gameState == 1 && (Game.newStageTime > 0 || Game.completeLevelTime > 0)); i++)
            {
                Game.SuppressDraw();
                Game.RunOneFrame();
            }
            Game.RunOneFrame();
        }

        public void Dispose()
        {
            held.Clear();
            setKeys.Invoke(null, new object[] { held });
            Game.Dispose();
        }
    }
}
