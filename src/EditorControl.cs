using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System.Windows.Forms;

namespace Cleaner
{
    /// <summary>
    /// Sterowanie Edytorem.
    /// </summary>
    public static class EditorControl
    {
        /// <summary>
        /// Zmienna okreslająca obecnie wybrany typ Edytora
        /// </summary>
        public static ESceneState SelectedType
        {
            // This class keeps no copy: most properties read and write Scene directly, so changes
            // take effect on the scene at once.
            get { return Scene.SceneState; }
            set { Scene.SceneState = value; }
        }

        /// <summary>
        /// Tryb gry sceny.
        /// </summary>
        public static EGameMode GameMode
        {
            get { return Scene.SceneMode; }
            set { Scene.SceneMode = value; }
        }

        /// <summary>
        /// Wyświetlanie obecnego obiektu w edytorze.
        /// </summary>
        public static bool ShowCurrentObiect
        {
            get { return Scene.ShowCurrentObiect; }
            set { Scene.ShowCurrentObiect = value; }
        }

        /// <summary>
        /// Informuje czy został wciśnięty lewy klawisz myszki.
        /// </summary>
        public static bool LeftClick
        {
            get { return Scene.LeftClick; }
            set { Scene.LeftClick = value; }
        }

        /// <summary>
        /// Ilość warstw mapy.
        /// </summary>
        public static int LayersCount
        {
            // Read-only here; the layer count comes from Scene.
            get { return Scene.LayersCount; }
        }

        /// <summary>
        /// Obecnie wybrana warstwa mapy.
        /// </summary>
        public static int SelectedLayer
        {
            get { return Scene.SelectedLayer; }
            // Assigning goes through Scene.SelectLayer rather than a plain field, so any checks on
            // the index are left to Scene.
            set { Scene.SelectLayer( value ); }
        }

        /// <summary>
        /// Informuje czy wysętpują ramki poszczególnych warstw.
        /// </summary>
        public static bool ShowLayerQuad
        {
            get { return Scene.ShowLayersQuad; }
            set { Scene.ShowLayersQuad = value; }
        }

        /// <summary>
        /// Informuje czy widoczny jest interfejs.
        /// </summary>
        public static bool ShowInterface
        {
            get { return Scene.ShowInterface; }
            set { Scene.ShowInterface = value; }
        }

        /// <summary>
        /// Informuje czy światło jest widoczne.
        /// </summary>
        public static bool IsLightEnabled
        {
            get { return Scene.IsLightEnabled; }
            set { Scene.IsLightEnabled = value; }
        }

        /// <summary>
        /// Informuje czy siatka świata jest widoczna.
        /// </summary>
        public static bool IsShowWorldGrid
        {
            get { return Scene.IsShowWorldGrid; }
            set { Scene.IsShowWorldGrid = value; }
        }

        /// <summary>
        /// Kolor siatki.
        /// </summary>
        public static Color WorldGridColor
        {
            get { return Scene.WorldGridColor; }
            set { Scene.WorldGridColor = value; }
        }

        /// <summary>
        /// Unlike most state here, the lock and area flags are stored in this class and are not
        /// passed on to Scene.
        /// </summary>
        private static bool locklevel;

        /// <summary>
        /// Blokada zmiany mapy.
        /// </summary>
        public static bool LockLevel
        {
            get { return locklevel; }
            set { locklevel = value; }
        }

        /// <summary>
        /// Wybrany element do edycji.
        /// </summary>
        public static EEditedElement EditedElement = EEditedElement.SceneObiects;

        /// <summary>
        /// Wybrany Plan do edycji.
        /// </summary>
        public static Level EditedLevel = null;

        /// <summary>
        /// Obiekt Sceny.
        /// </summary>
        public static SceneObiects EditedObiects = null;

        /// <summary>
        /// Wybrane tlo.
        /// </summary>
        public static int BgSelected
        {
            get { return Scene.BgSelected; }
            set { Scene.BgSelected = value; }
        }

        /// <summary>
        /// Area editing starts enabled until it is turned off.
        /// </summary>
        private static bool areaenabled = true;

        /// <summary>
        /// Pozwala na edycje obszaru.
        /// </summary>
        public static bool AreaEnabled
        {
            get { return areaenabled; }
            set { areaenabled = value; }
        }

        /// <summary>
        /// Sound-area editing also starts enabled.
        /// </summary>
        private static bool soundareaenabled = true;

        /// <summary>
        /// Pozwala na edycje obszaru dźwiękowego.
        /// </summary>
        public static bool SoundAreaEnabled
        {
            get { return soundareaenabled; }
            set { soundareaenabled = value; }
        }

        /// <summary>
        /// Ustawia wybrane tło.
        /// </summary>
        public static void SelectBg( int _BgLayer, bool _Active )
        {
            // Indices outside 0..3 are ignored without any error, which fixes four background
            // slots on this side.
            if( _BgLayer >= 0 && _BgLayer < 4 )
            {
                Scene.BgActive[ _BgLayer ] = _Active;
            }
        }

        /// <summary>
        /// Blokuje gry
        /// </summary>
        public static bool LockGame
        { get; set; }

        /// <summary>
        /// Skala edytora. 
        /// </summary>
        public static float Scale
        {
            get { return Scene.Scale; }
            set { Scene.Scale = value; }
        }
        

        /// <summary>
        /// Wybrany obiekt.
        /// </summary>
        public static IDrawAbleComponent SelectedObiect
        {
            get { return Scene.SelectedObject; }
            set { Scene.SelectedObject = value; }
        }

        /// <summary>
        /// Wybrany marker.
        /// </summary>
        public static IDrawAbleComponent MarkerObiect
        {
            get { return Scene.MarkerObiect; }
            set { Scene.MarkerObiect = value; }
        }

        /// <summary>
        /// Obecny obiekt.
        /// </summary>
        public static IDrawAbleComponent CurrentObiect
        {
            // Read-only: the current object is set by Scene, not through this class.
            get { return Scene.CurrentObject; }
        }

        /// <summary>
        /// Pokazuje drugi świat.
        /// </summary>
        public static bool ShowOtherWorls
        {
            get { return Scene.ShowOtherWorld; }
            set { Scene.ShowOtherWorld = value; }
        }


        /// <summary>
        /// Wybrany obiekt światła
        /// </summary>
        public static ILight SelectedLigt
        {
            get { return Scene.SelectedLight; }
            set { Scene.SelectedLight = value; }
        }

        /// <summary>
        /// Wybrany obiekt światła marker.
        /// </summary>
        public static ILight MarkerLight
        {
            get { return Scene.MarkerLight; }
            set { Scene.MarkerLight = value; }
        }

        /// <summary>
        /// Obecny obiekt światła
        /// </summary>
        public static ILight CurrentLight
        {
            // Read-only, like CurrentObiect; Scene owns this value.
            get { return Scene.CurrentLight; }
        }

        /// <summary>
        /// Ustawia warstwe jako aktywną
        /// </summary>
        public static bool ActiveLayer( int _LayerIndex, bool _isActive )
        {
            // Passes on the boolean result from Scene so the caller can tell whether the change
            // was applied.
            return Scene.SetActiveLayer( _LayerIndex, _isActive );
        }

        /// <summary>
        /// Edytor kolorów.
        /// </summary>
        public static KolorDialog ColorWindow = null;

        /// <summary>
        /// Statystyki sceny.
        /// </summary>
        public static SceneStatistic Statystyki;
    }
}
