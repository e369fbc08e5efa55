using Microsoft.Xna.Framework;

namespace Cleaner
{
    /// <summary>
    /// Describes for Camera class. You can also use direct a SceneCamera, but you must set it in Initialize
    /// </summary>
    public static class Camera
    {
        /// <summary>
        /// The current camera
        /// </summary>
        public static SceneCamera CurrentCamera;

        /// <summary>
        /// o ile jest przesuniety backgroud gg
        /// </summary>
        public static int[] BgOffset;

        /// <summary>
        /// gdzie na scenei rysuje world geometry gg
        /// </summary>
        public static Vector2[] BgWorld;


        /// <summary>
        /// W³aœciwoœæ zwraca obraz kamery ustalony na danej scenie
        /// </summary>
        public static Rectangle[] BgCamera;


        public static int WorldX { get; set; }

        public static int WorldY { get; set; }

        /// <summary>
        /// W³aœciwoœæ zwraca zmienna Word
        /// </summary>
        public static Vector2 World
        {
            // World is stored as whole pixels; setting it truncates fractions, so 10.7 becomes 10.
            get
            {
                return new Vector2(WorldX, WorldY);
            }
            set
            {
                WorldX = (int)value.X;
                WorldY = (int)value.Y;
            }
        }

        public static Vector2 WorldCopy = Vector2.Zero;


        /// <summary>
        /// W³aœciwosæ zwraca graniczne wymiary œwiata
        /// </summary>
        public static Rectangle WorldSize { get; set; }

        /// <summary>
        /// W³aœciwosæ zwraca po³o¿enie kamery
        /// </summary>
        /// <returns>Zwraca Rectangle Camera</returns>
        public static Rectangle CameraPosition { get; set; }

        /// <summary>
        /// Zwraca Wymiar wirtualnej kamery
        /// </summary>
        public static Rectangle VirtualCamera { get; set; }


        /// <summary>
        /// Sets offset of current Sceme
        /// </summary>
        /// <param name="width"></param>
        /// <param name="height"></param>
        public static void SetOffest(int width, int height)
        {
            if (CurrentCamera != null)
                CurrentCamera.SetOffset(width, height);
        }


        /// <summary>
        /// Sets of current Sceme, to game defeited position
        /// </summary>
        /// <param name="_Position"></param>
        public static void EditorSetPosition(Vector2 _Position)
        {
            if (CurrentCamera != null)
                CurrentCamera.EditorSetPosition(_Position);
        }


        /// <summary>
        /// Metoda startuje Kamere, jesli nie jest jeszcze zainicjowana
        /// </summary>
        public static void Initialize()
        {
            // Four background layers, each with its own offset value.
            BgOffset = new int[4];
            BgOffset[0] = 30;
            BgOffset[1] = 40;
            BgOffset[2] = 60;
            BgOffset[3] = 80;
            BgWorld = new Vector2[4];
            // Array.Initialize does nothing for value types such as Vector2 and Rectangle; the new
            // arrays are already zeroed.
            BgWorld.Initialize();
            BgCamera = new Rectangle[4];
            BgCamera.Initialize();
        }
    }
}
