/*
 * Static global state shared across the game: the current menu mode, the level choice mode and a
 * priority button layer number, read and written by any caller.
 */
namespace Cleaner
{
    public static class GameControl
    {
				#region Fields

        private static EMenuMode menumode;
        private static ELevelChoiceMode levelchoicemode;
        public static int PriorytetButtonLayer;
				#endregion
        #region Properties

        public static EMenuMode MenuMode
        {
            get { return menumode; }
            set { menumode = value; }
        }
        public static ELevelChoiceMode LevelChoiceMode
        {
            get { return levelchoicemode; }
            set { levelchoicemode = value; }
        }
	        #endregion
    }
}
