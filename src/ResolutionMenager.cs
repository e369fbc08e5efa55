using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;

namespace Cleaner
{
    /// <summary>
    /// Klasa obslugujaca ekrany i wirtualne ekrany. Ekran wirtualny to ekran ktory odpowiada zobrazowaniu tego co sie na nim wyszwietli na kazdym innym ekranie
    /// w sensie wielkosci czcionek, textur, obiektow itp. Bez znaczenia do jakiej rozdzielczosci zostanie wybrany przez gracza, zobaczy ekran taki sam.
    /// </summary>
    public static class ResolutionMenager
    {
        #region PROPERTIES

        /// <summary>
        /// Shared by every resolution path: ApplySettings and ApplyDefaultScreen copy it into the
        /// device, so it must be set before ApplySettings runs.
        /// </summary>
        public static bool isFullScreen = false;
        /// <summary>
        /// Wlasciwa ekranu, decyduje o trybie pracy. Moze ustawic na rozdzielczosc pulpitowa, na wymuszona lub na ustawiona przez uzytkownika.
        /// </summary>
        public static ResolutionType ActualScreenType = ResolutionType.UserSet;
        //Wlasciwosc fizyczna ekranu w danej chwili
        public static int ScreenWidth;
        public static int ScreenHeight;
        public static float ScreenAspect;
        public static Matrix ScreenMatrix;
        /// <summary>
        /// Dirty flag for ScreenMatrix. Anything that changes screen or virtual size sets it, and
        /// GetMatrix rebuilds the matrix lazily on the next call.
        /// </summary>
        private static bool CreateMatrix = false;
        /// <summary>
        /// Snapshot of the device's presentation parameters taken after the last SetResolution. The
        /// editor and game switches clone it, so SetResolution must have run at least once before
        /// any switch, or Clone is called on null.
        /// </summary>
        private static PresentationParameters GameParametrs = null;
        //Wlasciwsci wirtualnego ekranu

        /// <summary>
        /// Szerokosc wirtualnego ekranu (ustawiana przez programiste). Ekran bedzie przerobiony i dopasowany do uzytkownika.
        /// </summary>
        public static int VirtualWidth;
        public static int VirtualHeight;
        public static float VirtualAspect;
        //Właściwości domyślne (pulpit, domyślna karta graficzna)
        public static int DefaultWidth;
        public static int DefaultHeight;
        public static float DefaultAspect;
        #endregion
        /// <summary>
        /// Pozyskuje wlasciwosci pulpitu w czasie nowego uruchomienia.
        /// </summary>
        public static void Intialize()
        {
            //pobiera wlasciwosci pulpitu z punktu widzenia domyslnej pamieci graficznej.
            DefaultWidth = Microsoft.Xna.Framework.Graphics.GraphicsAdapter.DefaultAdapter.CurrentDisplayMode.Width;
            DefaultHeight = Microsoft.Xna.Framework.Graphics.GraphicsAdapter.DefaultAdapter.CurrentDisplayMode.Height;
            // Example: 1920x1080 gives 1.777..., computed in float so it can be compared directly
            // with VirtualAspect in ApplySettings.
            DefaultAspect = (float)DefaultWidth / (float)DefaultHeight;
            CreateMatrix = true;
        }
        
        /// <summary>
        /// Ustawia wirtualny ekran. Wazne: musi byc wywolany na poczatku gry.
        /// </summary>
        /// <param name="width">Szerokosc wirtualnego ekranu w pixelach</param>
        /// <param name="height">Wysokosc wirtualnego ekranu w pixelach</param>
        public static void SetVirulScreen(int width, int height)
        {
            // Zero height makes VirtualAspect infinite or NaN, and the later scale divisions then
            // produce infinite factors, so both sizes must be positive.
            VirtualWidth = width;
            VirtualHeight = height;
            VirtualAspect = (float)VirtualWidth / (float)VirtualHeight;
            CreateMatrix = true;
        }

        /// <summary>
        /// Ustawia rozdzielczosc ekranu i tryb, umozliwia podstawowy tryb pracy.
        /// </summary>
        /// <param name="width">Szerokosc ekranu w pikselach</param>
        /// <param name="height">Wysokosc ekranu w pikselach</param>
        /// <param name="isfullscreen">Czy ekran ma byc w trybie pelnoekranowym</param>
        /// <param name="type">Sposob postepowania z ustawieniami rozdzielczosci (Default - wymuszenie Pulpitu, Auto - poszukiwanie optiymalnego ekranu, Userset - wymuszenie podanych ustawien</param>
        public static void SetResolution(int width, int height, bool isfullscreen, ResolutionType type)
        {
            //Czy pelny ekran
            ScreenWidth = width;
            ScreenHeight = height;
            isFullScreen = isfullscreen;
            ActualScreenType = type;
            ScreenAspect = (float)ScreenWidth / (float)ScreenHeight;
            // ApplySettings overwrites ScreenWidth and ScreenHeight with what the device actually
            // accepted, so the width and height passed in are only a request.
            ApplySettings();
            // Forces ResizeMatrix on the next GetMatrix, because the backbuffer size may have
            // changed.
            CreateMatrix = true;

            //ustawisz parametry gry na podstawie aktualnych plansz
            GameParametrs = GameServices.CurrentDevice.GraphicsDevice.PresentationParameters.Clone();
        }

        /// <summary>
        /// Przelaczanie gry z oknem przegladarki plansz - przelonczenie na okno gry
        /// </summary>
        /// <param name="editor">Formaularz Editor jako odniesienie do polecen</param>
        public static void SwitchToGame(System.Windows.Forms.Form editor)
        {
            //Parametry startowe wszystkiego co potrzebne do odpalenia gry z editora
            PresentationParameters pp = GameParametrs.Clone();

            GameServices.GameWindow.Visible = true;
            // Mouse input has to follow the window being shown, or positions are read relative to
            // the hidden editor surface.
            Mouse.WindowHandle = GameServices.GameWindow.Handle;
            // Resetting with the saved parameters restores the game window's backbuffer, size and
            // fullscreen state that the editor reset replaced.
            GameServices.CurrentDevice.GraphicsDevice.Reset(pp);
            CalculateScreenSize(pp.BackBufferWidth, pp.BackBufferHeight);
            //Schowaj
            editor.Visible = false;
            Scene.SceneMode = EGameMode.GameMode;
        }

        public static void SwitchToGame(System.Windows.Forms.Form editor, bool _FullScreen, bool _Auto)
        {
            // Scene is locked while the device changes mode so it does not update or draw against
            // a device being reset; the flag is cleared after the try block even when an exception
            // is thrown.
            Scene.LockScene = true;
            try
            {
                //Parametry startowe wszystkiego co potrzebne do odpalenia gry z editora

                GameServices.GameWindow.Visible = true;
                Mouse.WindowHandle = GameServices.GameWindow.Handle;
                //Schowaj
                editor.Visible = false;
                Scene.SceneMode = EGameMode.GameMode;
                if (_FullScreen)
                {
                    if (_Auto)
                    {
                        // The 1280x720 request only matters for UserSet; Auto and Default ignore
                        // it and pick a mode from the display adapter.
                        SetResolution(1280, 720, true, ResolutionType.Auto);
                        GameServices.Settings.FullScreen = true;
                    }
                    else
                    {
                        SetResolution(1280, 720, true, ResolutionType.Default);
                        GameServices.Settings.FullScreen = true;
                    }
                }
                else
                {
                    SetResolution(1280, 720, false, ResolutionType.UserSet);
                    GameServices.Settings.FullScreen = false;
                }
                // Picks up the size ApplySettings stored and marks the matrix dirty again.
                CalculateScreenSize(ScreenWidth, ScreenHeight);
            }
            catch
            {
            }
            Scene.LockScene = false;
        }
        /// <summary>
        /// Zmiana polrzebna do testowania szybkosci animacji - dziala tylko w trkie pracy edytora)
        /// </summary>
        public static void SwitchFPSRate(System.Windows.Forms.Form editor, System.IntPtr drawsurface, int width, int height, PresentInterval _int)
        {
            Scene.LockScene = true;
            try
            {
                // Keeps the game's presentation settings and changes only size, target window,
                // present interval and windowed mode, so the editor surface can be tested at
                // another frame pacing.
                PresentationParameters pp = GameParametrs.Clone();
                pp.BackBufferWidth = width;
                pp.BackBufferHeight = height;
                pp.DeviceWindowHandle = drawsurface;
                pp.PresentationInterval = _int;
                Mouse.WindowHandle = drawsurface;
                // The editor draws into an embedded control, which cannot host a fullscreen
                // backbuffer.
                pp.IsFullScreen = false;
                GameServices.CurrentDevice.GraphicsDevice.Reset(pp);
                Scene.SceneMode = EGameMode.EditMode;

            }
            catch (System.Exception)
            {
            }
            Scene.LockScene = false;
        }
        /// <summary>
        /// Okno gry - przelonczenie na przegladarke plansz
        /// </summary>
        /// <param name="editor">Formaularz Editor jako odniesienie do polecen</param>
        /// <param name="drawsurface">kontroler odniesienia - miejsce wyswietlania edytora</param>
        /// <param name="width">szerokosc</param>
        /// <param name="height">Wysokosc</param>
        public static void SwitchToEditor(System.Windows.Forms.Form editor, System.IntPtr drawsurface, int width, int height)
        {
            Scene.LockScene = true;
            try
            {
                // Same reset as SwitchFPSRate except the present interval is kept, so leaving the
                // editor preview does not change the game's frame pacing.
                PresentationParameters pp = GameParametrs.Clone();
                pp.BackBufferWidth = width;
                pp.BackBufferHeight = height;
                pp.DeviceWindowHandle = drawsurface;
                Mouse.WindowHandle = drawsurface;
                pp.IsFullScreen = false;
                GameServices.CurrentDevice.GraphicsDevice.Reset(pp);
                // The game window is hidden only after the reset has moved drawing onto the editor
                // surface.
                GameServices.GameWindow.Visible = false;
                //Pokaz
                editor.Show();
                // Matches the virtual scaling to the editor surface so the scene is fitted to the
                // control's size.
                CalculateScreenSize(width, height);
                Scene.SceneMode = EGameMode.EditMode;
            }
            catch (System.Exception)
            {
            }
            Scene.LockScene = false;
        }

        /// <summary>
        /// Opcja do okreslenia wymiarow ekranu bez aplikowania zmian
        /// </summary>
        /// <param name="width">Szerokosc ekranu (Backbuffer)</param>
        /// <param name="height">Wysokosc ekranu (backbuffer)</param>
        private static void CalculateScreenSize(int width, int height)
        {
            ScreenWidth = width;
            ScreenHeight = height;
            // A zero height here makes ScreenAspect infinite; callers pass the real backbuffer
            // size.
            ScreenAspect = (float)ScreenWidth / (float)ScreenHeight;
            CreateMatrix = true;
        }

        /// <summary>
        /// Aplikuje ustawienia wynikajace z podanego typu
        /// </summary>
        private static void ApplySettings()
        {
            //Jezeli zakazalismy wszelkich odstepstw
            if (ActualScreenType == ResolutionType.Default)
            {
                ApplyDefaultScreen();
            }
            //Jezeli wlaczylismy opcje sprawdzania trybow (jezeli nie obslugje trzeba zmienic ustawienia) krok pierwszy: ZALICZENIE PULPITOWEJ ROZDZIELCZOSCI
            else if (ActualScreenType == ResolutionType.Auto)
            {
                //Sprawdamy wpierw czy pulpit zalicza wymagany tryb rozdzielczosci jezeli tak wystarczy aplikowac domyslny tryb bez szukania innych
                if (VirtualAspect == DefaultAspect)
                {
                    ApplyDefaultScreen();
                }
                //Jezeli pulpit nie zalicza szukamy dostepnego trybu.
                else
                {
                    bool MatchingMode = false;
                    //jezeli nie znajdziemy zadnego dokladnie pasujacego trybu aplikujemy domyslny tryb lub najbardziej zblizony.
                    foreach (DisplayMode mode in GraphicsAdapter.DefaultAdapter.SupportedDisplayModes)
                    {
                        float aspect = (float)mode.Width / (float)mode.Height;
                        //Sprawdamy czy nie mamy jeszcze dopasowanego trybu i szukamy go w zestawie wszystkich dostepnych trybow.
                        if (!MatchingMode && mode.Width >= VirtualWidth && mode.Height >= VirtualHeight && aspect == DefaultAspect)
                        {
                            GameServices.CurrentDevice.PreferredBackBufferWidth = mode.Width;
                            GameServices.CurrentDevice.PreferredBackBufferHeight = mode.Height;
                            GameServices.CurrentDevice.IsFullScreen = isFullScreen;
                            GameServices.CurrentDevice.ApplyChanges();
                            MatchingMode = true;
                        }
                    }
                    //jezeli nie znajdziemy zadnego dokladnie pasujacego trybu aplikujemy domyslny tryb
                    if (!MatchingMode)
                    {
                        ApplyDefaultScreen();
                    }

                }
            }
            //Jezeli chcemy określić sami wymiary ekranu - niestety moze on nie przejsc gdyz nie mamy gwarancji na posiadanie przez ekran takiego trybu. Sprawdzany bedzie cyklicznie
            else if (ActualScreenType == ResolutionType.UserSet)
            {
                //Sprawdzamy czy użytkownik czasem nie wymusil własnej rozdzielczosci jezeli taka jest to sprawdzamy czy ekran ja zalicza - jezeli nie - przywracamy domyslne ustawienia
                bool MatchingMode = false;
                DisplayMode desktop = GraphicsAdapter.DefaultAdapter.CurrentDisplayMode;
                // A requested size larger than the current desktop goes straight to the desktop
                // mode, without checking supported modes.
                if (desktop.Height >= ScreenHeight && desktop.Width >= ScreenWidth)
                {
                    //jezeli nie znajdziemy zadnego dokladnie pasujacego trybu aplikujemy domyslny tryb
                    foreach (DisplayMode mode in GraphicsAdapter.DefaultAdapter.SupportedDisplayModes)
                    {
                        if (!MatchingMode && mode.Width >= ScreenWidth && mode.Height >= ScreenHeight)
                        {
                            // Applies the requested size itself, not the size of the mode that
                            // passed the check; the mode only proves that a large enough one
                            // exists.
                            GameServices.CurrentDevice.PreferredBackBufferWidth = ScreenWidth;
                            GameServices.CurrentDevice.PreferredBackBufferHeight = ScreenHeight;
                            GameServices.CurrentDevice.IsFullScreen = isFullScreen;
                            GameServices.CurrentDevice.ApplyChanges();
                            MatchingMode = true;
                        }
                    }
                }
                //jezeli nie znajdziemy zadnego dokladnie pasujacego trybu aplikujemy domyslny tryb
                if (!MatchingMode)
                {
                    ApplyDefaultScreen();
                }
            }

            //Wazne - Okresla właściwosci ekranu zgodne z rzeczywistoscu - wykorzystywane do sprawdzaniach i skalowania i innych 
            ScreenWidth = GameServices.CurrentDevice.PreferredBackBufferWidth;
            ScreenHeight = GameServices.CurrentDevice.PreferredBackBufferHeight;
            ScreenAspect = (float)ScreenWidth / (float)ScreenHeight;
            CreateMatrix = true;
        }

        /// <summary>
        /// Ustawia domyslny ekran
        /// </summary>
        private static void ApplyDefaultScreen()
        {
            GameServices.CurrentDevice.PreferredBackBufferWidth = DefaultWidth;
            GameServices.CurrentDevice.PreferredBackBufferHeight = DefaultHeight;
            GameServices.CurrentDevice.IsFullScreen = isFullScreen;
            GameServices.CurrentDevice.ApplyChanges();
        }

        /// <summary>
        /// Ustawia parametry prawdziwego ekranu: szerokosc i wysokosc oraz wielkosc vieportu
        /// </summary>
        public static void SetScreenViewPort()
        {
            // Full-backbuffer viewport with no letterboxing. SetVirtualViewport is the
            // aspect-correct alternative.
            Viewport viewport = new Viewport();
            viewport.X = viewport.Y = 0;
            viewport.Width = ScreenWidth;
            viewport.Height = ScreenHeight;
            GameServices.CurrentDevice.GraphicsDevice.Viewport = viewport;
        }

        /// <summary>
        /// Pozwala uzyskac informacje o aktualnym stanie Vieportu i dopasowaniu ekranu.
        /// </summary>
        /// <returns>Aktualna macierz</returns>
        public static Matrix GetMatrix()
        {
            if (CreateMatrix)
            {
                ResizeMatrix();
            }

            return ScreenMatrix;
        }

        /// <summary>
        /// Macierz kontrolujaca rozciagniecie ekranu i dopasowanie do urzytkownika
        /// </summary>
        public static void ResizeMatrix()
        {
            // The flag is cleared first, so a viewport change made afterwards needs CreateMatrix
            // set again to take effect.
            CreateMatrix = false;
            Viewport viewport = GameServices.CurrentDevice.GraphicsDevice.Viewport;
            // Scale is taken from the current viewport, so call this after the letterboxed
            // viewport is set. Example: viewport 1920x1080 with virtual 1280x720 gives 1.5 on both
            // axes.
            ScreenMatrix =
            Matrix.CreateScale(
            (float)viewport.Width / (float)VirtualWidth,
            (float)GameServices.CurrentDevice.GraphicsDevice.Viewport.Height / (float)VirtualHeight, 1f);
        }

        /// <summary>
        /// Dopasowuje Vieport do wymaganego wymiaru
        /// </summary>
        public static void SetVirtualViewport()
        {
            float targetAspectRatio = VirtualAspect;
            // Albo dostosowujemy wysokosc albo szerokosc na podsatwie roznicy szerokosci ekranu i ekranu wirtualnego lub odwrotnie
            int width = ScreenWidth;
            // Fits to full width first. Example: screen 1280x1024 with aspect 16/9 gives height
            // 720, which fits, so there are bars above and below.
            int height = (int)(width / targetAspectRatio);
            bool CreateResMatrix = false;
            // Too tall for the screen, so it fits to height instead. Example: screen 2560x1080
            // with 16/9 gives width 1920, with bars at the sides.
            if (height > ScreenHeight)
            {
                height = ScreenHeight;
                width = (int)(height * targetAspectRatio);
                CreateResMatrix = true;
            }

            Viewport viewport = new Viewport();
            // Centres the fitted area; the leftover space is split evenly between the two sides.
            viewport.X = ScreenWidth / 2 - width / 2;
            viewport.Y = ScreenHeight / 2 - height / 2;
            viewport.Width = width;
            viewport.Height = height;
            viewport.MinDepth = 0;
            viewport.MaxDepth = 1;

            // The matrix is only marked dirty in the pillarbox case; a width-fitted viewport keeps
            // the previous matrix until something else sets the flag.
            if (CreateResMatrix)
            {
                CreateMatrix = true;
            }

            GameServices.CurrentDevice.GraphicsDevice.Viewport = viewport;
        }
    }
}
