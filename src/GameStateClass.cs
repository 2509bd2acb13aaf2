/*
 * Holds the current screen state in a static field that every component reads each frame, and
 * changeState sets it and the window title.
 */
using Microsoft.Xna.Framework;

namespace WindowsGame1
{
    public static class GameStateClass
    {
        public enum GameState { Menu,over,Game2,Help };

        /// <summary>
        /// Starts as Menu, the enum's first value, until something assigns it.
        /// </summary>
        public static GameState currentGameState;

        public static void changeState(GameState gs, Game game)
        {
            currentGameState = gs;
            if (gs == GameState.Menu) game.Window.Title = "期末Term Project 第二組";
            else if (gs == GameState.over) game.Window.Title = "期末Term Project 第二組";
            else if (gs == GameState.Game2) game.Window.Title = "期末Term Project 第二組";
            else if (gs == GameState.Help) game.Window.Title = "期末Term Project 第二組";
        }
    }

}
