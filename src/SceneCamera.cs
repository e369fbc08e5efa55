/*
 * Moves a view rectangle over a world rectangle and publishes it to the static Camera used when
 * drawing. Each setter changes OffsetX and OffsetY, the view's top-left corner in world units.
 * DetectRange then clamps the offsets to the world when isWorldEnabled is set, and rebuilds
 * LerpCameraPosition, CameraPosition and VirtualCamera, the view enlarged on every side by
 * VirtualCameraRange. UpdateCamera copies these to Camera and works out the four parallax
 * background positions; most setters call it at once, but SetHidePosition does not. FloatRectangle
 * is a float rectangle with edge and overlap tests.
 */
using System;
using Microsoft.Xna.Framework;
namespace Cleaner
{
    [Serializable]
    public class SceneCamera : IObiect, ICloneable, IGameSerializable
    {
        #region Interface-dziedziczenie i dane
        public const string ThisObiectGroup = "Camera";
        public const string ThisClassName = "SceneCamera";
        public const int ThisID = 1;
        public int ID { get { return ThisID; } }
        public string Group { get { return ThisObiectGroup; } }
        public string ClassName { get { return ThisClassName; } }
        public string Name { get; set; }
        #endregion

        #region Camera Properties

        public Vector2 MyPosition = Vector2.Zero;

        /// <summary>
        /// The point the view centre eases from in SetPosition; DetectRange resets it to the centre
        /// of the clamped view after every move.
        /// </summary>
        public Vector2 LerpCameraPosition;
        /// <summary>
        /// The view's top-left corner in world units. It is stored as a float, but every setter
        /// except DetectMouseRect, whose speed can be fractional, sets it to whole numbers.
        /// </summary>
        public float OffsetX { get; private set; }
        public float OffsetY { get; private set; }
        public Rectangle World { get;private set; }
        public Rectangle CameraPosition { get;private set; }
        public Rectangle VirtualCamera { get;private set; }
        public int VirtualCameraRange { get; private set; }
        public int HalfWidth{ get; private set; }
        public int HalfHeight{ get; private set; }
        public int CameraWidth{ get; private set; }
        public int CameraHeight{ get; private set; }
        public int RangeLeft{ get; private set; }
        public int RangeTop{ get; private set; }
        public int RangeRight{ get; private set; }
        public int RangeBotton{ get; private set; }
        public bool isWorldEnabled { get; set; }


        #endregion
        #region Konstruktor

        public SceneCamera()
        { }

        public SceneCamera(Rectangle worldsize, int camerawidth, int cameraheight, int virtualrange)
        {
            World = worldsize;
            CameraWidth = camerawidth;
            CameraHeight = cameraheight;
            VirtualCameraRange = virtualrange;
            // These are integer halves, so a 1281-pixel width gives 640.
            HalfWidth = CameraWidth / 2;
            HalfHeight = CameraHeight / 2;
            RangeLeft = World.X;
            RangeTop = World.Y;
            // The largest offset that keeps the view inside the world, taken from the world's
            // width rather than its right edge. A 4000x2000 world with a 1280x720 view gives
            // RangeRight 2720 and RangeBotton 1280.
            RangeRight = World.Width - CameraWidth;
            RangeBotton = World.Height - CameraHeight;
            OffsetX = 0;
            OffsetY = 0;
            Name = "Kamera Sceny";
            isWorldEnabled = true;
            DetectRange();
        }

        /// <summary>
        /// Wywolanie tego samego konstruktora, ale poza zakresem formalnym - konstruktorem
        /// </summary>
        /// <param name="worldsize"></param>
        /// <param name="camerawidth"></param>
        /// <param name="cameraheight"></param>
        /// <param name="virtualrange"></param>
        public void CalculateRange(Rectangle worldsize, int camerawidth, int cameraheight, int virtualrange)
        {
            World = worldsize;
            CameraWidth = camerawidth;
            CameraHeight = cameraheight;
            VirtualCameraRange = virtualrange;
            HalfWidth = CameraWidth / 2;
            HalfHeight = CameraHeight / 2;
            RangeLeft = World.X;
            RangeTop = World.Y;
            RangeRight = World.Width - CameraWidth;
            RangeBotton = World.Height - CameraHeight;
            OffsetX = 0;
            OffsetY = 0;
            Name = "Kamera Sceny";
            isWorldEnabled = true;
            DetectRange();
        }

        /// <summary>
        /// Deep Copy obiektu
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            // Only the size settings and isWorldEnabled carry over; the copy starts at offset zero
            // with the default name, not at this camera's position.
            SceneCamera camera = new SceneCamera(World, CameraWidth, CameraHeight, VirtualCameraRange);
            camera.isWorldEnabled = isWorldEnabled;
            return camera;
        }
        #endregion

        #region Metody dziedziczone
        public void SetPosition(Vector2 position, bool _Reset = false, float _val = 0.2f)
        {
            if (Scene.SceneMode == EGameMode.GameMode)
            {
                // Within 1500 units and without _Reset, the view eases a fraction _val toward the
                // target on each call. With lerp (1000, 500), target (1100, 500) and _val 0.2,
                // lerp becomes (1020, 500) and OffsetX 380 for a half width of 640. Farther jumps,
                // or a reset, snap straight to the target.
                if (Vector2.Distance(LerpCameraPosition, position) < 1500 && !_Reset)
                { 
                    LerpCameraPosition = Vector2.Lerp(LerpCameraPosition, position, _val);
                    OffsetX = (int)Math.Floor(LerpCameraPosition.X - HalfWidth);
                    OffsetY = (int)Math.Floor(LerpCameraPosition.Y - HalfHeight);
                }
                else
                {
                    OffsetX = (int)Math.Floor(position.X - HalfWidth);
                    OffsetY = (int)Math.Floor(position.Y - HalfHeight);
                }

                // Clamping also rewrites LerpCameraPosition, so easing resumes from the clamped
                // view and never drifts past the world edge.
                DetectRange();
            }
            // This runs in every mode, so outside GameMode the unchanged view is still published.
            UpdateCamera();
        }
        public void SetEditorPosition(Vector2 position)
        {
            // Centres the view on the point in any mode, exactly as EditorSetPosition does.
            OffsetX = (int)Math.Floor(position.X - HalfWidth);
            OffsetY = (int)Math.Floor(position.Y - HalfHeight);
            DetectRange();
            UpdateCamera();
        }

        public void SetHidePosition(Vector2 position)
        {
            // Moves the view in GameMode without publishing it; Camera keeps the old view until a
            // later call reaches UpdateCamera.
            if (Scene.SceneMode == EGameMode.GameMode)
            {
                OffsetX = (int)Math.Floor(position.X - HalfWidth);
                OffsetY = (int)Math.Floor(position.Y - HalfHeight);
                DetectRange();
            }
        }
        public void SetOffset(int width, int height)
        {
            // A relative move, unlike SetOffsetCamera, which sets the offsets outright.
            OffsetX += width;
            OffsetY += height;
            DetectRange();
            UpdateCamera();

        }

        public void EditorSetPosition(Vector2 position)
        {
            OffsetX = (int)Math.Floor(position.X - HalfWidth);
            OffsetY = (int)Math.Floor(position.Y - HalfHeight);
            DetectRange();
            UpdateCamera();
        }

        public void DetectMouseRect(int size, float speed)
        {
            if (Scene.SceneMode == EGameMode.GameMode)
            {
                // Edge scrolling: when the mouse is within size pixels of a virtual-screen edge,
                // the view moves speed units per call, and on both axes in a corner.
                Vector2 position = GameMouse.Position; // koordynat mojej myszy
                // left
                if (position.X < size)
                    OffsetX -= speed;
                // right
                if (position.X > ResolutionMenager.VirtualWidth - size)
                    OffsetX += speed;
                // up
                if (position.Y < size)
                    OffsetY -= speed;
                // down
                if (position.Y > ResolutionMenager.VirtualHeight - size)
                    OffsetY += speed;
                DetectRange();
            }
            
            UpdateCamera();
        }

        public void SetOffsetCamera(int _OffsetX, int _OffsetY)
        {
            OffsetX = _OffsetX;
            OffsetY = _OffsetY;
            DetectRange();
            UpdateCamera();
        }

        /// <summary>
        /// //ta metoda jest niesamowicie wazna, przeksztalca wszystkie parametry na scene
        /// </summary>
        public void UpdateCamera()
        {
            //ustawia globalny obiekt kamery na dana kamere ;] (wazne bardzo!)
            Camera.WorldX = (int)OffsetX;
            // Offsets are truncated to int for the static world position.
            Camera.WorldY = (int)OffsetY;

            Camera.WorldSize = World;
            Camera.CameraPosition = CameraPosition;
            Camera.VirtualCamera = VirtualCamera;
            // Makes this instance Camera.CurrentCamera, so the last camera updated is the one in
            // effect.
            Camera.CurrentCamera = this;

           // jak widac im dalej tym proporcjonalnie wolniej leci tlo
            for (int i = 0; i < 4; i++)
            {
                // Camera.BgOffset holds one percentage per layer and needs at least four entries.
                // A value of 50 with OffsetX 380 gives x = 190, so that layer scrolls at half the
                // scene's speed.
                int x = GetProcentX(Camera.BgOffset[i]);
                int y = GetProcentY(Camera.BgOffset[i]);
                Camera.BgWorld[i] = new Vector2(x, y);
                // Each layer's visible area is padded by VirtualCameraRange, the same way
                // VirtualCamera is.
                Camera.BgCamera[i] = new Rectangle(x - VirtualCameraRange, y - VirtualCameraRange,
                    CameraWidth + VirtualCameraRange * 2, CameraHeight + VirtualCameraRange * 2);
            }
          
        }

        #endregion

        #region Procenture - tj. metody wyliczajace

        private int ProcentLiczbyAzB(int A, int B)
        {
            return (A / B) * 100;
        }
        private int ProcentZLiczby(int Liczba, int Procent)
        {
            // An integer percentage of a number, truncated: 40 percent of 250 gives 100.
            return (Procent * Liczba) / 100;
        }
        /// <summary>
        /// Poda wartosc w X osi na podstawie wpisanej wartosci procentowej
        /// </summary>
        /// <param name="Value"></param>
        /// <returns></returns>
        private int GetProcentX(int Value)
        {
            // Computed in float and then truncated, so 33 percent of an offset of 100 gives 33.
            return (int)((Value * OffsetX) / 100f);
        }
        /// <summary>
        /// Poda wartosc w Y osi na podstawie wpisanej wartosci procentowej
        /// </summary>
        /// <param name="Value"></param>
        /// <returns></returns>
        private int GetProcentY(int Value)
        {
            return (int)((Value * OffsetY) / 100f);
        }
        
        #endregion

        /// <summary>
        /// Permamentnie ustala zakresy pozycji kamery, by nie wychodzila za zakresy
        /// </summary>
        private void DetectRange()
        {
            // In edit mode the scene is drawn stretched by Scene.Scale, so the view shows
            // CameraWidth / Scene.Scale of the world and the right and bottom limits grow by the
            // part that is not shown.
            if (EditorControl.GameMode == EGameMode.EditMode)
            {
                // With Scale 2 and a 1280-pixel view, only 640 world units are shown, so a
                // 4000-wide world allows offsets up to 3360.
                int rangeRight = (int)(World.Width - CameraWidth / Scene.Scale);
                int rangeBotton = (int)(World.Height - CameraHeight / Scene.Scale);

                // When isWorldEnabled is false no clamping happens at all, so the view can leave
                // the world.
                if (isWorldEnabled)
                {
                    if (OffsetX < RangeLeft)
                        OffsetX = RangeLeft;

                    if (OffsetX > rangeRight)
                        OffsetX = rangeRight;

                    if (OffsetY < RangeTop)
                        OffsetY = RangeTop;

                    if (OffsetY > rangeBotton)
                        OffsetY = rangeBotton;
                }
            }
            else
            {
                if (isWorldEnabled)
                {
                    // The right limit is checked after the left one. If the world is narrower than
                    // the view, so that RangeRight is below RangeLeft, the offset ends at
                    // RangeRight: for example -280 for a 1000-wide world and a 1280-pixel view.
                    if (OffsetX < RangeLeft)
                        OffsetX = RangeLeft;

                    if (OffsetX > RangeRight)
                        OffsetX = RangeRight;

                    if (OffsetY < RangeTop)
                        OffsetY = RangeTop;

                    if (OffsetY > RangeBotton)
                        OffsetY = RangeBotton;
                }
            }
            // These are rebuilt on every call, whether or not any clamping happened.
            LerpCameraPosition = new Vector2(OffsetX + HalfWidth, OffsetY + HalfHeight);
            CameraPosition = new Rectangle((int)OffsetX, (int)OffsetY, CameraWidth, CameraHeight);
            // With a range of 200, a 1280x720 view at (380, 0) becomes (180, -200, 1680, 1120).
            VirtualCamera = new Rectangle((int)OffsetX - VirtualCameraRange, (int)OffsetY - VirtualCameraRange,
                CameraWidth + VirtualCameraRange * 2, CameraHeight + VirtualCameraRange * 2);
        }

        #region ObiectInterfaces
        public short obid = 36;
        private byte ver = 1;
        /// <summary>
        /// Saves only the world and view sizes; the view position is not stored.
        /// </summary>
        public void SaveData(SerializerWriter w)
        {
            w.Write(ObID);
            w.Write(Ver);
            w.Write(World);
            w.Write(CameraWidth);
            w.Write(CameraHeight);
            w.Write(VirtualCameraRange);
        }

        public void RetriveData(SerializerReader r)
        {
            // Reading starts at the version byte and the sizes follow in SaveData's order. The
            // derived limits are then recomputed and the view starts at offset zero.
            byte ver = r.ReadByte();
            World = r.ReadRectangle();
            CameraWidth = r.ReadInt();
            CameraHeight = r.ReadInt();
            VirtualCameraRange = r.ReadInt();
            HalfWidth = CameraWidth / 2;
            HalfHeight = CameraHeight / 2;
            RangeLeft = World.X;
            RangeTop = World.Y;
            RangeRight = World.Width - CameraWidth;
            RangeBotton = World.Height - CameraHeight;
            OffsetX = 0;
            OffsetY = 0;
            Name = "Kamera Sceny";
            isWorldEnabled = true;
            DetectRange();
        }

        public short ObID { get { return obid; } set { obid = value; } }
        public byte Ver { get { return ver; } set { ver = value; } }
        #endregion
    }

    /// <summary>
    /// Structura sluzaca do wykrywania kolizji dla Floatow, potrzebne - bo game player trochebardziej liniowy byc musi 
    /// </summary>
    public struct FloatRectangle
    {
        public float X;
        public float Y;
        public float Width;
        public float Height;
        public bool IsEmpty
        {
            get
            {
                // Empty means all four values are zero, which is exactly what Empty and the
                // default struct hold.
                if (X == 0f && Y == 0f && Width == 0f && Height == 0f) return true;
                return false;
            }
        }
        public Vector2 Center
        {
            // For (0, 0, 10, 4) the centre is (5, 2).
            get { return new Vector2(X + (Width/2), Y + (Height/2)); }
        }
        public float Left
        {
            get { return X; }
        }
        public float Right
        {
            get { return X + Width; }
        }
        public float Top
        {
            get { return Y; }
        }
        public float Bottom
        {
            get { return Y + Height; }
        }
        public static FloatRectangle Empty
        {
            get { return new FloatRectangle(); }
        }
        public bool Intersects(FloatRectangle value)
        {

            // The comparisons are strict, so rectangles that only touch still intersect: one with
            // Bottom 10 and another with Y 10 return true.
            if (Bottom < value.Y)
                return false;
            if (Y > value.Bottom)
                return false;
            if (Right < value.X)
                return false;
            if (X > value.Right)
                return false;
            return true;
        }
        public FloatRectangle(float x, float y, float width, float height)
        {
            X = x;
            Y = y;
            Width = width;
            Height = height;
        }
    }
}
