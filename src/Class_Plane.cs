/*
 * Runs one round of a side-scrolling shooter. The player's plane moves with the arrow keys inside
 * a clamped area, seven kinds of objects appear near the right edge at random and drift left, and
 * Space fires bullets that travel right. Update reads input, spawns, moves and culls objects,
 * tests plane and bullet contacts, and sets the public hit flags. It clears those flags before its
 * contact pass, so they describe only the latest call. Draw only reads the state Update leaves
 * behind: it tints the plane from the hit flags and renders every list through a SpriteBatch
 * fetched from the game's services. Every list is walked from its end so elements can be removed
 * mid-loop.
 */
using System;
using System.Collections.Generic;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Content;

namespace WindowsGame1
{
    /// <summary>
    /// Owns the textures handed in by the caller, the plane position, one list per object kind and
    /// the bullet list, and changes them only through Update.
    /// </summary>
    class Class_Plane
    {
        // Game및 Graphic Device 받아오기
        Game game;
        /// <summary>
        /// Taken from the game in the constructor; its Viewport is read again on every Update for
        /// clamping the plane and culling bullets, so a resized viewport takes effect on the next
        /// call.
        /// </summary>
        GraphicsDevice device;

        // 텍스터 관련 변수들
        Texture2D Texture_Plane;
        Texture2D Texture_Rock;
        Texture2D Texture_Bullet;
        Texture2D Texture_Sam1;
        Texture2D Texture_Sam2;
        Texture2D Texture_Sam3;
        Texture2D Texture_D1;
        Texture2D Texture_D2;
        Texture2D Texture_plus;

        /// <summary>
        /// Not set by the constructor; Draw fetches it from game.Services on each call, so it stays
        /// null until the first Draw.
        /// </summary>
        SpriteBatch sBatch;

        // 비행기 관련 변수
        const int planeSpeed = 5;
        /// <summary>
        /// Top-left corner of the plane sprite in screen pixels; the plane is drawn and hit-tested
        /// without an origin, unlike the other objects, whose Position is their centre.
        /// </summary>
        Vector2 planePos;

        const int planeSpeed2 = 0;

        // Sam1 관련 변수
        const int Sam1Speed = 2;
        /// <summary>
        /// With a rotate speed of 0 the Rotation added each Update stays at 0, so these sprites are
        /// drawn unrotated; the same holds for every kind below.
        /// </summary>
        const float Sam1RotateSpeed = 0f;
        /// <summary>
        /// A texture centre passed as the draw origin, so Position marks the middle of the sprite;
        /// this is why the collision rectangles in Update subtract half the texture width and
        /// height.
        /// </summary>
        Vector2 Sam1Origin;

        /// <summary>
        /// A class rather than a struct so that Sam1PosList[i].Position can be assigned in place; a
        /// struct element returned by the list indexer would be a copy, and that assignment would
        /// not compile.
        /// </summary>
        class Sam1
        {
            public Vector2 Position;
            public float Rotation;
        }

        /// <summary>
        /// Live Sam1 objects: added on a successful spawn roll, removed when they pass the left
        /// edge, touch the plane or are hit by a bullet.
        /// </summary>
        List<Sam1> Sam1PosList = new List<Sam1>();
        /// <summary>
        /// Chance per Update call of spawning one Sam1; 0.01 gives about one spawn every 100 calls
        /// on average.
        /// </summary>
        float Sam1Prob = 0.01f;

        // Sam2 관련 변수
        const int Sam2Speed = 2;
        const float Sam2RotateSpeed = 0f;
        Vector2 Sam2Origin;

        class Sam2
        {
            public Vector2 Position;
            public float Rotation;
        }

        List<Sam2> Sam2PosList = new List<Sam2>();
        /// <summary>
        /// 0.008 per Update gives roughly one Sam2 every 125 calls.
        /// </summary>
        float Sam2Prob = 0.008f;

        // Sam3 관련 변수
        const int Sam3Speed = 2;
        const float Sam3RotateSpeed = 0f;
        Vector2 Sam3Origin;

        class Sam3
        {
            public Vector2 Position;
            public float Rotation;
        }

        List<Sam3> Sam3PosList = new List<Sam3>();
        /// <summary>
        /// 0.003 per Update gives roughly one Sam3 every 333 calls.
        /// </summary>
        float Sam3Prob = 0.003f;

        // D1 관련 변수
        const int D1Speed = 6;
        const float D1RotateSpeed = 0f;
        Vector2 D1Origin;

        class D1
        {
            public Vector2 Position;
            public float Rotation;
        }

        List<D1> D1PosList = new List<D1>();
        /// <summary>
        /// 0.005 per Update gives roughly one D1 every 200 calls.
        /// </summary>
        float D1Prob = 0.005f;

        // D2 관련 변수
        const int D2Speed = 8;
        const float D2RotateSpeed = 0f;
        Vector2 D2Origin;

        class D2
        {
            public Vector2 Position;
            public float Rotation;
        }

        List<D2> D2PosList = new List<D2>();
        /// <summary>
        /// 0.002 per Update gives roughly one D2 every 500 calls.
        /// </summary>
        float D2Prob = 0.002f;

        // 운석 관련 변수
        const int rockSpeed = 8;
        const float rockRotateSpeed = 0f;
        Vector2 rockOrigin;

        class Rock
        {
            public Vector2 Position;
            public float Rotation;
        }

        List<Rock> rockPosList = new List<Rock>();
        /// <summary>
        /// Public, so other code can change the rock spawn rate while the round runs; 0.002 means
        /// about one rock per 500 Update calls.
        /// </summary>
        public float rockProb = 0.002f;

        // plus 아이템 관련 변수
        const int plusSpeed = 2;
        const float plusRotateSpeed = 0f;
        Vector2 plusOrigin;

        class plus
        {
            public Vector2 Position;
            public float Rotation;
        }

        List<plus> plusPosList = new List<plus>();
        /// <summary>
        /// Public like rockProb; 0.005 gives about one plus item every 200 Update calls.
        /// </summary>
        public float plusProb = 0.005f;

        // 공격 키를 누를 때 bullet 관련 변수
        KeyboardState lastKeyboard;
        /// <summary>
        /// Pixels a bullet moves right per Update; objects move left, so against a Sam1 the gap
        /// closes by 3 + 2 = 5 pixels per call.
        /// </summary>
        const int bulletSpeed = 3;

        /// <summary>
        /// Shared by every spawn roll and spawn height; each kind consumes one value per Update for
        /// its roll and a second only when the roll succeeds.
        /// </summary>
        Random random = new Random();

        // 적에게 부딪혔을 때 관련 변수
        public bool planeHit1 = false;
        /// <summary>
        /// Together with planeHit1 above, these record plane contacts: 1 to 3 for Sam1 to Sam3, 4
        /// and 5 for D1 and D2, 6 for a rock and 7 for a plus item. Update clears them all before
        /// its contact loops, so true means a touch in the latest call only.
        /// </summary>
        public bool planeHit2 = false;
        public bool planeHit3 = false;
        public bool planeHit4 = false;
        public bool planeHit5 = false;
        public bool planeHit6 = false;
        public bool planeHit7 = false;

        // 아군 총알 관련 변수 
        public bool bulletHit = false;
        /// <summary>
        /// Top-left positions of live bullets. bulletHit above becomes true when any bullet touches
        /// an object during an Update and is cleared before each bullet pass.
        /// </summary>
        List<Vector2> bulletList = new List<Vector2>();

        // 생성자
        public Class_Plane(Game game,
                           Texture2D Texture_Plane,
                           Texture2D Texture_Rock,
                           Texture2D Texture_Bullet,
                           Texture2D Texture_Sam1,
                           Texture2D Texture_Sam2,
                           Texture2D Texture_Sam3,
                           Texture2D Texture_D1,
                           Texture2D Texture_D2,
                           Texture2D Texture_plus)
        {
            this.game = game;
            // Only the device is kept; the viewport is read from it whenever bounds are needed.
            device = game.GraphicsDevice;

            // 불러온 텍스처를 나의 멤버변수에 대입한다.
            this.Texture_Plane = Texture_Plane;
            this.Texture_Rock = Texture_Rock;
            this.Texture_Bullet = Texture_Bullet;
            this.Texture_Sam1 = Texture_Sam1;
            this.Texture_Sam2 = Texture_Sam2;
            this.Texture_Sam3 = Texture_Sam3;
            this.Texture_D1 = Texture_D1;
            this.Texture_D2 = Texture_D2;
            this.Texture_plus = Texture_plus;

            // 비행기, 적의 시작 위치 설정
            Viewport vPort = device.Viewport;
            // Uses integer division throughout. For an 800x600 viewport and a 64x64 plane texture,
            // X = 100 - 8 = 92, and the next line gives Y = 600 - 64 - 100 = 436.
            planePos.X = vPort.Width / 8 - Texture_Plane.Width / 8;
            planePos.Y = vPort.Height - Texture_Plane.Height - 100;
            // Each origin is a texture centre halved with integer division, so a 65-pixel width
            // gives 32.
            rockOrigin = new Vector2(Texture_Rock.Width / 2, Texture_Rock.Height / 2);
            Sam1Origin = new Vector2(Texture_Sam1.Width / 2, Texture_Sam1.Height / 2);
            Sam2Origin = new Vector2(Texture_Sam1.Width / 2, Texture_Sam1.Height / 2);
            Sam3Origin = new Vector2(Texture_Sam1.Width / 2, Texture_Sam1.Height / 2);
            D1Origin = new Vector2(Texture_Sam1.Width / 2, Texture_Sam1.Height / 2);
            D2Origin = new Vector2(Texture_Sam1.Width / 2, Texture_Sam1.Height / 2);
            plusOrigin = new Vector2(Texture_Sam1.Width / 2, Texture_Sam1.Height / 2);
        }

        /// <summary>
        /// Advances the round by one step, in a fixed order: plane input and clamping, spawn rolls,
        /// the move and contact pass per list, firing, then the bullet pass. Movement is a fixed
        /// number of pixels per call and ignores gameTime, so on-screen speed depends on how often
        /// this runs.
        /// </summary>
        public void Update(GameTime gameTime)
        {
            // Read once and reused for movement and for the Space press test near the end.
            KeyboardState keyState = Keyboard.GetState();

            // 비행기 방향키 조작
            if (keyState.IsKeyDown(Keys.Left))
                planePos.X -= planeSpeed;
            else if (keyState.IsKeyDown(Keys.Right))
                planePos.X += planeSpeed;
            // Left takes priority over Right because of the else-if. Up is applied only while Y >
            // 350, so the plane cannot climb much past 350: from Y = 352 one step moves it to 347,
            // and further Up presses do nothing.
            if (planePos.Y > 350)
                if (keyState.IsKeyDown(Keys.Up))
                    planePos.Y -= planeSpeed;
            // Down has no extra limit; the clamp below keeps the sprite on screen.
            if (keyState.IsKeyDown(Keys.Down))
                planePos.Y += planeSpeed;

            // Keeps the whole sprite inside the viewport horizontally, from 0 to the width minus
            // the texture width.
            planePos.X = MathHelper.Clamp(planePos.X, 0, device.Viewport.Width - Texture_Plane.Width);
            // Y is held between 100 and the bottom edge minus the sprite height.
            planePos.Y = MathHelper.Clamp(planePos.Y, 100, device.Viewport.Height - Texture_Plane.Height);

            // 적기의 확률적 생성
            if (random.NextDouble() < rockProb)
            {
                // 운석의 y축 위치 설정
                // 운석의 정보들 설정
                // 운석의 그림 정보들 설정
                Rock rock = new Rock();
                // NextDouble is in [0,1), so randomY runs from 0 to 999. Only 401 to 599 is used
                // as is, and the rest, about 80% of rolls, falls back to a fixed row. For example,
                // 0.45 gives 450, which is used directly, while 0.72 gives 720, so the rock
                // appears at Y 450. X 790 is the sprite centre.
                int randomY = (int)(random.NextDouble() * 1000);
                if (400 < randomY && randomY < 600)
                    rock.Position = new Vector2(790, randomY);
                else
                    rock.Position = new Vector2(790, 450);
                // 정해진 위치에 운석을 만든다.
                rockPosList.Add(rock);
            }
            // Sam1 through plus repeat the rock pattern with their own probability and fallback
            // row: 590 for Sam1, 550 for Sam2, 450 for Sam3, 400 for D1, and 500 for D2 and plus.
            // Each kind rolls independently, so several can spawn in the same Update.
            if (random.NextDouble() < Sam1Prob)
            {
                Sam1 sam1 = new Sam1();
                int randomY = (int)(random.NextDouble() * 1000);
                if (400 < randomY && randomY < 600)
                    sam1.Position = new Vector2(790, randomY);
                else
                    sam1.Position = new Vector2(790, 590);
                Sam1PosList.Add(sam1);
            }
            if (random.NextDouble() < Sam2Prob)
            {
                Sam2 sam2 = new Sam2();
                int randomY = (int)(random.NextDouble() * 1000);
                if (400 < randomY && randomY < 600)
                    sam2.Position = new Vector2(790, randomY);
                else
                    sam2.Position = new Vector2(790, 550);
                Sam2PosList.Add(sam2);
            }
            if (random.NextDouble() < Sam3Prob)
            {
                Sam3 sam3 = new Sam3();
                int randomY = (int)(random.NextDouble() * 1000);
                if (400 < randomY && randomY < 600)
                    sam3.Position = new Vector2(790, randomY);
                else
                    sam3.Position = new Vector2(790, 450);
                Sam3PosList.Add(sam3);
            }
            if (random.NextDouble() < D1Prob)
            {
                D1 d1 = new D1();
                int randomY = (int)(random.NextDouble() * 1000);
                if (400 < randomY && randomY < 600)
                    d1.Position = new Vector2(790, randomY);
                else
                    d1.Position = new Vector2(790, 400);
                D1PosList.Add(d1);
            }
            if (random.NextDouble() < D2Prob)
            {
                D2 d2 = new D2();
                int randomY = (int)(random.NextDouble() * 1000);
                if (400 < randomY && randomY < 600)
                    d2.Position = new Vector2(790, randomY);
                else
                    d2.Position = new Vector2(790, 500);
                D2PosList.Add(d2);
            }
            if (random.NextDouble() < plusProb)
            {
                plus plus = new plus();
                int randomY = (int)(random.NextDouble() * 1000);
                if (400 < randomY && randomY < 600)
                    plus.Position = new Vector2(790, randomY);
                else
                    plus.Position = new Vector2(790, 500);
                plusPosList.Add(plus);
            }

            // Cleared after spawning and before the contact loops, so a flag stays true only for
            // the Update in which the touch happened.
            planeHit1 = false;
            planeHit2 = false;
            planeHit3 = false;
            planeHit4 = false;
            planeHit5 = false;
            planeHit6 = false;
            planeHit7 = false;
            // 날아오고 있는 운석들을 이동시킨다.
            for (int i = rockPosList.Count - 1; i >= 0; i--)
            {
                // 운석이 가로로 이동한다.
                rockPosList[i].Position = new Vector2(rockPosList[i].Position.X - rockSpeed,
                                                      rockPosList[i].Position.Y);
                // 운석이 회전한다.
                rockPosList[i].Rotation += rockRotateSpeed;

                // 운석이 화면을 추월하면
                if (rockPosList[i].Position.X < -Texture_Rock.Width)
                {
                    // 리스트에서 제거시킨다.
                    rockPosList.RemoveAt(i);
                    // continue skips the contact test, which would otherwise read index i after
                    // the removal; walking from the end means the lower indices still to be
                    // visited are unaffected.
                    continue;
                }

                // 운석에 비행기가 부딪힌 상황

                Rectangle rockRect = new Rectangle(
                (int)(rockPosList[i].Position.X - Texture_Rock.Width / 2),
                (int)(rockPosList[i].Position.Y - Texture_Rock.Height / 2),
                Texture_Rock.Width, Texture_Rock.Height);
                // The object rectangle subtracts half the texture size because Position is a
                // centre: a 64x64 rock at (300,450) covers (268,418) to (332,482). The plane
                // rectangle uses planePos as its top-left corner.
                Rectangle planeRect = new Rectangle((int)planePos.X, (int)planePos.Y,
                                                    Texture_Plane.Width, Texture_Plane.Height);
                if (planeRect.Intersects(rockRect))
                {
                    // On contact the flag is set, the plane is knocked 5 pixels left and the rock
                    // is removed. The plane is only clamped again at the start of the next Update,
                    // so X can briefly sit below 0.
                    planeHit6 = true;
                    planePos.X = planePos.X - 5;
                    rockPosList.RemoveAt(i);
                }
            }
            // The same move, cull and contact steps as the rock loop; a Sam1 moves 2 pixels per
            // call and sets planeHit1 on contact.
            for (int i = Sam1PosList.Count - 1; i >= 0; i--)
            {
                Sam1PosList[i].Position = new Vector2(Sam1PosList[i].Position.X - Sam1Speed,
                                                      Sam1PosList[i].Position.Y);
                Sam1PosList[i].Rotation += Sam1RotateSpeed;
                if (Sam1PosList[i].Position.X < -Texture_Sam1.Width)
                {
                    Sam1PosList.RemoveAt(i);
                    continue;
                }
                Rectangle SamRect = new Rectangle(
                (int)(Sam1PosList[i].Position.X - Texture_Sam1.Width / 2),
                (int)(Sam1PosList[i].Position.Y - Texture_Sam1.Height / 2),
                Texture_Sam1.Width, Texture_Sam1.Height);
                Rectangle planeRect = new Rectangle((int)planePos.X, (int)planePos.Y,
                                                    Texture_Plane.Width, Texture_Plane.Height);
                if (planeRect.Intersects(SamRect))
                {
                    planeHit1 = true;
                    planePos.X = planePos.X - 5;
                    Sam1PosList.RemoveAt(i);
                }
            }
            // Same steps for Sam2, setting planeHit2.
            for (int i = Sam2PosList.Count - 1; i >= 0; i--)
            {
                Sam2PosList[i].Position = new Vector2(Sam2PosList[i].Position.X - Sam2Speed,
                                                      Sam2PosList[i].Position.Y);
                Sam2PosList[i].Rotation += Sam2RotateSpeed;
                if (Sam2PosList[i].Position.X < -Texture_Sam2.Width)
                {
                    Sam2PosList.RemoveAt(i);
                    continue;
                }
                Rectangle SamRect = new Rectangle(
                (int)(Sam2PosList[i].Position.X - Texture_Sam2.Width / 2),
                (int)(Sam2PosList[i].Position.Y - Texture_Sam2.Height / 2),
                Texture_Sam2.Width, Texture_Sam2.Height);
                Rectangle planeRect = new Rectangle((int)planePos.X, (int)planePos.Y,
                                                    Texture_Plane.Width, Texture_Plane.Height);
                if (planeRect.Intersects(SamRect))
                {
                    planeHit2 = true;
                    planePos.X = planePos.X - 5;
                    Sam2PosList.RemoveAt(i);
                }
            }
            // Same steps for Sam3, setting planeHit3.
            for (int i = Sam3PosList.Count - 1; i >= 0; i--)
            {
                Sam3PosList[i].Position = new Vector2(Sam3PosList[i].Position.X - Sam3Speed,
                                                      Sam3PosList[i].Position.Y);
                Sam3PosList[i].Rotation += Sam3RotateSpeed;
                if (Sam3PosList[i].Position.X < -Texture_Sam3.Width)
                {
                    Sam3PosList.RemoveAt(i);
                    continue;
                }
                Rectangle SamRect = new Rectangle(
                (int)(Sam3PosList[i].Position.X - Texture_Sam3.Width / 2),
                (int)(Sam3PosList[i].Position.Y - Texture_Sam3.Height / 2),
                Texture_Sam3.Width, Texture_Sam3.Height);
                Rectangle planeRect = new Rectangle((int)planePos.X, (int)planePos.Y,
                                                    Texture_Plane.Width, Texture_Plane.Height);
                if (planeRect.Intersects(SamRect))
                {
                    planeHit3 = true;
                    planePos.X = planePos.X - 5;
                    Sam3PosList.RemoveAt(i);
                }
            }
            // Same steps for D1, which moves 6 pixels per call and sets planeHit4.
            for (int i = D1PosList.Count - 1; i >= 0; i--)
            {
                D1PosList[i].Position = new Vector2(D1PosList[i].Position.X - D1Speed,
                                                      D1PosList[i].Position.Y);
                D1PosList[i].Rotation += D1RotateSpeed;
                if (D1PosList[i].Position.X < -Texture_D1.Width)
                {
                    D1PosList.RemoveAt(i);
                    continue;
                }
                Rectangle D1Rect = new Rectangle(
                (int)(D1PosList[i].Position.X - Texture_D1.Width / 2),
                (int)(D1PosList[i].Position.Y - Texture_D1.Height / 2),
                Texture_Sam1.Width, Texture_Sam1.Height);
                Rectangle planeRect = new Rectangle((int)planePos.X, (int)planePos.Y,
                                                    Texture_Plane.Width, Texture_Plane.Height);
                if (planeRect.Intersects(D1Rect))
                {
                    planeHit4 = true;
                    planePos.X = planePos.X - 5;
                    D1PosList.RemoveAt(i);
                }
            }
            // Same steps for D2, which moves 8 pixels per call and sets planeHit5.
            for (int i = D2PosList.Count - 1; i >= 0; i--)
            {
                D2PosList[i].Position = new Vector2(D2PosList[i].Position.X - D2Speed,
                                                      D2PosList[i].Position.Y);
                D2PosList[i].Rotation += D2RotateSpeed;
                if (D2PosList[i].Position.X < -Texture_D2.Width)
                {
                    D2PosList.RemoveAt(i);
                    continue;
                }
                Rectangle D2Rect = new Rectangle(
                (int)(D2PosList[i].Position.X - Texture_D2.Width / 2),
                (int)(D2PosList[i].Position.Y - Texture_D2.Height / 2),
                Texture_Sam1.Width, Texture_Sam1.Height);
                Rectangle planeRect = new Rectangle((int)planePos.X, (int)planePos.Y,
                                                    Texture_Plane.Width, Texture_Plane.Height);
                if (planeRect.Intersects(D2Rect))
                {
                    planeHit5 = true;
                    planePos.X = planePos.X - 5;
                    D2PosList.RemoveAt(i);
                }
            }
            // Plus items move like the other objects. On contact they set planeHit7, push the
            // plane back 5 pixels and are removed.
            for (int i = plusPosList.Count - 1; i >= 0; i--)
            {
                plusPosList[i].Position = new Vector2(plusPosList[i].Position.X - plusSpeed,
                                                      plusPosList[i].Position.Y);
                plusPosList[i].Rotation += plusRotateSpeed;
                if (plusPosList[i].Position.X < -Texture_plus.Width)
                {
                    plusPosList.RemoveAt(i);
                    continue;
                }
                Rectangle plusRect = new Rectangle(
                (int)(plusPosList[i].Position.X - Texture_plus.Width / 2),
                (int)(plusPosList[i].Position.Y - Texture_plus.Height / 2),
                Texture_Sam1.Width, Texture_Sam1.Height);
                Rectangle planeRect = new Rectangle((int)planePos.X, (int)planePos.Y,
                                                    Texture_Plane.Width, Texture_Plane.Height);
                if (planeRect.Intersects(plusRect))
                {
                    planeHit7 = true;
                    planePos.X = planePos.X - 5;
                    plusPosList.RemoveAt(i);
                }
            }

            // 공격키를 눌렀을 때 총알 발사
            if (lastKeyboard.IsKeyUp(Keys.Space) && keyState.IsKeyDown(Keys.Space))
            {
                // newBullet 벡터
                Vector2 newBullet = new Vector2((int)planePos.X + Texture_Plane.Width / 2 - Texture_Bullet.Width / 2,
                    (int)planePos.Y - Texture_Bullet.Height * (-5));
                // The enclosing test passes only on the Update where Space goes from up to down,
                // so holding the key fires one bullet. On the first call the default lastKeyboard
                // reports every key up. X centres the bullet on the plane's width.
                bulletList.Add(newBullet);
            }
            // Stored after the Space test; storing it earlier would make the up-to-down test never
            // pass.
            lastKeyboard = keyState;
            // Cleared before the bullet pass so it reports hits from this Update only.
            bulletHit = false;
            // 총알의 속도를 붙인다
            for (int i = bulletList.Count - 1; i >= 0; i--)
            {
                // Bullets travel right; unlike the other objects, their position is a top-left
                // corner.
                bulletList[i] = new Vector2(bulletList[i].X + bulletSpeed, bulletList[i].Y);
                // 만약 특정 위치를 넘어가면(보이지 않으면)
                // 그 해당 위치의 지워준다.
                if (bulletList[i].X > device.Viewport.Width)
                {
                    // Removed once the bullet's left edge passes the viewport's right side; the
                    // else branch is skipped, so the removed index is never read.
                    bulletList.RemoveAt(i);
                }
                else
                // 총알이 움직이고
                // 만약 적을 맞추었으면
                // 총알을 지워준다.
                {
                    // Built from the bullet's top-left position and texture size, matching how
                    // Draw places it.
                    Rectangle bulletRect = new Rectangle((int)bulletList[i].X, (int)bulletList[i].Y,
                                                         Texture_Bullet.Width, Texture_Bullet.Height);
                    // Removal is deferred until every object list has been checked, so one bullet
                    // can hit several overlapping objects in one step and index i stays valid
                    // through all the inner loops.
                    bool bulletRemoved = false;
                    // Each inner loop walks its list from the end, so a RemoveAt inside it does
                    // not skip the next element.
                    for (int j = rockPosList.Count - 1; j >= 0; j--)
                    {
                        Rectangle rockRect = new Rectangle(
                            (int)(rockPosList[j].Position.X - Texture_Rock.Width / 2),
                            (int)(rockPosList[j].Position.Y - Texture_Rock.Height / 2),
                            Texture_Rock.Width, Texture_Rock.Height);
                        if (bulletRect.Intersects(rockRect))
                        {
                            bulletRemoved = true;
                            bulletHit = true;
                        }
                    }
                    // Every Sam1 the bullet overlaps is removed in this step, not just the first
                    // one found.
                    for (int k = Sam1PosList.Count - 1; k >= 0; k--)
                    {
                        Rectangle SamRect = new Rectangle(
                        (int)(Sam1PosList[k].Position.X - Texture_Sam1.Width / 2),
                        (int)(Sam1PosList[k].Position.Y - Texture_Sam1.Height / 2),
                        Texture_Sam1.Width, Texture_Sam1.Height);
                        if (bulletRect.Intersects(SamRect))
                        {
                            Sam1PosList.RemoveAt(k);
                            bulletRemoved = true;
                            bulletHit = true;
                        }
                    }
                    for (int k = Sam2PosList.Count - 1; k >= 0; k--)
                    {
                        Rectangle SamRect = new Rectangle(
                        (int)(Sam2PosList[k].Position.X - Texture_Sam2.Width / 2),
                        (int)(Sam2PosList[k].Position.Y - Texture_Sam2.Height / 2),
                        Texture_Sam2.Width, Texture_Sam2.Height);
                        if (bulletRect.Intersects(SamRect))
                        {
                            Sam2PosList.RemoveAt(k);
                            bulletRemoved = true;
                            bulletHit = true;
                        }
                    }
                    for (int k = Sam3PosList.Count - 1; k >= 0; k--)
                    {
                        Rectangle SamRect = new Rectangle(
                        (int)(Sam3PosList[k].Position.X - Texture_Sam3.Width / 2),
                        (int)(Sam3PosList[k].Position.Y - Texture_Sam3.Height / 2),
                        Texture_Sam3.Width, Texture_Sam3.Height);
                        if (bulletRect.Intersects(SamRect))
                        {
                            bulletRemoved = true;
                            bulletHit = true;
                        }
                    }
                    for (int k = D1PosList.Count - 1; k >= 0; k--)
                    {
                        Rectangle D1Rect = new Rectangle(
                        (int)(D1PosList[k].Position.X - Texture_D1.Width / 2),
                        (int)(D1PosList[k].Position.Y - Texture_D1.Height / 2),
                        Texture_D1.Width, Texture_D1.Height);
                        if (bulletRect.Intersects(D1Rect))
                        {
                            D1PosList.RemoveAt(k);
                            bulletRemoved = true;
                            bulletHit = true;
                        }
                    }
                    for (int k = D2PosList.Count - 1; k >= 0; k--)
                    {
                        Rectangle D2Rect = new Rectangle(
                        (int)(D2PosList[k].Position.X - Texture_D2.Width / 2),
                        (int)(D2PosList[k].Position.Y - Texture_D2.Height / 2),
                        Texture_D2.Width, Texture_D2.Height);
                        if (bulletRect.Intersects(D2Rect))
                        {
                            bulletRemoved = true;
                            bulletHit = true;
                        }
                    }
                    // Reached only for bullets still on screen, with i unchanged since the top of
                    // this iteration.
                    if (bulletRemoved)
                        bulletList.RemoveAt(i);
                }
            }

        }

        // Plane의 그림을 살아있게 그린다.
        public void Draw(GameTime gameTime)
        {
            // Looked up on every call; if no SpriteBatch is registered as a game service, nothing
            // is drawn for this frame.
            sBatch = (SpriteBatch)game.Services.GetService(typeof(SpriteBatch));
            if (sBatch == null)
                return;
            // BackToFront sorts by layer depth, with 0 at the front and larger values further
            // back; the plane and bullets use the short Draw overload, which draws at depth 0. The
            // plane is tinted red whenever any of planeHit1 to planeHit6 is set, which lasts one
            // frame per contact because Update clears the flags.
            sBatch.Begin(SpriteSortMode.BackToFront, BlendState.AlphaBlend);
            // 비행기 그림
            if (planeHit1 == true || planeHit2 == true || planeHit3 == true ||
                planeHit4 == true || planeHit5 == true || planeHit6 == true)
                sBatch.Draw(Texture_Plane, planePos, Color.Red);
            else
                sBatch.Draw(Texture_Plane, planePos, Color.White);
            // 총알 그림
            foreach (Vector2 pos in bulletList)
            {
                // Drawn at the top-left position with no origin, matching the bullet's collision
                // rectangle.
                sBatch.Draw(Texture_Bullet, pos, Color.White);
            }
            // 적들 그림
            float depth = 0;
            // Each rock is pushed 0.001 further back than the previous one, so rocks earlier in
            // the list appear in front of later ones.
            foreach (Rock r in rockPosList)
            {
                sBatch.Draw(Texture_Rock, r.Position, null, Color.White, r.Rotation,
                            rockOrigin, 1f, SpriteEffects.None, depth);
                depth += 0.001f;
            }
            // Depth restarts at 0 for the other objects and then keeps counting through Sam2,
            // Sam3, D1, D2 and plus without another reset. With 3 Sam1 and 2 Sam2, for example,
            // the first Sam2 is drawn at 0.003.
            depth = 0;
            foreach (Sam1 r in Sam1PosList)
            {
                sBatch.Draw(Texture_Sam1, r.Position, null, Color.White, r.Rotation,
                            Sam1Origin, 1f, SpriteEffects.None, depth);
                depth += 0.001f;
            }
            foreach (Sam2 r in Sam2PosList)
            {
                sBatch.Draw(Texture_Sam2, r.Position, null, Color.White, r.Rotation,
                            Sam2Origin, 1f, SpriteEffects.None, depth);
                depth += 0.001f;
            }
            foreach (Sam3 r in Sam3PosList)
            {
                sBatch.Draw(Texture_Sam3, r.Position, null, Color.White, r.Rotation,
                            Sam3Origin, 1f, SpriteEffects.None, depth);
                depth += 0.001f;
            }
            foreach (D1 r in D1PosList)
            {
                sBatch.Draw(Texture_D1, r.Position, null, Color.White, r.Rotation,
                            D1Origin, 1f, SpriteEffects.None, depth);
                depth += 0.001f;
            }
            foreach (D2 r in D2PosList)
            {
                sBatch.Draw(Texture_D2, r.Position, null, Color.White, r.Rotation,
                            D2Origin, 1f, SpriteEffects.None, depth);
                depth += 0.001f;
            }
            foreach (plus r in plusPosList)
            {
                sBatch.Draw(Texture_plus, r.Position, null, Color.White, r.Rotation,
                            plusOrigin, 1f, SpriteEffects.None, depth);
                depth += 0.001f;
            }
            // Flushes the sorted batch. Every path that passes the null check reaches this call,
            // so each Begin is paired with an End.
            sBatch.End();
        }
    }
}
