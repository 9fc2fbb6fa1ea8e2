using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace JetpackMan
{
	public class Game1 : Microsoft.Xna.Framework.Game
	{
		/// <summary>
		/// Our resolution sizes.
		/// </summary>
		public const int ResolutionWidth = 1280;
		public const int ResolutionHeight = 720;
		
		public static readonly Vector2 TileSize = new Vector2(64, 64);
		/// <summary>
		/// SuperTime is in update frames, and 500 frames at 10 ms each is 5 s.
		/// </summary>
		public static int SuperTime = 500;

		GraphicsDeviceManager graphics;
		SpriteBatch spriteBatch;
		public float drawScale = 1.5f;
		/// <summary>
		/// loadLevel overwrites this on every load, so the starting value is never used in play.
		/// </summary>
		public int currentStage = 2;
		#region Camera Properties
		Camera2D camera;
		#endregion

		#region create lists
		List<Level> levels = new List<Level>();
		List<Object> stamps = new List<Object>();
		List<Object> packages = new List<Object>();
		List<Object> footsteps = new List<Object>();

		List<Player> players = new List<Player>();
		List<BadguyType> badguyTypes = new List<BadguyType>();
		List<Badguy> badguys = new List<Badguy>();
		List<Warp> warps = new List<Warp>();

		List<Texture2D> lifeIcons = new List<Texture2D>();
		#endregion

		#region misc
		SpriteFont jetpackFont;

		Object titleScreen, titleCursor, gameOverScreen, trialOverScreen, gameWonScreen, creditsScreen;
		int titleItemSelected;
		Texture2D newStageBackground, playerConfirm;
		SoundEffect sDeath, sEat, sLevel, sPackage, sStamp, sTurn, sLife, sPop;

		public int currentLevel, gameState, newStageTime, newLevelTime, completeLevelTime;
		public bool isPaused, waitingForSecondPlayer, showCredits;
		public GamePadState[] previousGamepad = new GamePadState[4];
		public GamePadState[] currentGamepad = new GamePadState[4];
		public KeyboardState previousKeyboard, currentKeyboard;
		#endregion

		#region debug Variables
		LevelData levelData;
		Level tempLevel;
		public bool previousTrialMode = false;
		public bool debugMode = false;
		Texture2D leftWall, upWall, rightWall, downWall;
		#endregion

		public int numberOfStages = 3;
		public int numberOfLevels = 5;
		
		public Game1() : base()
		{
			graphics = new GraphicsDeviceManager(this);
			Components.Add(new GamerServicesComponent(this));

			Content.RootDirectory = "Content";
			graphics.PreferredBackBufferWidth = ResolutionWidth;
			graphics.PreferredBackBufferHeight = ResolutionHeight;
			graphics.ApplyChanges();

			// A 10 ms step gives 100 updates per second, so every frame count in this file is in
			// hundredths of a second.
			TargetElapsedTime = TimeSpan.FromMilliseconds(10);
			
		}

		protected override void Initialize()
		{
			base.Initialize();
		}

		protected override void LoadContent()
		{
			spriteBatch = new SpriteBatch(GraphicsDevice);
			// The camera targets a 320×240 point with drawScale 1.5. The -160 and -110 draw
			// offsets in Draw rely on this view.
			camera = new Camera2D(graphics, new Vector2(320, 240), drawScale);
			MediaPlayer.IsRepeating = true;

			#region sound effects
			sDeath = Content.Load<SoundEffect>("Sounds/s_death");
			sEat = Content.Load<SoundEffect>("Sounds/s_eat");
			sLife = Content.Load<SoundEffect>("Sounds/s_life");
			sTurn = Content.Load<SoundEffect>("Sounds/s_turn");
			sStamp = Content.Load<SoundEffect>("Sounds/s_stamp");
			sPackage = Content.Load<SoundEffect>("Sounds/s_package");
			sLevel = Content.Load<SoundEffect>("Sounds/s_level");
			#endregion

			if (debugMode)
			{
				leftWall = Content.Load<Texture2D>("Debug/leftWall");
				upWall = Content.Load<Texture2D>("Debug/upWall");
				rightWall = Content.Load<Texture2D>("Debug/rightWall");
				downWall = Content.Load<Texture2D>("Debug/downWall");
			}

			#region loadTextures/Fonts
			jetpackFont = Content.Load<SpriteFont>("Fonts/jetpack");
			lifeIcons.Add(Content.Load<Texture2D>("Objects/lifeIcon0"));
			lifeIcons.Add(Content.Load<Texture2D>("Objects/lifeIcon1"));
			titleScreen = new Object(new Vector2(0, 0), new Animation(Content.Load<Texture2D>("Levels/titleScreen"), 0.1f, true), 0, 0);
			titleCursor = new Object(new Vector2(265, 342), new Animation(Content.Load<Texture2D>("Objects/cursor"), 0.1f, true), 0, 0);
			gameOverScreen = new Object(new Vector2(0, 0), new Animation(Content.Load<Texture2D>("Levels/gameOver0"), 0.1f, true), 0, 0);
			trialOverScreen = new Object(new Vector2(0, 0), new Animation(Content.Load<Texture2D>("Levels/trialOver0"), 0.1f, true), 0, 0);
			gameWonScreen = new Object(new Vector2(0, 0), new Animation(Content.Load<Texture2D>("Levels/gameWon0"), 0.1f, true), 0, 0);
			creditsScreen = new Object(new Vector2(0, 0), new Animation(Content.Load<Texture2D>("Levels/credits0"), 0.1f, true), 0, 0);

			newStageBackground = Content.Load<Texture2D>("Levels/newStage0");
			playerConfirm = Content.Load<Texture2D>("Levels/playerConfirm");

			// Five badguy types are loaded, one for each level index from 0 to 4.
			for (int i = 0; i < 5; i++)
				badguyTypes.Add(new BadguyType(new Animation(Content.Load<Texture2D>("Badguys/sideBaddy" + i), 0.1f, true),
						new Animation(Content.Load<Texture2D>("Badguys/upBaddy" + i), 0.1f, true),
						new Animation(Content.Load<Texture2D>("Badguys/downBaddy" + i), 0.1f, true),
						new Animation(Content.Load<Texture2D>("Badguys/deadBaddy" + i), 0.1f, true),
						500, 1.0f, 5));
			#endregion

			MediaPlayer.Play(Content.Load<Song>("Music/themesong"));
		}

		protected override void UnloadContent()
		{
		}

		protected override void Update(GameTime gameTime)
		{
			#region Update Gamepad for players (and custom objects within player class)
			foreach (Player p in players)
			{
				p.previousGamepad = p.currentGamepad;
				p.currentGamepad = GamePad.GetState(p.playerIndex);
			}

			for (int i = 0; i <= (int)PlayerIndex.Three; i++)
			{
				previousGamepad[i] = currentGamepad[i];
				currentGamepad[i] = GamePad.GetState((PlayerIndex)i);
			}
			previousKeyboard = currentKeyboard;
			currentKeyboard = Keyboard.GetState();
			#endregion

			#region gameState 0, Title Screen
			if (gameState == 0)
			{
				///loop over possible players to control the title screen, until one of them starts the game
				for (int i = 0; i <= (int)PlayerIndex.Three && gameState == 0; i++)
				{
					///check if player presses A or start
					if (currentGamepad[i].Buttons.Start == ButtonState.Pressed && previousGamepad[i].Buttons.Start == ButtonState.Released ||
						currentGamepad[i].Buttons.A == ButtonState.Pressed && previousGamepad[i].Buttons.A == ButtonState.Released ||
						i == 0 && currentKeyboard.IsKeyDown(Keys.Enter) && previousKeyboard.IsKeyUp(Keys.Enter))
					{
						///if credits are being shown on screen, pressing START or ENTER 'resets' that condition, and returns user to title screen
						if (showCredits)
						{
							showCredits = false;
							break;
						}
						/// Next, if the title screen is showing the 'waiting for player confirmation' window, then load the game because a second player has pressed A/Start
						else if (waitingForSecondPlayer && i != (int)players[0].playerIndex)
						{
							waitingForSecondPlayer = false;
							gameState = 1;

							players.Add(new Player(new Vector2(320, 240), 15, 1,
								new Animation(Content.Load<Texture2D>("Players/playerLeft1"), 0.1f, true),
								new Animation(Content.Load<Texture2D>("Players/playerUp1"), 0.1f, true),
								new Animation(Content.Load<Texture2D>("Players/playerDown1"), 0.1f, true),
								new Animation(Content.Load<Texture2D>("Players/superPlayerLeft1"), 0.1f, true),
								new Animation(Content.Load<Texture2D>("Players/superPlayerUp1"), 0.1f, true),
								new Animation(Content.Load<Texture2D>("Players/superPlayerDown1"), 0.1f, true),
								new Animation(Content.Load<Texture2D>("Players/playerDead1"), 0.1f, false),
								new Animation(Content.Load<Texture2D>("Players/playerLive1"), 0.1f, false),
								(PlayerIndex)i));
							// Level -1 with stage 4 (above numberOfStages) makes loadLevel roll
							// over to level 0, stage 1, which goes through the new-level title
							// state and starts that level's music.
							loadLevel(-1, 4);
						}
						/// 'One Player' loads game, and adds Player One to the list of players
						else if (titleItemSelected == 0)
						{
							waitingForSecondPlayer = false;
							gameState = 1;
							// Clearing drops any players left from an earlier game before the new
							// one is added.
							players.Clear();

							///Adding player 1, jetpackboy
							players.Add(new Player(new Vector2(280, 240), 15, 0,
								new Animation(Content.Load<Texture2D>("Players/playerLeft0"), 0.1f, true),
								new Animation(Content.Load<Texture2D>("Players/playerUp0"), 0.1f, true),
								new Animation(Content.Load<Texture2D>("Players/playerDown0"), 0.1f, true),
								new Animation(Content.Load<Texture2D>("Players/superPlayerLeft0"), 0.1f, true),
								new Animation(Content.Load<Texture2D>("Players/superPlayerUp0"), 0.1f, true),
								new Animation(Content.Load<Texture2D>("Players/superPlayerDown0"), 0.1f, true),
								new Animation(Content.Load<Texture2D>("Players/playerDead0"), 0.1f, false),
								new Animation(Content.Load<Texture2D>("Players/playerLive0"), 0.1f, false),
								(PlayerIndex)i));
							loadLevel(-1, 4);
						}
						/// Next, if player selects the second item, skip straight into game as the second character
						else if (titleItemSelected == 1)
						{
							waitingForSecondPlayer = false;
							gameState = 1;
							players.Clear();

							players.Add(new Player(new Vector2(320, 240), 15, 1,
								new Animation(Content.Load<Texture2D>("Players/playerLeft1"), 0.1f, true),
								new Animation(Content.Load<Texture2D>("Players/playerUp1"), 0.1f, true),
								new Animation(Content.Load<Texture2D>("Players/playerDown1"), 0.1f, true),
								new Animation(Content.Load<Texture2D>("Players/superPlayerLeft1"), 0.1f, true),
								new Animation(Content.Load<Texture2D>("Players/superPlayerUp1"), 0.1f, true),
								new Animation(Content.Load<Texture2D>("Players/superPlayerDown1"), 0.1f, true),
								new Animation(Content.Load<Texture2D>("Players/playerDead1"), 0.1f, false),
								new Animation(Content.Load<Texture2D>("Players/playerLive1"), 0.1f, false),
								(PlayerIndex)i));
							loadLevel(-1, 4);
						}
						/// Next, if title screen selects 'Versus Mode', two people can play, but need to wait for player two to confirm first
						else if (titleItemSelected == 2)
						{
							// gameState stays 0 here. Players[0] now exists, and the branch above
							// needs it to tell which pad the second player is on.
							waitingForSecondPlayer = true;
							players.Clear();
							players.Add(new Player(new Vector2(280, 240), 15, 0,
								new Animation(Content.Load<Texture2D>("Players/playerLeft0"), 0.1f, true),
								new Animation(Content.Load<Texture2D>("Players/playerUp0"), 0.1f, true),
								new Animation(Content.Load<Texture2D>("Players/playerDown0"), 0.1f, true),
								new Animation(Content.Load<Texture2D>("Players/superPlayerLeft0"), 0.1f, true),
								new Animation(Content.Load<Texture2D>("Players/superPlayerUp0"), 0.1f, true),
								new Animation(Content.Load<Texture2D>("Players/superPlayerDown0"), 0.1f, true),
								new Animation(Content.Load<Texture2D>("Players/playerDead0"), 0.1f, false),
								new Animation(Content.Load<Texture2D>("Players/playerLive0"), 0.1f, false),
								(PlayerIndex)i));
						}
					}

					///After everything, if B is hit, go back to not waiting for player confirmation, and remove the players
					///from the list of players (players.clear), so they have to confirm again before joining
					if (waitingForSecondPlayer)
					{
						// B on any pad cancels the wait, not only the first player's pad.
						if (currentGamepad[i].Buttons.B == ButtonState.Pressed && previousGamepad[i].Buttons.B == ButtonState.Released)
						{
							waitingForSecondPlayer = false;
							players.Clear();
						}
					}

					///If X is pressed at any point, toggle the credits screen
					if (currentGamepad[i].Buttons.X == ButtonState.Pressed && previousGamepad[i].Buttons.X == ButtonState.Released)
					{
						showCredits = !showCredits;
					}

					///if credits screen is visible, and B is pressed at any point, stop showing credits
					if (showCredits)
					{
						if (currentGamepad[i].Buttons.B == ButtonState.Pressed && previousGamepad[i].Buttons.B == ButtonState.Released)
							showCredits = false;
					}

					///Next, we process input to select which item we have chosen
					if (currentGamepad[i].DPad.Up == ButtonState.Pressed && previousGamepad[i].DPad.Up == ButtonState.Released ||
						i == 0 && currentKeyboard.IsKeyDown(Keys.Up) && previousKeyboard.IsKeyUp(Keys.Up) ||
						currentGamepad[i].ThumbSticks.Left.Y > 0 && previousGamepad[i].ThumbSticks.Left.Y == 0)
					{
						// The menu has three items, 0 to 2, and is clamped without wrap-around.
						titleItemSelected = Math.Max(0, titleItemSelected - 1);
					}

					if (currentGamepad[i].DPad.Down == ButtonState.Pressed && previousGamepad[i].DPad.Down == ButtonState.Released ||
						i == 0 && currentKeyboard.IsKeyDown(Keys.Down) && previousKeyboard.IsKeyUp(Keys.Down) ||
						currentGamepad[i].ThumbSticks.Left.Y < 0 && previousGamepad[i].ThumbSticks.Left.Y == 0)
					{
						titleItemSelected = Math.Min(2, titleItemSelected + 1);
					}

					///Also, if BACK (or ESCAPE) is pressed, go to the game over screen
					if (currentGamepad[i].Buttons.Back == ButtonState.Pressed || currentKeyboard.IsKeyDown(Keys.Escape))
						gameState = 3;
				}
			}
			#endregion

			#region gameState 1, current game
			else if (gameState == 1)
			{
				//if guide is visible, prevent letting players run around the game (necessary since only guide requests logout, but game runs underneath)
				if (Guide.IsVisible)
				{
					base.Update(gameTime);
					return;
				}

				#region PlayerLoop, in which we show the Guide to Market Place or Logout
				///Loop through the Players, which consist of Player and Player2 objects (Player1 is default)
				foreach (Player p in players)
				{
					// Every player's Start toggles pause, and the P key once a frame. Two presses in
					// one frame cancel each other.
					if (p.currentGamepad.Buttons.Start == ButtonState.Pressed && p.previousGamepad.Buttons.Start == ButtonState.Released ||
					p == players[0] && currentKeyboard.IsKeyDown(Keys.P) && previousKeyboard.IsKeyUp(Keys.P))
					{
						if (!isPaused)
						{
							isPaused = true;
						}
						else
						{
							isPaused = false;
						}
					}
					if (p.currentGamepad.Buttons.Y == ButtonState.Pressed && p.previousGamepad.Buttons.Y == ButtonState.Released ||
						currentKeyboard.IsKeyDown(Keys.Y) && previousKeyboard.IsKeyUp(Keys.Y))
					{
						SignedInGamer signedInGamer = Gamer.SignedInGamers[p.playerIndex];
						if (signedInGamer != null && signedInGamer.IsSignedInToLive)
						{
							Guide.ShowMarketplace(p.playerIndex);
						}
						else
						{
							if (!Guide.IsVisible)
								Guide.ShowSignIn(1, false);
						}
					}
				}
				#endregion

				#region toggle for newstage effect
				// While the stage banner counts down, all play is frozen, including pause and
				// level completion.
				if (newStageTime > 0)
				{
					newStageTime--;
				}
				else if (completeLevelTime > 0)
				{
					completeLevelTime--;
					if (completeLevelTime <= 0)
					{
						// Calling with currentStage + 1 lets loadLevel roll over to the next level
						// when the stage goes past numberOfStages.
						loadLevel(currentLevel, currentStage + 1);
					}
				}
				else if (!isPaused)
				{
				#endregion

					#region Player and Items Variable Setup

					bool allPlayersAreOut = true;

					#endregion

					#region loop over Players for movement/collectables/super powers

					///Loop through the Players, which consist of Player and Player2 objects (Player1 is default)
					foreach (Player p in players)
					{
						
						//players will continue only if they are alive (lives > 0)
						if (p.lives >= 0)
						{
							//since player is alive, there are still living and active players
							allPlayersAreOut = false;

							//Process input for player movement w/ keyboard 
							if (p.isMoving)
							{
								if (!p.isWarping)
								{
								p.ProcessInput(currentKeyboard);
								}
								///Update player super power, if currently active
								p.UpdateSuperTime();

								///while at a grid position, allow turning (change direction)
								if (p.AtGrid())
								{
									// Each facing matches one of the four open-side flags of the cell.
									if (p.nextFacing == (int)MoveState.Left && levels[0].grid[p.gridPositionX, p.gridPositionY].openOnLeft)
									{
										p.UpdateFacing();
									}
									else if (p.nextFacing == (int)MoveState.Up && levels[0].grid[p.gridPositionX, p.gridPositionY].openOnTop)
									{
										p.UpdateFacing();
									}
									else if (p.nextFacing == (int)MoveState.Right && levels[0].grid[p.gridPositionX, p.gridPositionY].openOnRight)
									{
										p.UpdateFacing();
									}
									else if (p.nextFacing == (int)MoveState.Down && levels[0].grid[p.gridPositionX, p.gridPositionY].openOnBottom)
									{
										p.UpdateFacing();
									}

									///A bit confusing, but these conditions determine if we can continue in the direction we're going
									if ((p.facing == (int)MoveState.Left && !levels[0].grid[p.gridPositionX, p.gridPositionY].openOnLeft) ||
										p.facing == (int)MoveState.Up && !levels[0].grid[p.gridPositionX, p.gridPositionY].openOnTop ||
										p.facing == (int)MoveState.Right && !levels[0].grid[p.gridPositionX, p.gridPositionY].openOnRight ||
										p.facing == (int)MoveState.Down && !levels[0].grid[p.gridPositionX, p.gridPositionY].openOnBottom)
									{
										//set 'im at a wall' bool to true, meaning im stuck
										p.atWall = true;
									}
									//...otherwise continue on my way
									else
									{
										p.atWall = false;
										//set my next direction to what is currently being held (or in the direction of travel) to
										//resume pathway to next grid space
										p.nextFacing = p.facing;
									}
								}
								else
								//check about is going backwards setting
								if ((p.nextFacing + 2) % 4 == p.facing)
								{
									p.SwitchDirection();
									sTurn.Play(0.35f, 0.0f, 0.0f);
								}


								#region (collectableSTame and packages) Collision against objects
								///basically, loop to check if we collide with stamps...
								///In the case we do, give player objectScore, objectScore (to add to player score) and play soundEffect
								///We also remove the stamp thats been collected before the game continues
								for (int i = 0; i < stamps.Count; i++)
								{
									if (stamps[i].Collides(p.position, p.radius))
									{
										if (p.AddScore(stamps[i].pointValue))
											sLife.Play(0.35f, 0.0f, 0.0f);
										// The index is not stepped back after RemoveAt, so the
										// next stamp moves into slot i and is skipped this frame;
										// it is caught on a later frame.
										stamps.RemoveAt(i);
										sStamp.Play(0.25f, 0.0f, 0.0f);
									}
								}
								///Loop to see if the player collects a package, which makes the player super for a while.
								for (int i = 0; i < packages.Count; i++)
								{
									if (packages[i].Collides(p.position, p.radius))
									{
										if (p.AddScore(50))
											sLife.Play(0.35f, 0.0f, 0.0f);
										///becoming super makes the enemies vulnerable to the player
										p.BecomeSuper(packages[i].pointValue);
										// Same skip as the stamps loop. The package's pointValue
										// holds the power-up length (SuperTime), not a score, and
										// the score is a fixed 50.
										packages.RemoveAt(i);
										sPackage.Play(0.35f, 0.0f, 0.0f);
									}
								}
							}
							#endregion

							#region player and warp
							///Here, player is moved along its way; a respawn plays the life sound
							if (p.Move())
							{
								sLife.Play(0.35f, 0.0f, 0.0f);
							}

							///This loop checks for player collision on a warp item
							bool playerHitWarp = false;
							foreach (Warp w in warps)
							{
								///if the player hits a warp block
								if (w.Collides(p.position, p.radius))
								{
									/// if the player hasnt hit a warp block yet...
									if (!playerHitWarp)
									{
										///setup the player to warp to the warp's target position
										p.Warp(w.warpToPosition);
									}
									playerHitWarp = true;
								}
							}
							///...otherwise make sure we aren't trying to warp
							if (!playerHitWarp)
							{
								// isWarping is cleared only once the player is off every warp, so
								// a player who has just arrived on a warp is not sent straight
								// back.
								p.isWarping = false;
							}
							#endregion

						}
					}
					#endregion

					#region LOOP FOR BADGUYS AND WARPING

					///Loop through all Baddies
					foreach (Badguy b in badguys)
					{
						///ignore any badguy that isn't there yet -- only 4 per level.. might change though
						if (!b.IsWaiting())
						{
							///We should make the dead badgies 'somewhat' passive to the player
							if (b.isDead)
							{
								b.deadMove();
							}

							if (!b.isDead)
							{
								///If we hit any player, they should eat the player and waste a life if he/she isnt powere up
								///otherwise the badguy should die and the player can eat more of the badguys to keep their speed up
								foreach (Player p in players)
								{
									///Checks for collide against every player, but only if player is alive and moving
									if (p.isMoving && p.lives >= 0 && b.Collides(p.position, p.radius))
									{
										//Set up super players ability to eat the bad guys
										if (p.superTime > 0)
										{
											//increase points, and set badguy animation to die
											if (p.AddScore(100))
												sLife.Play(0.35f, 0.0f, 0.0f);
											b.Die();

											///set the desired grid 'weight' to 10, so players can have access to that part of the grid again
											levels[0].grid[b.gridPositionX, b.gridPositionY].weight = 10;

											///after eating the bad guys, we should play a chomping noise so players know they are killing something
											sEat.Play(0.5f, 0.0f, 0.0f);
											// One badguy can be eaten by just one player per
											// frame; breaking out also stops it from killing
											// another player in the same frame.
											break;
										}
										///otherwise, badguy gets to kill the player
										p.Die();
										sDeath.Play(0.35f, 0.0f, 0.0f);
									}
								}

								///LOOp for badguys to follow pathfinding if reached end of pathway
								if (b.AtGrid() && !b.isWarping)
								{
									//in level 2 we use footsteps to make it clear to the player that badguys have right of way within the halls
									if (currentLevel == 2)
									{
										// The footstep is offset by 20,20 and drawn with a 20,20
										// origin so it turns about a point inside the badguy's
										// cell. Facing times π/2 gives the rotation in radians.
										footsteps.Add(new Object(new Vector2(b.position.X + 20, b.position.Y + 20),
										new Animation(Content.Load<Texture2D>("Badguys/footsteps2"), 1.0f, false), b.facing * (Math.PI / 2)));
									}
									///Path Algorithm 
									///input the baddies current position, and make the current 'weight'
									///impassable (only for a split second so they don't ghost into a hill or something)
									levels[0].grid[b.gridPositionX, b.gridPositionY].weight = 10;
									b.UpdateGridPosition();
									// The cell the badguy now stands on gets a huge weight so
									// other pathfinding treats it as blocked; the cell it just
									// left was reset to 10 first, so only the current cell stays
									// blocked.
									levels[0].grid[b.gridPositionX, b.gridPositionY].weight = 10000000;

									#region LOOP to update closest player at the same time
									///...find the closest vector to an active player
									///using the 2d distance formula to the current player position
									///with a check to figure out if the player is active (not dead)
									float minDistance = 1000000;
									bool foundPlayer = false;
									foreach (Player p in players)
									{
										// Powered-up players are left out, so badguys do not chase
										// a player who can eat them.
										if ((p.isMoving && p.superTime <= 0))
										{
											if (minDistance > Vector2.Distance(b.position, p.position))
											{
												minDistance = Vector2.Distance(b.position, p.position);
												b.targetGridPositionX = p.gridPositionX;
												b.targetGridPositionY = p.gridPositionY;
												foundPlayer = true;
												b.isPatrolling = false;
											}
										}
									}
									// With no player to chase and no patrol running, the target
									// becomes the badguy's own cell, which triggers Patrol below.
									if (!foundPlayer && !b.isPatrolling)
									{
										b.targetGridPositionX = b.gridPositionX;
										b.targetGridPositionY = b.gridPositionY;
									}
									///if we are at our target location for pathfinding, patrol
									if (b.targetGridPositionX == b.gridPositionX && b.targetGridPositionY == b.gridPositionY)
									{
										b.Patrol();
									}
									#endregion

									///After everything, find a new path to the target
									int[,] tempPath = levels[0].FindPath(b.gridPositionX, b.gridPositionY, b.targetGridPositionX,
									b.targetGridPositionY, out b.pathLength, b.facing, b.isDead);
									if (tempPath != null)
									{
										//Setup badguy path pointer for traveling thru pathway to new desired location
										Array.Copy(tempPath, b.path, levels[0].pathLength * 2 + 2);
									}
									//or just die
									else
									{
										// A null path means no route to the target, and the badguy
										// is put into its dead state.
										b.Die();
									}

									///Reset pathing to direction they are facing
									b.pathStep = 0;
									b.facePath();
								}

								///Actually proceed to travel thru the path making either to a player or a patrol location
								b.Move();

								///Badguys can also travel thru the warps:
								///Collides check against the warp, and in case it did, we set up baddie to warp through
								bool badguyHitWarp = false;
								foreach (Warp w in warps)
								{
									if (w.Collides(b.position, b.type.radius))
									{
										if (!badguyHitWarp)
										{
											// As with players, only the first overlapping warp
											// counts, and isWarping stays set until the badguy is
											// off all warps.
											b.Warp(w.warpToPosition);
										}
										badguyHitWarp = true;
									}
								}
								if (!badguyHitWarp)
								{
									b.isWarping = false;
								}
							}
						}
					}
					#endregion

					///updates the top layer of the level
					levels[0].updateTop();

					///if all players are dead, stop updating game and switch to gameState 3
					if (allPlayersAreOut)
						gameState = 3;

					#region Checks to see if all objects (packages and stamps) are collected
					///This checks to see if all packages and stamps have counted to 0,
					///meaning that all of them have collected. If so...
					if (stamps.Count() == 0 && packages.Count() == 0)
					{
						// The trial ends after stage 1 of the second level (index 1).
						if (Guide.IsTrialMode && currentStage == 1 && currentLevel == 1)
						{
							///...if in TRIAL Mode, stop current game and show the trial over screen
							gameState = 3;
						}
						else if (currentStage == numberOfStages)
						{
							///...if player has completed the last stage of the level, wait a bit before loading the next level
							completeLevelTime = 120;
							sLevel.Play(0.35f, 0.0f, 0.0f);
						}
						else
						{
							///...otherwise proceed to next stage
							completeLevelTime = 1;
						}
					}
					#endregion
				}
				#region pause check
				///process pause state, which can be either on or off, to allow players the time to use Guide or Marketplace
				else if (isPaused)
				{
					// Enter while paused skips the rest of the stage or level. It is a held-key
					// check, so holding Enter triggers it on every frame where the countdown is
					// not running.
					if (currentKeyboard.IsKeyDown(Keys.Enter))
					{
						///game can also end in pause screen
						if (Guide.IsTrialMode && currentStage == 1 && currentLevel == 1)
						{
							gameState = 3;
						}
						///otherwise skip ahead to the next stage or level
						else if (currentStage == numberOfStages)
						{
							completeLevelTime = 120;
							sLevel.Play(0.35f, 0.0f, 0.0f);
						}
						else
						{
							completeLevelTime = 1;
						}
					}
				}
				#endregion
			}
			#endregion

			#region newLevel state
			///this is a transition state that displays on every new level, thanking the player for finishing a level
			///and getting ready for the next level
			else if (gameState == 2)
			{
				if (newLevelTime > 0)
				{
					newLevelTime--;
				}
				else
				{
					gameState = 1;
				}
			}
			#endregion

			#region GameOverState
			else if (gameState == 3)
			{
				#region change in game states
				///Store the guides trial mode hint in a variable, so that we can know if we had
				///previously updated the trial mode and should stop                    
				if (previousTrialMode && !Guide.IsTrialMode)
				{
					foreach (Player p in players)
					{
						if (p.lives > 0)
						{
							///in the event that we have bought the game, go back to gameState 1 and keep playing
							gameState = 1;
							previousTrialMode = false;
							break;
						}
					}
				}
				else
				{
					///otherwise, save the result of whether we are in trial mode or not, for comparison to next frame
					previousTrialMode = Guide.IsTrialMode;
				}
				#endregion

				#region controls port
				///Loop through the controls to process 
				for (int i = 0; i <= (int)PlayerIndex.Three; i++)
				{
					///Handy Y button bookmark: This is especially important on TRIAL mode, 
					///when players need to go thru the Marketplace to continue playing the game
					if (currentGamepad[i].Buttons.Y == ButtonState.Pressed && previousGamepad[i].Buttons.Y == ButtonState.Released ||
					currentKeyboard.IsKeyDown(Keys.Y) && previousKeyboard.IsKeyUp(Keys.Y))
					{

						SignedInGamer signedInGamer = Gamer.SignedInGamers[(PlayerIndex)i];
						if (signedInGamer != null && signedInGamer.IsSignedInToLive)
						{
							Guide.ShowMarketplace((PlayerIndex)i);
						}
						else
						{
							if (!Guide.IsVisible)
								Guide.ShowSignIn(1, false);
						}
					}

					///processes exit, or allows user to go back to title screen to start over
					else if (currentGamepad[i].Buttons.Back == ButtonState.Pressed && previousGamepad[i].Buttons.Back == ButtonState.Released ||
						currentKeyboard.IsKeyDown(Keys.Escape) && previousKeyboard.IsKeyUp(Keys.Escape))
					{
						this.Exit();
					}
					else if (GamePad.GetState((PlayerIndex)i).Buttons.Start == ButtonState.Pressed ||
						currentKeyboard.IsKeyDown(Keys.Enter) && previousKeyboard.IsKeyUp(Keys.Enter))
					{
						gameState = 0;
						MediaPlayer.Play(Content.Load<Song>("Music/themesong"));
					}
				}
				#endregion
			}
			#endregion

			#region GameWonState
				///This is a game won state which only triggers if the players have worked thru all stages and levels
			else if (gameState == 4)
			{
				foreach (Player p in players)
				{
					///First, if a player presses start here, boot everyone to title screen
					if (p.currentGamepad.Buttons.Start == ButtonState.Pressed && p.previousGamepad.Buttons.Start == ButtonState.Released ||
						currentKeyboard.IsKeyDown(Keys.Enter) && previousKeyboard.IsKeyUp(Keys.Enter))
					{
						gameState = 0;
						MediaPlayer.Play(Content.Load<Song>("Music/themesong"));
					}
				}
			}
			#endregion

			#region post processing for guide buy and exit
			// This runs in every state. Back or Escape from any player sends the game to state 3,
			// and a new press there exits.
			foreach (Player p in players)
			{
				if (p.currentGamepad.Buttons.Back == ButtonState.Pressed ||
					currentKeyboard.IsKeyDown(Keys.Escape))
				{
					///if we are not already on the game over screen, switch to it
					if (gameState != 3)
					{
						gameState = 3;
					}
				}
			}
			#endregion

			/// call update for camera and game world
			camera.Update(gameTime, camera.position);
			base.Update(gameTime);
		}

		protected override void Draw(GameTime gameTime)
		{
			GraphicsDevice.Clear(Color.Black);

			spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, null, null, null, null, camera.transform);
			if (gameState == 0)
			{
				if (showCredits)
				{
					spriteBatch.Draw(creditsScreen.animation.Texture, creditsScreen.position - new Vector2(160, 0), creditsScreen.animationPlayer.NextRect(gameTime), Color.White,
					0.0f, Vector2.Zero, 1.0f, SpriteEffects.None, 0.1f);
				}
				else
				{
					spriteBatch.Draw(titleScreen.animation.Texture, titleScreen.position - new Vector2(160, 0), titleScreen.animationPlayer.NextRect(gameTime), Color.White,
					0.0f, Vector2.Zero, 1.0f, SpriteEffects.None, 0.1f);
					spriteBatch.Draw(titleCursor.animation.Texture, titleCursor.position + new Vector2(0, 35 * titleItemSelected), titleCursor.animationPlayer.NextRect(gameTime), Color.White,
					0.0f, Vector2.Zero, 1.0f, SpriteEffects.None, 0.0f);
				}
				if (waitingForSecondPlayer)
				{
					spriteBatch.Draw(playerConfirm, new Vector2(214, 172), null, Color.White,
						0.0f, Vector2.Zero, 1.0f, SpriteEffects.None, 0.05f);
				}
			}

			if (gameState == 1)
			{
				#region level Backgrounds
				spriteBatch.Draw(levels[0].backgroundAnim.Texture, Vector2.Zero - new Vector2(110, 0), levels[0].backgroundPlayer.NextRect(gameTime), Color.White,
					0.0f, Vector2.Zero, 1.0f, SpriteEffects.None, 0.5f);

				spriteBatch.Draw(levels[0].layoutAnim.Texture, Vector2.Zero, levels[0].layoutPlayer.NextRect(gameTime), Color.White,
					0.0f, Vector2.Zero, 1.0f, SpriteEffects.None, 0.4f);
				#endregion

				#region baddie footsteps (too clean?) draw and remove
				for (int i = 0; i < footsteps.Count; i++)
				{
					spriteBatch.Draw(footsteps[i].animation.Texture, footsteps[i].position, footsteps[i].animationPlayer.NextRect(gameTime), new Color(255, 255, 255, 100),
						footsteps[i].rotation, new Vector2(20, 20), 1.0f, SpriteEffects.None, 0.25f);
					///Since there is no need to keep all these footsteps, remove when animation is done
					if (footsteps[i].animationPlayer.FrameIndex == footsteps[i].animationPlayer.Animation.FrameCount - 1)
					{
						// The index is not stepped back after RemoveAt, so the next footstep is
						// neither drawn nor checked this frame.
						footsteps.RemoveAt(i);
					}
				}
				#endregion

				#region draw game Items (stamps, packages, (coins))
				foreach (Object o in stamps)
					spriteBatch.Draw(o.animation.Texture, o.position, o.animationPlayer.NextRect(gameTime), Color.White,
					0.0f, Vector2.Zero, 1.0f, SpriteEffects.None, 0.3f);

				foreach (Object o in packages)
					spriteBatch.Draw(o.animation.Texture, o.position, o.animationPlayer.NextRect(gameTime), Color.White,
					0.0f, Vector2.Zero, 1.0f, SpriteEffects.None, 0.3f);
				#endregion

				#region draw Players character and HUD
				/// Loop through our players, so we can draw the HUD and, if they are alive, the players themselves
				/// The animation switches between default and superplayer while the super time runs out
				/// The switching animation adds to the 'fear' factor since player isnt 100% know when his super moves will disapear
				foreach (Player p in players)
				{
					// Negative lives draw no icons. Each character's HUD is offset by 500 pixels
					// per character index.
					for (int i = 0; i < p.lives; i++)
					{
						spriteBatch.Draw(lifeIcons[p.character], new Vector2(70 + i * 20 + 500 * p.character, 455), null, Color.White,
						0.0f, Vector2.Zero, 1.0f, SpriteEffects.None, 0.3f);
					}
					spriteBatch.DrawString(jetpackFont, "Score: " + p.score, new Vector2(10 + 500 * p.character, 5), Color.White,
					0.0f, Vector2.Zero, 1.0f, SpriteEffects.None, 0.3f);
					spriteBatch.DrawString(jetpackFont, "Lives:", new Vector2(10 + 500 * p.character, 450), Color.White,
					0.0f, Vector2.Zero, 1.0f, SpriteEffects.None, 0.3f);

					/// first make sure person player is viable (has lives>=0)
					if (p.lives >= 0)
					{
						///set up the horizontal flip
						SpriteEffects flipEffect;
						if (p.flipTexture)
						{
							flipEffect = SpriteEffects.FlipHorizontally;
						}
						else
						{
							flipEffect = SpriteEffects.None;
						}

						Texture2D modifiedTexture;
						Rectangle modifiedSourceRectangle;
						// The first quarter of SuperTime is full super; below SuperTime / 4 (125
						// of 500) the sprite flashes.
						if (p.superTime > 0 && p.superTime > SuperTime / 4)
						{
							///deteremine if player is super or 'flashing'
							///second if statement is used to always draw super, otherwise draw normal (or 'mixed') if too close
							modifiedTexture = p.superAnimationPlayer.Animation.Texture;
							modifiedSourceRectangle = p.superAnimationPlayer.NextRect(gameTime);
							spriteBatch.Draw(modifiedTexture, p.position, modifiedSourceRectangle, Color.White,
							0.0f, Vector2.Zero, 1.0f, flipEffect, 0.3f);
						}
						else if (p.superTime > 0 && p.superTime <= SuperTime / 4)
						{
							///Flashing player animation
							p.flash = (p.flash + 1) % 20;
							if (p.flash >= 0 && p.flash <= 10)
							{
								modifiedTexture = p.animationPlayer.Animation.Texture;
								modifiedSourceRectangle = p.animationPlayer.NextRect(gameTime);
							}
							else
							{
								modifiedTexture = p.superAnimationPlayer.Animation.Texture;
								modifiedSourceRectangle = p.superAnimationPlayer.NextRect(gameTime);
							}
							spriteBatch.Draw(modifiedTexture, p.position, modifiedSourceRectangle, Color.White,
							0.0f, Vector2.Zero, 1.0f, flipEffect, 0.3f);
						}
						///otherwise, draw a plain non-mixed character
						else
						{
							modifiedTexture = p.animationPlayer.Animation.Texture;
							modifiedSourceRectangle = p.animationPlayer.NextRect(gameTime);
							spriteBatch.Draw(modifiedTexture, p.position, modifiedSourceRectangle, Color.White,
							0.0f, Vector2.Zero, 1.0f, flipEffect, 0.3f);
						}
					}

				}
				#endregion

				#region draw Badguys
				///loop to draw all badguys, and update them each frame.
				///Also, badguys have the ability to be flipped (horizontal flip)
				foreach (Badguy b in badguys)
				{
					SpriteEffects flipEffect;
					if (b.flipTexture)
					{
						flipEffect = SpriteEffects.FlipHorizontally;
					}
					else
					{
						flipEffect = SpriteEffects.None;
					}
					spriteBatch.Draw(b.animationPlayer.Animation.Texture, b.position, b.animationPlayer.NextRect(gameTime), Color.White,
					0.0f, Vector2.Zero, 1.0f, flipEffect, 0.3f);
				}
				#endregion

				#region Warp draw
				foreach (Warp w in warps)
				{
					spriteBatch.Draw(w.animationPlayer.Animation.Texture, w.position, w.animationPlayer.NextRect(gameTime), Color.White,
					0.0f, Vector2.Zero, 1.0f, SpriteEffects.None, 0.3f);
				}
				#endregion

				#region draw top layer above real game
				///This layer is drawn semi-transparent and INSIDE the gameplay state 1
				spriteBatch.Draw(levels[0].topAnim.Texture, new Vector2(levels[0].topPos1, 0), levels[0].topPlayer.NextRect(gameTime), new Color(255, 255, 255, 150),
					0.0f, Vector2.Zero, 1.0f, SpriteEffects.None, 0.1f);
				spriteBatch.Draw(levels[0].topAnim.Texture, new Vector2(levels[0].topPos2, 0), levels[0].topPlayer.NextRect(gameTime), new Color(255, 255, 255, 150),
					0.0f, Vector2.Zero, 1.0f, SpriteEffects.None, 0.1f);
				#endregion

				#region new Stage effect window. Lets players know they aren't at the starting line yet, but soon will be
				if (newStageTime > 0)
				{
					spriteBatch.Draw(newStageBackground, new Vector2(270, 172), null, Color.White,
						0.0f, Vector2.Zero, 1.0f, SpriteEffects.None, 0.05f);
					spriteBatch.DrawString(jetpackFont, "Level: " + (currentLevel + 1), new Vector2(280, 180), Color.White);
					spriteBatch.DrawString(jetpackFont, "Stage: " + currentStage, new Vector2(280, 200), Color.White);
				}
				#endregion

				#region pause screen if start or P are pressed
				///Pause state, as previously discussed, makes it ok for players to read/buy something from guide
				///It is drawn on top of everything
				if (isPaused)
				{
					spriteBatch.Draw(newStageBackground, new Vector2(270, 107), null, Color.White,
						0.0f, Vector2.Zero, 1.0f, SpriteEffects.None, 0.05f);
					spriteBatch.DrawString(jetpackFont, "Game", new Vector2(285, 115), Color.White);
					spriteBatch.DrawString(jetpackFont, "Paused", new Vector2(280, 135), Color.White);
				}
				#endregion

				///conditional for trial mode drawn on top of screen. Reads "Press Y to Buy"
				///Press Y if you want to know more about buying the game (works from any point in the game/pausing as well)
				if (Guide.IsTrialMode)
				{
					spriteBatch.Draw(newStageBackground, new Vector2(643, 190), null, Color.White,
						0.0f, Vector2.Zero, 1.0f, SpriteEffects.None, 0.05f);
					spriteBatch.DrawString(jetpackFont, "Press Y", new Vector2(654, 198), Color.White);
					spriteBatch.DrawString(jetpackFont, "to Buy", new Vector2(654, 218), Color.White);
				}
				///Draw the level grid walls and player state for DEBUG
				if (debugMode)
				{
					///drawing graph walls
					for (int i = 0; i < tempLevel.grid.GetLength(0); i++)
					{
						for (int j = 0; j < tempLevel.grid.GetLength(1); j++)
						{
							if (!levels[0].grid[i,j].openOnLeft)
							{
								// Debug walls and items use 40-pixel cells, not TileSize.
								spriteBatch.Draw(leftWall, new Vector2(i * 40, j * 40), null, Color.White,
									0.0f, Vector2.Zero, 1.0f, SpriteEffects.None, 0.0f);
							}
							if (!levels[0].grid[i, j].openOnTop)
							{
								spriteBatch.Draw(upWall, new Vector2(i * 40, j * 40), null, Color.White,
									0.0f, Vector2.Zero, 1.0f, SpriteEffects.None, 0.0f);
							}
							if (!levels[0].grid[i, j].openOnRight)
							{
								spriteBatch.Draw(rightWall, new Vector2(i * 40, j * 40), null, Color.White,
									0.0f, Vector2.Zero, 1.0f, SpriteEffects.None, 0.0f);
							}
							if (!levels[0].grid[i, j].openOnBottom)
							{
								spriteBatch.Draw(downWall, new Vector2(i * 40, j * 40), null, Color.White,
									0.0f, Vector2.Zero, 1.0f, SpriteEffects.None, 0.0f);
							}
						}
					}
					///debug code for showing player state
					if (players[0].isMoving)
					{
						spriteBatch.DrawString(jetpackFont, "IsMoving", new Vector2(120, 5), Color.White);
					}

					if (players[0].isDead)
					{
						spriteBatch.DrawString(jetpackFont, "IsDead", new Vector2(120, 5), Color.White);
					}

					if (players[0].isAlive)
					{
						spriteBatch.DrawString(jetpackFont, "IsAlive", new Vector2(120, 5), Color.White);
					}

					spriteBatch.DrawString(jetpackFont, "Frame:" + (players[0].animationPlayer.FrameIndex + 1), new Vector2(250, 5), Color.White);
					spriteBatch.DrawString(jetpackFont, "MaxFrame:" + players[0].animationPlayer.Animation.FrameCount, new Vector2(350, 5), Color.White);
				}
			}

			#region newLevel state
			///this stage shows the level title while a new level is loading
			if (gameState == 2)
			{
				spriteBatch.Draw(levels[0].titleAnim.Texture, new Vector2(0 - 110, 0), levels[0].titlePlayer.NextRect(gameTime), Color.White,
					0.0f, Vector2.Zero, 1.0f, SpriteEffects.None, 0.0f);
			}
			#endregion

			#region gameOver State
			///draws gameover if player is all out of lives
			if (gameState == 3)
			{
				///check if we are in trial mode
				if (Guide.IsTrialMode)
				{
					spriteBatch.Draw(trialOverScreen.animation.Texture, trialOverScreen.position - new Vector2(160, 0), trialOverScreen.animationPlayer.NextRect(gameTime), Color.White,
						0.0f, Vector2.Zero, 1.0f, SpriteEffects.None, 0.0f);
				}
				else
				{
					spriteBatch.Draw(gameOverScreen.animation.Texture, gameOverScreen.position - new Vector2(160, 0), gameOverScreen.animationPlayer.NextRect(gameTime), Color.White,
						0.0f, Vector2.Zero, 1.0f, SpriteEffects.None, 0.0f);
					///this loop will show the score of each player
					foreach (Player p in players)
					{
						spriteBatch.DrawString(jetpackFont, p.CharacterName() + ": " + p.score, new Vector2(210, 360 + 30 * p.character), Color.White,
							0.0f, Vector2.Zero, 1.0f, SpriteEffects.None, 0.3f);
					}
				}
			}
			#endregion

			#region player has won state
			///shows the game won screen with the score of each player
			if (gameState == 4)
			{
				spriteBatch.Draw(gameWonScreen.animation.Texture, gameWonScreen.position - new Vector2(160, 0), gameWonScreen.animationPlayer.NextRect(gameTime), Color.White,
					0.0f, Vector2.Zero, 1.0f, SpriteEffects.None, 0.0f);

				foreach (Player p in players)
				{
					spriteBatch.DrawString(jetpackFont, p.CharacterName() + ": " + p.score, new Vector2(60, 290 + 30 * p.character), Color.White,
						0.0f, Vector2.Zero, 1.0f, SpriteEffects.None, 0.3f);
				}
			}
			#endregion



			spriteBatch.End();
			base.Draw(gameTime);
		}

		///This function loads the given level and stage: it resets the players, takes the level grid from the LevelData class,
		///and places the badguys, stamps, packages and warps for the level
		protected void loadLevel(int level, int stage)
		{
			///if we got to the end of the stages...
			if (stage > numberOfStages)
			{
				///...switch to stage one (start over), and move to the next level
				stage = 1;
				level++;
				///play title screen for a bit after winning a level, and set up the music to be played for next level
				newLevelTime = 500;
				gameState = 2;
				// The next level's music starts only if that level exists. Otherwise the won
				// branch plays the theme instead.
				if (level < numberOfLevels)
				{
					MediaPlayer.Play(Content.Load<Song>("Music/music" + level));
				}
			}
			///if we went thru all the levels...
			if (level >= numberOfLevels)
			{
				///...show game won screen, go back to title screen music
				gameState = 4;
				MediaPlayer.Play(Content.Load<Song>("Music/themesong"));
			}
			///Otherwise do all the things..
			else
			{
				levels.Clear();
				badguys.Clear();
				stamps.Clear();
				packages.Clear();
				warps.Clear();
				footsteps.Clear();

				///Some match starting setups, such as the new stage time, completeLevel jump time, and Levels
				newStageTime = 180;
				completeLevelTime = 0;
				currentLevel = level;
				currentStage = stage;

				foreach (Player p in players)
				{
					p.Reset();
				}

				///get level data from the LevelData class
				levelData = new LevelData(level);

				///store temp level in variable for access outside index 0, also load title to show on level loads 
				tempLevel = new Level(new Animation(Content.Load<Texture2D>("Levels/background" + (level)), 0.5f, true),
					new Animation(Content.Load<Texture2D>("Levels/layout" + (level)), 0.5f, true),
					new Animation(Content.Load<Texture2D>("Levels/top" + (level)), 0.5f, true),
					new Animation(Content.Load<Texture2D>("Levels/title" + (level)), 0.5f, true));

				///store grid in the level
				tempLevel.grid = levelData.grids[0];

				///setup level and badguys to be added to the lists to be drawn
				levels.Add(tempLevel);

				///Each badguy is given its own respawn time (in frames), the bad guy type for the level
				///and its own patrol grid
				badguys.Add(new Badguy(badguyTypes[level], new Vector2(240, 160), 180, levelData.patrolGrids[0]));
				badguys.Add(new Badguy(badguyTypes[level], new Vector2(360, 160), 300, levelData.patrolGrids[1]));
				badguys.Add(new Badguy(badguyTypes[level], new Vector2(240, 200), 420, levelData.patrolGrids[2]));
				badguys.Add(new Badguy(badguyTypes[level], new Vector2(360, 200), 600, levelData.patrolGrids[3]));

				///Loop over the level grid to check where certain items will be placed.
				for (int i = 0; i < tempLevel.grid.GetLength(0); i++)
				{
					for (int j = 0; j < tempLevel.grid.GetLength(1); j++)
					{
						if (tempLevel.grid[i, j].hasStamp)
						{
							stamps.Add(new Object(new Vector2(i * 40, j * 40), new Animation(Content.Load<Texture2D>("Objects/stamp" + level), 0.2f, true), 10, 10));
						}
						if (tempLevel.grid[i, j].hasPackage)
						{
							///packages carry the amount of time that you can be powered up for
							packages.Add(new Object(new Vector2(i * 40, j * 40), new Animation(Content.Load<Texture2D>("Objects/package" + level), 0.2f, true), 15, SuperTime));
						}
						// Vector2.Zero marks a cell with no warp, so a warp can never target grid
						// cell (0,0).
						if (tempLevel.grid[i, j].warpGridLocation != Vector2.Zero)
						{
							///Warps are placed on the level, which have a pointer to another cell on the map
							///Warp is animated and occurs with any moving piece (player or badguy)
							warps.Add(new Warp(new Vector2(i * 40, j * 40), tempLevel.grid[i, j].warpGridLocation, new Animation(Content.Load<Texture2D>("Objects/warp0"), 0.2f, true), 1));
						}
					}
				}
			}
		}
	}
}
