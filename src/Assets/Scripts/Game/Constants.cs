namespace CarParkingGame.Game
{
    /// <summary>
    /// Fixed values shared by the game: level counts, scene names and object tags.
    /// </summary>
    public static class Constants
    {
        public static class Game
        {
            /// <summary>Time text shown when there is no time (same "mm:ss.ff" form as the times).</summary>
            public const string EmptyTime = "--:--.--";

            /// <summary>Number of Time Attack levels of each stage (index = stage id - 1).</summary>
            public static readonly int[] LevelCount = { 25, 25, 25 };
        }

        public static class Scenes
        {
            public const string Menu = "Menu";
            public const string Garage = "Garage";

            /// <summary>Scene name of the stage with the given id (1-based).</summary>
            public static string GetStageNameById(int stageId)
            {
                return "Stage" + stageId;
            }
        }

        public static class Tags
        {
            public const string Garage = "Garage";
            public const string ParkingLevel = "ParkingLevel";
        }
    }
}
