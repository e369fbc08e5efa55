namespace Cleaner
{
    // Structure that holds Statistic nessesary for Scene class and also Debug Window
    public struct SceneStatistic
    {
        /// <summary>
        /// These counters are cleared with Clear, presumably once per frame.
        /// </summary>
        public int DisplayObiects;  // Number of obiects that are currently proccessed by a Scene manager
        public int DisplayLights;   // Number of Light Objects only
        public int DisplayLayerObiects;  // Number of layer objects in scene
        public int DisplayParalax;    // Number of paralax objects
        public int Partilces;       // Number of particle obiects
        // Clear all statistic
        public void Clear()
        {
            // Sets every counter back to zero. Because this is a struct, Clear must be called on
            // the stored field, not on a copy.
            DisplayLayerObiects = 0;
            DisplayLights = 0;
            DisplayObiects = 0;
            DisplayParalax = 0;
            Partilces = 0;
        }
    }
}
