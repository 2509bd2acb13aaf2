/*
 * Runs the play screen while the shared state is Game2. It builds the background, plane and score
 * bar from loaded content and updates them each frame. It turns the plane's hit flags into score
 * changes and feeds the score back into spawn odds. Draw checks the score for the end conditions
 * and rebuilds everything through Initialize when the state changes.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace WindowsGame1
{
    public class GameComponent_Plane : Microsoft.Xna.Framework.DrawableGameComponent
    {
        GraphicsDevice device;
        Game game;     
        public SpriteFont font;
        Class_BG bg;
        Class_Plane plane;
        Class_Bar bar;

        public GameComponent_Plane(Game game)
            : base(game)
        {
            this.game = game;
            device = game.GraphicsDevice;
        }

       

        public override void Initialize()
        {
            bg = new Class_BG(game, game.Content.Load<Texture2D>("Background2"));
            plane = new Class_Plane(game, game.Content.Load<Texture2D>("abc"),game.Content.Load<Texture2D>("bomb"),game.Content.Load<Texture2D>("dd1"), game.Content.Load<Texture2D>("whh"), game.Content.Load<Texture2D>("whh"), game.Content.Load<Texture2D>("bb1"), game.Content.Load<Texture2D>("D2"), game.Content.Load<Texture2D>("D1"), game.Content.Load<Texture2D>("plus"));
            font = game.Content.Load<SpriteFont>("Courier New");
            bar = new Class_Bar(game, game.Content.Load<SpriteFont>("Courier New"));
            bar.Initialize(256, 32);
            // Centres the bar horizontally, 10 pixels from the top.
            bar.Pos = new Vector2(device.Viewport.Width / 2 - bar.Width / 2, 10);



            base.Initialize();
        }
        public override void Update(GameTime gameTime)
        {
            if (GameStateClass.currentGameState != GameStateClass.GameState.Game2) return;
            KeyboardState ks = Keyboard.GetState();
            if (ks.IsKeyDown(Keys.P)) GameStateClass.changeState(GameStateClass.GameState.Menu, game);
            bg.Update(gameTime);
            plane.Update(gameTime);
            // The flags are read right after plane.Update, so each reflects this frame, and the
            // separate tests let several apply in the same frame.
            if (plane.bulletHit == true) bar.score+=10;
            if (plane.planeHit6 == true) bar.score-=30;
            if (plane.planeHit1 == true) bar.score += 100;
            if (plane.planeHit2 == true) bar.score -= 50;
            // Odds rise with score: at a score of 150 they are (150 + 50) / 8000 = 0.025.
            plane.rockProb = (bar.score+50) / 8000f;
            plane.plusProb = (bar.score+50) / 8000f;
            
            base.Update(gameTime);
        }
        

        public override void Draw(GameTime gameTime)
        {
            if (GameStateClass.currentGameState != GameStateClass.GameState.Game2) return;
            bg.Draw(gameTime);
            plane.Draw(gameTime);
            bar.Draw(gameTime);
            // These are exact equalities, so a score that steps past 0 or score_Max without
            // landing on it does not end the round. Initialize then reloads content and replaces
            // bg, plane and bar with new objects.
            if (bar.score == 0)
            {
                GameStateClass.changeState(GameStateClass.GameState.over, game);
                this.Initialize();
            }
            else if (bar.score == bar.score_Max)
            {
                GameStateClass.changeState(GameStateClass.GameState.Help, game);
                this.Initialize();
            }
            base.Draw(gameTime);
        }
    }
}
