/*
 * Draws a health bar, a score line and, once hp reaches zero, a large game-over message, all from
 * public hp and score values that other code sets. Initialize must run before Draw, because it
 * builds the white texture that both bar segments stretch and tint.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace WindowsGame1
{
    class Class_Bar
    {
        Game game;
        GraphicsDevice device;
        Texture2D Texture_Bar;
        SpriteBatch sBatch;
        public Vector2 Pos = Vector2.Zero;
        public int score = 0;
        public int score_Max = 1000;
        public int hp = 100;
        public int hp_Max = 100;
        public Color colorForground=Color.Red;
        public Color colorBackground = Color.White;
        public int Width = 300;
        public int Height = 320;
        SpriteFont Font1;
        public Class_Bar(Game game,SpriteFont Font1)
        {
            this.game = game;
            device = game.GraphicsDevice;
            this.Font1 = Font1;
        }
        public void Initialize(int Width,int Height)
        {
            this.Width = Width;
            this.Height = Height;
            // Solid white, so the tint colour passed to each Draw call becomes the bar's visible
            // colour.
            Texture_Bar = new Texture2D(device, Width, Height, false, SurfaceFormat.Color);
            Color[] buffer = new Color[Width * Height];
            for (int i = 0; i < Width * Height; i++)
                buffer[i] = Color.White;
            Texture_Bar.SetData<Color>(buffer);

        }
        /// <summary>
        /// Does nothing; in the shown code, Game1 changes hp and score directly.
        /// </summary>
        public void Update(GameTime gameTime)
        {

        }
        public void Draw(GameTime gameTime)
        {
            sBatch = (SpriteBatch)game.Services.GetService(typeof(SpriteBatch));
            if(sBatch==null) return;

            // Clamping writes back into the fields, so values that callers pushed past the limits
            // are corrected once per draw.
            score = MathHelper.Clamp(score, 0, score_Max);
            hp = MathHelper.Clamp(hp, 0, hp_Max);
            // The bar splits at the hp fraction: with a 300-wide texture and hp 40 of 100, the
            // foreground part is 120 wide and the background part starts at Pos.X + 120 and is 180
            // wide.
            Rectangle rec = new Rectangle((int)Pos.X, (int)Pos.Y,
                (int)(Texture_Bar.Width * hp * (1.0f / hp_Max)), Texture_Bar.Height);
            Rectangle rec2 = new Rectangle((int)(Pos.X + Texture_Bar.Width * hp * (1.0f / hp_Max)),
                (int)Pos.Y, (int)(Texture_Bar.Width * (hp_Max - hp) * (1.0f / hp_Max)), Texture_Bar.Height);
            Rectangle rec3 = new Rectangle(0, 0, Texture_Bar.Width, Texture_Bar.Height);
            string s = "Score: " + Convert.ToString(score);
            // Half the measured size, used as the origin, centres the text on its position; the
            // game-over text stays centred on (400, 300) even at the 5x scale.
            Vector2 TextOrigin = Font1.MeasureString(s) / 2;
            Vector2 TextPos = new Vector2(700,50);
            string sOver = "Game Over\nScore:" + Convert.ToString(score);
            Vector2 TextOriginOver = Font1.MeasureString(sOver) / 2;
            Vector2 TextPosOver = new Vector2(400, 300);
            //begin end中要處理的是能夠在螢幕寬度範圍內能夠劃出血量
            sBatch.Begin(SpriteSortMode.BackToFront, BlendState.AlphaBlend);
            sBatch.Draw(Texture_Bar, rec, rec3, colorForground); 
            sBatch.Draw(Texture_Bar, rec2, rec3, colorBackground);
            sBatch.DrawString(Font1, s, TextPos, Color.White, 0, TextOrigin, 
                1.0f,SpriteEffects.None, 0.5f);
            if (hp<1)
                sBatch.DrawString(Font1, sOver, TextPosOver, Color.White, 0, TextOriginOver, 5.0f,
                    SpriteEffects.None, 0.5f);
            sBatch.End();
        }
    }
}
