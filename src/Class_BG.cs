/*
 * Draws a texture tiled over the whole viewport and scrolls it left by one pixel on each update,
 * so the background seems to move without end.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace WindowsGame1
{
    class Class_BG
    {
        Game game;
        GraphicsDevice device;
        Texture2D BG_Texture;
        SpriteBatch sBatch;
        /// <summary>
        /// Scroll offsets in pixels; only Offset_X changes, and its remainder by the tile size
        /// gives the grid's shift.
        /// </summary>
        float Offset_X = 0;
        float Offset_Y = 0;
        public Class_BG(Game game, Texture2D texture)
        {
            this.game = game;
            device = game.GraphicsDevice;
            BG_Texture = texture;
        }
        public void Update(GameTime gameTime)
        {
            Offset_X--;
            
        }
        public void Draw(GameTime gameTime)
        {
            sBatch = (SpriteBatch)game.Services.GetService(typeof(SpriteBatch));
            if (sBatch==null) return;
            int ScreenWidth = device.Viewport.Width;
            int ScreenHeight = device.Viewport.Height;
            sBatch.Begin(SpriteSortMode.BackToFront, BlendState.AlphaBlend);
            // An extra column covers the left shift, which C# remainder keeps between minus one
            // tile width and zero: with a 256-wide tile and Offset_X of -300, the shift is -44, so
            // column 0 starts at x = -44.
            for(int i=0;i<=ScreenWidth/BG_Texture.Width+1;i++)
                for(int j=-1;j<=ScreenHeight/BG_Texture.Height;j++)
                {
                    Vector2 TilePos=new Vector2
                        (i*BG_Texture.Width+Offset_X%BG_Texture.Width,
                        j*BG_Texture.Height+Offset_Y%BG_Texture.Height);
                    sBatch.Draw(BG_Texture, TilePos,Color.White);
                }
            sBatch.End();
        }

    }
}
