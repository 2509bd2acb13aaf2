/*
 * Runs an 800x600 game that scrolls a background, updates the plane and shows a health and score
 * bar. Each update turns the plane's hit flags into hp and score changes on the bar. Each draw
 * paints the background, plane and bar in that order, so later layers cover earlier ones. The
 * background and bar take the SpriteBatch from the game services, which LoadContent fills in.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace WindowsGame1
{
    public class Game1 : Microsoft.Xna.Framework.Game
    {
        GraphicsDeviceManager graphics;
        SpriteBatch spriteBatch;
        Class_BG bg;
        Class_Plane plane;
        Class_Bar bar;
        public Game1()
        {
            graphics = new GraphicsDeviceManager(this);
            graphics.PreferredBackBufferWidth = 800;
            graphics.PreferredBackBufferHeight = 600;
            Content.RootDirectory = "Content";
            IsMouseVisible = true;
            Window.Title = "角與傳遞的戰爭";

        }

        protected override void Initialize()
        {
            // Objects are built here, before base.Initialize, which then calls LoadContent.
            bg = new Class_BG(this, Content.Load<Texture2D>("back - 1"));
            plane = new Class_Plane(this,
                Content.Load<Texture2D>("plane"),Content.Load<Texture2D>("D3"),
                Content.Load<Texture2D>("Fireball"),Content.Load<Texture2D>("sam1"),
                Content.Load<Texture2D>("sam2"), Content.Load<Texture2D>("sam3"),
                Content.Load<Texture2D>("D2"), Content.Load<Texture2D>("D1"), 
                Content.Load<Texture2D>("plus"));
            bar = new Class_Bar(this, Content.Load<SpriteFont>("Courier New"));
            // The bar texture is 300x20 pixels and sits near the top-left corner.
            bar.Initialize(300,20);
            bar.Pos = new Vector2(10,10);
            base.Initialize();
        }

        protected override void LoadContent()
        {
            spriteBatch = new SpriteBatch(GraphicsDevice);
            // Registered as a service so that the background and bar can fetch it in their Draw
            // methods.
            Services.AddService(typeof(SpriteBatch), spriteBatch);
        }

        protected override void UnloadContent()
        {

        }
        protected override void Update(GameTime gameTime)
        {
            if (GamePad.GetState(PlayerIndex.One).Buttons.Back == ButtonState.Pressed)
                Exit();
            bg.Update(gameTime);
            plane.Update(gameTime);
            // Flags are tested one by one after plane.Update, so several can apply in one frame:
            // planeHit3 together with planeHit7 gives -15 + 30 = +15 hp. Hp may leave its range
            // here until the bar clamps it when drawing.
            if (plane.planeHit1)
                bar.hp -= 5;
            if (plane.planeHit2)
                bar.hp -= 10;
            if (plane.planeHit3)
                bar.hp -= 15;
            if (plane.planeHit4)
                bar.hp -= 20;
            if (plane.planeHit5)
                bar.hp -= 25;
            if (plane.planeHit6)
                bar.hp -= 30;
            if (plane.planeHit7)
                bar.hp += 30;
            if (plane.bulletHit)
                bar.score += 2;
            base.Update(gameTime);
        }

        protected override void Draw(GameTime gameTime)
        {
            graphics.GraphicsDevice.Clear(Color.CornflowerBlue);
            bg.Draw(gameTime);
            plane.Draw(gameTime);
            bar.Draw(gameTime);
            base.Draw(gameTime);
        }
    }
}
