/*
 * Runs a four-item mouse menu while the shared state is Menu. Each frame it finds which item band
 * the pointer is over and highlights it, and on a left-button press it switches state or exits.
 * The texture is split into equal horizontal bands centred in the viewport, and the highlight
 * texture's matching band is drawn over the hovered one.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace WindowsGame1
{
    public class GameComponen_Menu_Mouse : DrawableGameComponent
    {
        Texture2D Texture, Texture_Selected;
        SpriteBatch sBatch;
        GraphicsDevice device;
        Game game;
        Rectangle[] srcRect,  destRect;

        Rectangle destRectAll;
        int MenuCount = 4;
        /// <summary>
        /// A value of -1 means no item is under the pointer, and Draw then skips the highlight.
        /// </summary>
        public int SelectedNo = -1;


        public GameComponen_Menu_Mouse(Game game, Texture2D texture2D, Texture2D texture2D_selected)
            : base(game)
        {
            this.game = game;
            device = game.GraphicsDevice;
            Texture = texture2D;
            Texture_Selected = texture2D_selected;

            srcRect = new Rectangle[MenuCount];
            destRect = new Rectangle[MenuCount];
            int h = Texture.Height / MenuCount;

            for (int i = 0; i < MenuCount; i++)
                srcRect[i] = new Rectangle(0, i * h, Texture.Width, h);
            int startX = device.Viewport.Width / 2 - Texture.Width / 2;
            int startY = device.Viewport.Height / 2 - Texture.Height / 2;
            for (int i = 0; i < MenuCount; i++)
                destRect[i] = new Rectangle(srcRect[i].X + startX, srcRect[i].Y + startY, Texture.Width, h);

            destRectAll = new Rectangle(startX, startY, Texture.Width, Texture.Height);

        }


        public override void Initialize()
        {
            base.Initialize();
        }

        public override void Update(GameTime gameTime)
        {
            if (GameStateClass.currentGameState != GameStateClass.GameState.Menu) return;

            MouseState ms = Mouse.GetState();
            // Reset every frame so the highlight clears as soon as the pointer leaves all items.
            SelectedNo = -1;
            for (int i = 0; i < MenuCount; i++)
            {
                // Edges are inclusive and the loop stops at the first match, so a point on the
                // line between two bands picks the upper one; with 50-pixel bands starting at y
                // 250, y 300 selects item 0.
                if (ms.X >= destRect[i].X && ms.X <= destRect[i].X + destRect[i].Width && ms.Y >= destRect[i].Y && ms.Y <= destRect[i].Y + destRect[i].Height)
                {
                    SelectedNo = i;
                    break;
                }
            }
            // The button is read as held, not as a click edge, and with SelectedNo at -1 none of
            // the branches match.
            if (ms.LeftButton == ButtonState.Pressed)
            {
                if (SelectedNo == 0)
                    GameStateClass.changeState(GameStateClass.GameState.over, game);
                else if (SelectedNo == 1)
                    GameStateClass.changeState(GameStateClass.GameState.Game2, game);
                else if (SelectedNo == 2)
                    GameStateClass.changeState(GameStateClass.GameState.Help, game); //幫助
                else if  (SelectedNo == 3)
                    game.Exit();  //離開遊戲        
            }
            base.Update(gameTime);
        }

        public override void Draw(GameTime gameTime)
        {
            if (GameStateClass.currentGameState != GameStateClass.GameState.Menu) return;
            device.Clear(Color.CornflowerBlue);

            sBatch = (SpriteBatch)base.Game.Services.GetService(typeof(SpriteBatch));
            if (sBatch == null) return;

            // Both the full menu and the highlight use depth 0.5 under back-to-front sorting.
            sBatch.Begin(SpriteSortMode.BackToFront, BlendState.AlphaBlend);
            sBatch.Draw(Texture, destRectAll, null, Color.White, 0f, Vector2.Zero, SpriteEffects.None, 0.5f);
            if (SelectedNo != -1)
                sBatch.Draw(Texture_Selected, destRect[SelectedNo], srcRect[SelectedNo], Color.White, 0f, Vector2.Zero, SpriteEffects.None, 0.5f);

            sBatch.End();
        }
    }
}
