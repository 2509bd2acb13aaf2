/*
 * Shows a single full-screen game-over image while the shared state is over and returns to Menu
 * when Escape is pressed.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;



namespace WindowsGame1
{
    public class GameComponent_over : DrawableGameComponent
    {
        Texture2D Texture;
        GraphicsDevice device;
        Game game;
        SpriteBatch sBatch;

        public GameComponent_over(Game game, Texture2D texture2D)
            : base(game)
        {
            this.game = game;
            device = game.GraphicsDevice;
            Texture = texture2D;
        }

        public override void Initialize()
        {
            base.Initialize();
        }


        public override void Update(GameTime gameTime)
        {
            // Returning early outside over keeps the component idle while other screens run.
            if (GameStateClass.currentGameState != GameStateClass.GameState.over) return;
            KeyboardState ks = Keyboard.GetState();
            // Escape is tested as held, so the switch happens on the first frame it is down.
            if (ks.IsKeyDown(Keys.Escape))
                GameStateClass.changeState(GameStateClass.GameState.Menu, game);
            base.Update(gameTime);
        }

        public override void Draw(GameTime gameTime)
        {
            if (GameStateClass.currentGameState != GameStateClass.GameState.over) return;
            device.Clear(Color.CornflowerBlue);

            sBatch = (SpriteBatch)base.Game.Services.GetService(typeof(SpriteBatch));
            // If no SpriteBatch service is registered, the frame shows only the cleared colour.
            if (sBatch == null) return;

            sBatch.Begin(SpriteSortMode.BackToFront, BlendState.AlphaBlend);
            // The image is drawn unscaled at the top-left corner.
            sBatch.Draw(Texture, Vector2.Zero, Color.White);
            sBatch.End();
        }
    }
}
