/*
 * Draws a keyboard-driven menu over a background image while the shared state is Menu. The
 * constructor cuts the menu texture into equal horizontal bands, one per item, and centres them in
 * the viewport. Update moves SelectedNo with the Up and Down arrows and acts on Enter or Space.
 * Draw overlays the matching band of the highlight texture on the full menu.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;



namespace WindowsGame1
{
    public class GameComponen_Menu : DrawableGameComponent
    {
        Texture2D Texture, Texture_Selected, Texture_BG;
        SpriteBatch sBatch;
        GraphicsDevice device;
        Game game;

        Rectangle destRectAll;
        Rectangle[] destRect, srcRect;
        Rectangle destRectBG;
        KeyboardState oldState;

        int MenuCount = 2;
        public int SelectedNo = 0;


        public GameComponen_Menu(Game game, Texture2D texture2D,Texture2D texture2D_selected, Texture2D texture_BG)
            : base(game)
        {
            this.game = game;
            device = game.GraphicsDevice;
            Texture = texture2D;
            Texture_Selected = texture2D_selected;
            Texture_BG = texture_BG;
            srcRect = new Rectangle[MenuCount];
            destRect = new Rectangle[MenuCount];
            // Each item is one band of height h. For example, a 200x100 texture on an 800x600
            // viewport gives startX 300 and startY 250, so item 1 lands at (300, 300, 200, 50).
            int h = Texture.Height / MenuCount;

            for (int i = 0; i < MenuCount; i++)
                srcRect[i] = new Rectangle(0, i * h, Texture.Width, h);
            int startX = device.Viewport.Width / 2 - Texture.Width / 2;
            int startY = device.Viewport.Height / 2 - Texture.Height / 2;
            for (int i = 0; i < MenuCount; i++)
                destRect[i] = new Rectangle(srcRect[i].X + startX,srcRect[i].Y + startY,Texture.Width, h);

            destRectAll = new Rectangle(startX, startY, Texture.Width, Texture.Height);

            // The background sits 200 pixels left of centre whatever its width, and is centred
            // vertically.
            destRectBG = new Rectangle(device.Viewport.Width / 2 - 200, device.Viewport.Height / 2 - Texture_BG.Height / 2, Texture_BG.Width, Texture_BG.Height);
        }

        public override void Initialize()
        {
            // Seeding oldState here keeps a key already held at startup from counting as a fresh
            // press.
            oldState = Keyboard.GetState();
            base.Initialize();
        }

        public override void Update(GameTime gameTime)
        {
            if (GameStateClass.currentGameState != GameStateClass.GameState.Menu) return;

            KeyboardState ks = Keyboard.GetState();

            // Only an up-to-down transition counts, so holding the key moves one step, and from
            // item 0, Up wraps to the last item.
            if (oldState.IsKeyUp(Keys.Up) && ks.IsKeyDown(Keys.Up))
            {
                SelectedNo--;
                if (SelectedNo < 0)
                    SelectedNo = MenuCount - 1;
            }
            if (oldState.IsKeyUp(Keys.Down) && ks.IsKeyDown(Keys.Down))
            {
                SelectedNo++;
                if (SelectedNo > MenuCount - 1)
                    SelectedNo = 0;
            }

            // Unlike the arrows, this tests the current state only, so the action fires on every
            // frame the key is held.
            if (ks.IsKeyDown(Keys.Enter) || ks.IsKeyDown(Keys.Space))
            {
                if (SelectedNo == 0)
                    GameStateClass.changeState(GameStateClass.GameState.Game2, game);
                else if (SelectedNo == 1)
                    game.Exit();
            }
            
            // Saved last so the next frame's edge tests compare against this one; while another
            // state is active, the early return leaves it unchanged.
            oldState = ks;
            base.Update(gameTime);
        }

        public override void Draw(GameTime gameTime)
        {
            if (GameStateClass.currentGameState != GameStateClass.GameState.Menu) return;
            device.Clear(Color.White);

            sBatch = (SpriteBatch)base.Game.Services.GetService(typeof(SpriteBatch));
            if (sBatch == null) return;

            // Deferred mode draws in call order, so the highlight lands above the menu and the
            // menu above the background.
            sBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend);
            sBatch.Draw(Texture_BG, destRectBG, Color.White);
            sBatch.Draw(Texture, destRectAll, null, Color.White, 0f, Vector2.Zero, SpriteEffects.None, 1f);
            sBatch.Draw(Texture_Selected, destRect[SelectedNo], srcRect[SelectedNo], Color.White, 0f, Vector2.Zero, SpriteEffects.None, 0f);
            sBatch.End();
        }
    }
}
