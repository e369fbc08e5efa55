/*
 * Keeps all scene state in one static class and renders it as a chain of render targets, in one of
 * two ways picked by SceneMode. Callers register drawables, lights, parallax items, interface
 * items and console messages through the Add methods; each goes into a per-layer list that Draw
 * walks in index order. Draw composes the world into BackBuffer and the lights into LightBuffer,
 * merges both plus the interface into ScreenShot, and then scales ScreenShot onto the window. In
 * edit mode, Update hit-tests the mouse against the selected layer to set CurrentObject and
 * SelectedObject and raises the selection events, and Draw adds markers, outlines and statistics.
 * Initialize must run first, because until then the layer lists, render targets and effects are
 * null.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Cleaner
{
    /// <summary>
    /// Every member is static, so the scene is one shared instance; any code that mutates these
    /// fields or lists changes what the next Draw and Update see.
    /// </summary>
    public static class Scene
    {
        // Ekran wirtualny (MyGame: ResolutionMenager.SetVirulScreen(1280, 720))
        public const int CONSTWIDTH = 1280;
        public const int CONSTHEIGHT = 720;
        /// <summary>
        /// In GameMode, Draw ignores the per-layer visibility flags and Update does no picking; in
        /// EditMode, Draw honours ActiveLayers and BgActive and Update does mouse picking.
        /// </summary>
        public static EGameMode SceneMode = EGameMode.GameMode;
        /// <summary>
        /// Decides which collection the editor picks from and outlines: the object layers
        /// (LayerSelected), the lights (LightSelected) or the parallax layers (BgSelected).
        /// </summary>
        public static ESceneState SceneState = ESceneState.LayerSelected;
        public static bool LevelIsPlayed = false;
        public static Level PlayedLevel;
        public static bool PlayerCrossEnabled = true;
        public static bool LeftClick { get; set; }
        public static bool ShowCurrentObiect { get; set; }

        public static bool ShowOtherWorld = false;

        /// <summary>
        /// While true, Draw returns at once, so nothing is rendered and the window keeps whatever
        /// it last showed.
        /// </summary>
        public static bool LockScene = false;
        /// <summary>
        /// Both values are scaled before they reach BgEffect: Luminate is divided by 60 into
        /// "parametr" and Saturate by 100 into "lumination". For example, Luminate 30 gives 0.5.
        /// </summary>
        public static float Luminate = 0;
        public static float Saturate = 0;
        /// <summary>
        /// Only the game-mode final pass reads this; when true, ScreenShot is copied to the window
        /// through the Sharp effect.
        /// </summary>
        public static bool TestSharp = true;
        /// <summary>
        /// When false, the parallax layers are drawn with no effect, and Luminate and Saturate have
        /// no visible result.
        /// </summary>
        public static bool BgShaderEnabled = true;

        /// <summary>
        /// Index into Layers of the object layer that Draw renders right after the background,
        /// before the parallax layers and the ordinary scene layers.
        /// </summary>
        public static int BgLayer = 11;
        /// <summary>
        /// Only the edit-mode final pass uses this. ScreenShot is stretched to virtual size times
        /// Scale; with a 1280x720 virtual size and Scale 0.5, the image fills 640x360.
        /// </summary>
        public static float Scale = 1f;
        public static Color BackBufferColor = Color.Black;
        /// <summary>
        /// The light buffer is cleared to this color before any light is drawn, so it is the
        /// starting value that LightEffect gets wherever no light lands.
        /// </summary>
        public static Color AmbientLightColor = Color.FromNonPremultiplied(30, 30, 30, 255);

        public static bool RotateWorld = false;

        public static bool IsShowWorldGrid = true;

        /// <summary>
        /// Every SpriteBatch.Begin that takes parameters uses this sort mode; the marker-outline
        /// pass calls Begin with no arguments and so does not.
        /// </summary>
        public static SpriteSortMode DeafultSort = SpriteSortMode.Deferred;
        
        /// <summary>
        /// Raised from Update after a mouse click picks an object or a light; each gets the newly
        /// selected item.
        /// </summary>
        public static event DSceneObiectSelect SceneObiectSelected;
        public static event DSceneLightSelect SceneLightSelected;
        #region Effects
        private static bool SceneEffectEnabled = false;
        private static ESceneEffect SpecialEffect = ESceneEffect.TrzesienieZiemi;
        private static float EffectTIme = 0;
        private static float EffectCurrentTime = 0;
        #endregion
        #region RenderLayers
        /// <summary>
        /// The Add methods do nothing while this is false.
        /// </summary>
        private static bool CanAddObiect = true;
        public static int SelectedLayer { get; private set; }
        public static bool ShowLayersQuad { get; set; }
        /// <summary>
        /// One list per layer index, sized layercount + 1 by Initialize. Items draw in insertion
        /// order, so later entries end up on top, and the hit tests in Update also favour the later
        /// entry.
        /// </summary>
        private static List<IDrawAbleComponent>[] Layers;
        public static int LayersCount { get; private set; }
        /// <summary>
        /// Visibility flags per layer index. Edit mode skips drawing, outlining and picking on a
        /// layer whose flag is false; game mode does not read them.
        /// </summary>
        public static bool[] ActiveLayers;
        #region Obiect drawing and selecting
        /// <summary>
        /// A single item, drawn first into BackBuffer; AddBackGround replaces it and Clear sets it
        /// to null.
        /// </summary>
        private static IDrawAbleComponent BackGroundLayer;
        /// <summary>
        /// Set by a click in Update; outlined in white in edit mode.
        /// </summary>
        public static IDrawAbleComponent SelectedObject;
        /// <summary>
        /// The item being placed in the editor. Draw gives it the selected layer index and draws it
        /// in that layer's slot, so it previews at the right depth; outlined in red.
        /// </summary>
        public static IDrawAbleComponent MarkerObiect;
        /// <summary>
        /// The item under the mouse, found again on each edit-mode Update; outlined in blue.
        /// </summary>
        public static IDrawAbleComponent CurrentObject;
        /// <summary>
        /// Index warstwy GUI
        /// </summary>
        private static int LayerInterface;
        /// <summary>
        /// Determines that interface will be displayed
        /// </summary>
        public static bool ShowInterface { get; set; }
        /// <summary>
        /// Works as a queue: only the entry at index 0 is updated and drawn, and Update removes it
        /// once it is no longer alive.
        /// </summary>
        public static List<IConsole> ConsoleMessages;
        #endregion
        #endregion
        #region lights
        /// <summary>
        /// Two lists. AddLight puts static lights in index 0 and lights whose isDynamicLight is
        /// true in index 1.
        /// </summary>
        private static List<ILight>[] LightLayers;
        public static bool IsLightEnabled { get; set; }
        public static ILight CurrentLight { get; private set; }
        #region light selection and marking
        public static ILight SelectedLight;
        public static ILight MarkerLight;
        public static Microsoft.Xna.Framework.Graphics.Effect LightEffect;
        private static Microsoft.Xna.Framework.Graphics.Effect BlurEffect;
        public static Effect BgEffect;
        #endregion
        #endregion
        public static Microsoft.Xna.Framework.Graphics.Effect Sharp;
        /// <summary>
        /// Holds the unlit world (background, layers and parallax) at virtual resolution.
        /// </summary>
        public static RenderTarget2D BackBuffer;
        /// <summary>
        /// Starts as AmbientLightColor, has each light drawn onto it through BlurEffect, and is
        /// then sampled by LightEffect.
        /// </summary>
        private static RenderTarget2D LightBuffer;
        public static GameTexture PixelTexture;
        /// <summary>
        /// The final virtual-resolution image, including lighting, interface and editor outlines;
        /// it is copied to the window and is what SaveScreenshot writes out.
        /// </summary>
        public static RenderTarget2D ScreenShot;
        /// <summary>
        /// Edit-mode overlay that holds the tiles of the other world of a two-world level; it is
        /// drawn over ScreenShot with a yellow tint.
        /// </summary>
        public static RenderTarget2D Paralax;

        public static BlendState CurrentBlend;

        public static SceneStatistic Statystyki;

        /// <summary>
        /// Four parallax layers, each a MiniLayer with its own sub-layers; both DrawRectangle
        /// overloads and GetBgPosition take the same index to apply that layer's camera offset.
        /// </summary>
        public static MiniLayer[] BgLayers;
        public static bool[] BgActive;
        /// <summary>
        /// Index of the parallax layer the editor works on in BgSelected state; it also picks the
        /// camera offset for outlines and picking.
        /// </summary>
        public static int BgSelected;
        /// <summary>
        /// The PrintScreen key is acted on only on the frame it goes down, found by comparing the
        /// new state with the one stored at the end of the last game-mode Draw.
        /// </summary>
        public static KeyboardState SceneNewKeyboard;
        public static KeyboardState SceneOldKeyboard;

        /// <summary>
        /// One-shot request: the next edit-mode Draw saves ScreenShot and sets this back to false.
        /// </summary>
        public static bool EditorScreen = false;
        #region Global Mode
        public static bool HARDMODE = false;
        public static bool YOUNGMODE = false;
        #endregion
        #region Colors

        /// <summary>
        /// Each editor outline color is multiplied by its alpha field before drawing, so an alpha
        /// of 1 leaves the color opaque.
        /// </summary>
        public static Color EdLightColor = Color.DarkOrange;
        public static float EdLightAlpha = 1;

        public static Color EdBGColor = Color.DarkOrange;
        public static float EdBGColorAlpha = 1;

        public static Color EdBObiectColor = Color.Orange;
        public static float EdBObiectColorAlpha = 1;

        /// <summary>
        /// The grid is drawn at 20% opacity by default, since it is multiplied by
        /// WorldGridColorAlpha.
        /// </summary>
        public static Color WorldGridColor = Color.Snow;
        public static float WorldGridColorAlpha = 0.2f;
        #endregion

        /// <summary>
        /// Outlines every tile cell the camera touches, so the cost depends on the view size and
        /// not on the world size. It must run inside an open SpriteBatch, because DrawRectangle
        /// only queues sprites.
        /// </summary>
        public static void DrawWorldGrid()
        {
            // Rysowanie siatki 
            Rectangle camerarectangle = Camera.VirtualCamera;
            Rectangle worldsize = Camera.WorldSize;
            // Number of whole tiles across and down the world; integer division drops any part
            // tile at the right or bottom edge.
            int areacountx = worldsize.Width / AbTile.Width;
            int areacounty = worldsize.Height / AbTile.Height;

            // Converts the camera edges to tile indices. With a tile width of 64, a camera left of
            // 100 gives floor(1.56) = 1, and a left of -10 gives floor(-0.16) = -1. Dividing as
            // floats before flooring keeps negative positions from rounding toward zero.
            int left = (int)Math.Floor((float)camerarectangle.Left / (float)AbTile.Width);
            int right = (int)Math.Floor((float)camerarectangle.Right / (float)AbTile.Width);
            int top = (int)Math.Floor((float)camerarectangle.Top / (float)AbTile.Height);
            int bottom = (int)Math.Floor((float)camerarectangle.Bottom / (float)AbTile.Height);

            // Clamps the range to existing tiles, so a camera partly outside the world only draws
            // cells inside it. If the world is smaller than one tile, bottom or right becomes -1
            // and the loops do not run.
            if (left < 0) left = 0;
            if (top < 0) top = 0;
            if (bottom >= areacounty) bottom = areacounty - 1;
            if (right >= areacountx) right = areacountx - 1;
            for (int i_y = top; i_y <= bottom; i_y++)
            {
                for (int i_x = left; i_x <= right; i_x++)
                {
                    // Cell (i_x, i_y) in world pixels; DrawRectangle subtracts the camera offset.
                    Rectangle tilenumber = new Rectangle(i_x * AbTile.Width, i_y * AbTile.Height, AbTile.Width, AbTile.Height);
                    DrawRectangle(tilenumber, WorldGridColor * WorldGridColorAlpha);
                }
            }
        }

        /// <summary>
        /// Turns on a timed full-screen effect: the elapsed time is reset to 0 and the kind and
        /// duration are stored.
        /// </summary>
        public static void SetFullScreenEfect(ESceneEffect _Effect, float _EfectTime)
        {
            SceneEffectEnabled = true;
            EffectCurrentTime = 0;
            EffectTIme = _EfectTime;
            SpecialEffect = _Effect;
        }

        /// <summary>
        /// Routes a light by its isDynamicLight flag. Editor click-picking only searches index 0,
        /// so dynamic lights can be hovered but not selected.
        /// </summary>
        public static void AddLight(ILight light)
        {
            if (CanAddObiect)
            {
                // The return makes sure a dynamic light is added to one list only.
                if (light.isDynamicLight)
                {
                    LightLayers[1].Add(light);
                    return;
                }
                LightLayers[0].Add(light);
            }
        }
        /// <summary>
        /// The component's own SceneLayer picks the list; a value outside 0..layercount throws
        /// IndexOutOfRangeException, because no check is made.
        /// </summary>
        public static void AddObject(IDrawAbleComponent component)
        {
            if (CanAddObiect)
            {
                Layers[component.SceneLayer].Add(component);
            }
        }
        /// <summary>
        /// Hands the component to the MiniLayer picked by its SceneLayer, which here must be 0..3
        /// because BgLayers has four entries.
        /// </summary>
        public static void AddBgObject(IDrawAbleComponent component)
        {
            if (CanAddObiect)
            {
                BgLayers[component.SceneLayer].AddComponent(component);
            }
        }


        /// <summary>
        /// Adds to the counters instead of setting them, so it depends on Statystyki.Clear() at the
        /// start of the edit-mode Draw; called twice without a clear, the totals would double.
        /// </summary>
        private static void UpdateStatistic()
        {
            // Counts both light lists, static and dynamic.
            for (int iLight = 0; iLight < 2; iLight++)
            {
                Statystyki.DisplayLights += LightLayers[iLight].Count;
            }

            for (int iBg = 0; iBg < BgLayers.Length; iBg++)
            {
                Statystyki.DisplayParalax += BgLayers[iBg].TotalObiects;
            }
            // Counts layers 0..LayersCount-1 only, the same range the scene-layer draw loop
            // covers, so the interface layer and the extra last list are not included.
            for (int iObject = 0; iObject < LayersCount; iObject++)
            {
                Statystyki.DisplayLayerObiects += Layers[iObject].Count;
            }
            // DisplayObiects is the sum of the three counts above; the result is then passed to
            // EditorControl to be shown.
            Statystyki.DisplayObiects = Statystyki.DisplayLayerObiects + Statystyki.DisplayLights + Statystyki.DisplayParalax;
            EditorControl.Statystyki = Statystyki;
        }

        /// <summary>
        /// Interface items go into the list at LayerInterface, which Draw renders last with the
        /// camera offset set to zero, so they stay fixed on screen.
        /// </summary>
        public static void AddInterface(IDrawAbleComponent gameinterface)
        {
            if (CanAddObiect)
            {
                Layers[LayerInterface].Add(gameinterface);
            }
        }

        /// <summary>
        /// Messages are shown one at a time in the order they were added; see ConsoleMessages.
        /// </summary>
        public static void AddConsoleMesage(IConsole _Message)
        {
            if (CanAddObiect)
            {
                ConsoleMessages.Add(_Message);
            }
        }

        /// <summary>
        /// Replaces any previous background; only one is kept.
        /// </summary>
        public static void AddBackGround(IDrawAbleComponent background)
        {
            if (CanAddObiect)
            {
                BackGroundLayer = background;
            }
        }

        /// <summary>
        /// Out-of-range indices are ignored, so the previous selection stays. The accepted range
        /// 0..LayersCount+1 covers every list Initialize made, including the interface list.
        /// </summary>
        public static void SelectLayer(int _LayerIndex)
        {
            if (_LayerIndex >= 0 && _LayerIndex < LayersCount + 2)
            {
                SelectedLayer = _LayerIndex;
            }
        }

        /// <summary>
        /// Returns the flag just stored, or false for a bad index, so a false result alone does not
        /// tell a rejected call from a layer that was switched off.
        /// </summary>
        public static bool SetActiveLayer(int _LayerIndex, bool _isActive)
        {
            if (_LayerIndex >= 0 && _LayerIndex < ActiveLayers.Length)
            {
                ActiveLayers[_LayerIndex] = _isActive;
                return ActiveLayers[_LayerIndex];
            }
            return false;
        }

        /// <summary>
        /// Empties every object list, all four parallax layers and both light lists, drops the
        /// background and the played level, and resets the back-buffer color. Markers, selections
        /// and console messages are left as they are.
        /// </summary>
        public static void Clear()
        {
            for (int i = 0; i < LayersCount + 2; i++)
            {
                Layers[i].Clear();
            }
            // Fixed at 4 to match the size of BgLayers set in Initialize.
            for (int iBg = 0; iBg < 4; iBg++)
            {
                BgLayers[iBg].Clear();
            }
            LightLayers[0].Clear();
            LightLayers[1].Clear();
            BackGroundLayer = null;
            GameMessage.Clear();
            BackBufferColor = Color.Black;
            PlayedLevel = null;
            LevelIsPlayed = false;
        }
        /// <summary>
        /// Rysowanie elementów ze sceny
        /// </summary>
        public static void Draw(MyGameTime time)
        {
            // The keyboard is read here, not in Update, so the PrintScreen edge check stays in
            // step with the frame whose image it saves.
            if (LockScene) return;
            SceneNewKeyboard = Keyboard.GetState();
            switch (SceneMode)
            {
                case EGameMode.GameMode:
                    {
                        #region GameMode

                        #region BackBuffer
                        // Pass 1: unlit world into BackBuffer. Order is background, the BgLayer
                        // list, the parallax layers, then scene layers 0..LayersCount-1, so each
                        // group draws over the one before.
                        GameServices.CurrentDevice.GraphicsDevice.SetRenderTarget(BackBuffer);
                        GameServices.CurrentDevice.GraphicsDevice.Clear(BackBufferColor);
                        GameServices.Sprite.Begin(DeafultSort, CurrentBlend);
                        if (BackGroundLayer != null) BackGroundLayer.Draw(time);
                        for (int i = 0; i < Layers[BgLayer].Count; i++)
                        {
                            Layers[BgLayer][i].Draw(time);
                        }
                        GameServices.Sprite.End();
                        // The parallax layers get their own Begin/End pair, because they need
                        // BgEffect while the batches around them use none.
                        if (BgShaderEnabled)
                        {
                            BgEffect.Parameters["parametr"].SetValue(Scene.Luminate / 60f);
                            BgEffect.Parameters["lumination"].SetValue(Scene.Saturate / 100f);
                            GameServices.Sprite.Begin(DeafultSort, CurrentBlend, null, null, null, BgEffect);
                        }
                        else
                        {
                            GameServices.Sprite.Begin(DeafultSort, CurrentBlend, null, null, null, null);
                        }

                        for (int i = 0; i < BgLayers.Length; i++)
                        {
                            BgLayers[i].Draw(time);
                        }
                        GameServices.Sprite.End();
                        GameServices.Sprite.Begin(DeafultSort, CurrentBlend);
                        // Scene layers are drawn in index order, so a higher layer index appears
                        // on top.
                        for (int iLayer = 0; iLayer < LayersCount; iLayer++)
                        {
                            for (int iObject = 0; iObject < Layers[iLayer].Count; iObject++)
                            {
                                Layers[iLayer][iObject].Draw(time);
                            }
                        }
                        GameServices.Sprite.End();
                        GameServices.CurrentDevice.GraphicsDevice.SetRenderTarget(null);
                        #endregion
                        #region LightBuffer
                        // Pass 2: lights. Because LightBuffer starts as AmbientLightColor, every
                        // lit area is the ambient color plus whatever the lights add under
                        // CurrentBlend.
                        if (IsLightEnabled)
                        {
                            GameServices.CurrentDevice.GraphicsDevice.SetRenderTarget(LightBuffer);
                            GameServices.Sprite.Begin(DeafultSort, CurrentBlend, null, null, null, BlurEffect);
                            GameServices.CurrentDevice.GraphicsDevice.Clear(AmbientLightColor);
                            for (int iLight = 0; iLight < 2; iLight++)
                            {
                                for (int i = 0; i < LightLayers[iLight].Count; i++)
                                {
                                    LightLayers[iLight][i].Draw(time);
                                }
                            }

                            GameServices.Sprite.End();
                            GameServices.CurrentDevice.GraphicsDevice.SetRenderTarget(null);
                        }
                        #endregion
                        #region ScreenBuffer
                        // Pass 3: combine. With lighting on, BackBuffer is drawn through
                        // LightEffect; with lighting off, it is copied straight across.
                        GameServices.CurrentDevice.GraphicsDevice.SetRenderTarget(ScreenShot);
                        GameServices.CurrentDevice.GraphicsDevice.Clear(BackBufferColor);

                        if (IsLightEnabled)
                        {
                            // SpriteBatch binds the sprite texture to slot 0, so LightBuffer goes
                            // in slot 1 for LightEffect to use alongside it.
                            GameServices.CurrentDevice.GraphicsDevice.Textures[1] = LightBuffer;
                            GameServices.Sprite.Begin(DeafultSort, CurrentBlend, null, null, null, LightEffect);

                            GameServices.Sprite.Draw(BackBuffer, Vector2.Zero, Color.White);
                            GameServices.Sprite.End();
                        }
                        else
                        {
                            GameServices.Sprite.Begin(DeafultSort, CurrentBlend); ;
                            GameServices.Sprite.Draw(BackBuffer, Vector2.Zero, Color.White);
                            GameServices.Sprite.End();
                        }

                        #endregion
                        #region Interface
                        // Pass 4: interface, drawn into ScreenShot on top of the lit scene.
                        // Camera.World is set to zero for the interface items, so their positions
                        // are screen positions, and is restored before the message and mouse
                        // draws.
                        GameServices.Sprite.Begin(DeafultSort, CurrentBlend);
                        Camera.WorldCopy = Camera.World;
                        Camera.World = Vector2.Zero;
                        for (int i = 0; i < Layers[LayerInterface].Count; i++)
                        {
                            Layers[LayerInterface][i].Draw(time);
                        }
                        Camera.World = Camera.WorldCopy;
                        GameMessage.Draw(time);
                        if (ConsoleMessages.Count > 0)
                            ConsoleMessages[0].Draw(time);

                        GameMouse.Draw(time);
                        GameServices.Sprite.End();
                        GameServices.CurrentDevice.GraphicsDevice.SetRenderTarget(null);
                        // Saves only when PrintScreen goes down on this frame. ScreenShot is
                        // complete by now, including interface and cursor, and it was unbound on
                        // the line above before PrintScreen reads it.
                        if (SceneNewKeyboard.IsKeyDown(Keys.PrintScreen) && SceneOldKeyboard.IsKeyUp(Keys.PrintScreen))
                        {
                            PrintScreen();
                        }
                        #endregion
                        #region Print Window
                        // Clears the whole window to black first, so any area outside the virtual
                        // viewport (letterbox bars) stays black; then the virtual viewport and
                        // scaling matrix are used for the copy.
                        ResolutionMenager.SetScreenViewPort();
                        GameServices.CurrentDevice.GraphicsDevice.Clear(Color.Black);
                        ResolutionMenager.SetVirtualViewport();
                        if (TestSharp)
                        {
                            GameServices.Sprite.Begin(DeafultSort, CurrentBlend, null, null, null, Sharp, ResolutionMenager.GetMatrix());
                        }
                        else
                        {
                            GameServices.Sprite.Begin(DeafultSort, CurrentBlend, null, null, null, null, ResolutionMenager.GetMatrix());
                        }
                        GameServices.Sprite.Draw(ScreenShot, Vector2.Zero, Color.White);
                        GameServices.Sprite.End();
                        // Storing the state here makes the next frame's PrintScreen check an edge
                        // test; edit mode never stores it.
                        SceneOldKeyboard = SceneNewKeyboard;
                        #endregion
                        #endregion
                        break;
                    }
                case EGameMode.EditMode:
                    {
                        #region ObiectsCount
                        // Resets the counters that UpdateStatistic adds to at the end of this
                        // branch.
                        Statystyki.Clear();
                        #endregion
                        #region BackBuffer
                        GameServices.CurrentDevice.GraphicsDevice.SetRenderTarget(BackBuffer);
                        GameServices.CurrentDevice.GraphicsDevice.Clear(BackBufferColor);
                        GameServices.Sprite.Begin(DeafultSort, CurrentBlend);
                        if (BackGroundLayer != null) BackGroundLayer.Draw(time);
                        // In edit mode, a layer switched off in ActiveLayers is skipped, while the
                        // marker for that layer is still drawn.
                        if (ActiveLayers[BgLayer])
                            for (int i = 0; i < Layers[BgLayer].Count; i++)
                            {
                                Layers[BgLayer][i].Draw(time);
                            }

                        // The marker previews inside the BgLayer pass only when that layer is the
                        // selected one; its SceneLayer is rewritten every frame to follow the
                        // selection.
                        if (SelectedLayer == BgLayer && MarkerObiect != null && SceneState == ESceneState.LayerSelected)
                        {
                            MarkerObiect.SceneLayer = SelectedLayer;
                            MarkerObiect.Draw(time);
                        }
                        GameServices.Sprite.End();

                        if (BgShaderEnabled)
                        {
                            BgEffect.Parameters["parametr"].SetValue(Scene.Luminate / 60f);
                            BgEffect.Parameters["lumination"].SetValue(Scene.Saturate / 100f);
                            GameServices.Sprite.Begin(DeafultSort, CurrentBlend, null, null, null, BgEffect);
                        }
                        else
                        {
                            GameServices.Sprite.Begin(DeafultSort, CurrentBlend, null, null, null);
                        }

                        // Each parallax layer is drawn only if BgActive allows it, and the marker
                        // is drawn right after the selected parallax layer. The marker's MiniLayer
                        // is set to that layer's selected sub-layer, and the (byte) cast keeps
                        // only the low 8 bits of the index.
                        for (int i = 0; i < BgLayers.Length; i++)
                        {
                            if (BgActive[i])
                                BgLayers[i].Draw(time);
                            if (i == BgSelected && MarkerObiect != null && SceneState == ESceneState.BgSelected)
                            {
                                MarkerObiect.SceneLayer = BgSelected;
                                MarkerObiect.MiniLayer = (byte)BgLayers[i].SelectedLayer;
                                MarkerObiect.Draw(time);
                            }
                        }
                        GameServices.Sprite.End();
                        GameServices.Sprite.Begin(DeafultSort, CurrentBlend);
                        // The marker for an object layer is drawn right after that layer's
                        // objects, so it sits between the selected layer and the next one.
                        for (int iLayer = 0; iLayer < LayersCount; iLayer++)
                        {
                            for (int iObject = 0; iObject < Layers[iLayer].Count; iObject++)
                            {
                                if (ActiveLayers[iLayer])
                                    Layers[iLayer][iObject].Draw(time);
                            }
                            if (iLayer == SelectedLayer && MarkerObiect != null && SceneState == ESceneState.LayerSelected)
                            {
                                MarkerObiect.SceneLayer = SelectedLayer;
                                MarkerObiect.Draw(time);
                            }
                        }
                        GameServices.Sprite.End();
                        #endregion
                        #region LightBuffer
                        if (IsLightEnabled)
                        {
                            GameServices.CurrentDevice.GraphicsDevice.SetRenderTarget(LightBuffer);
                            GameServices.CurrentDevice.GraphicsDevice.Clear(AmbientLightColor);
                            GameServices.Sprite.Begin(DeafultSort, CurrentBlend, null, null, null, BlurEffect);
                            for (int iLight = 0; iLight < 2; iLight++)
                            {
                                for (int i = 0; i < LightLayers[iLight].Count; i++)
                                {
                                    LightLayers[iLight][i].Draw(time);
                                }
                            }

                            // The light marker is drawn into the light buffer, so the light being
                            // placed is previewed as real lighting and not as a sprite.
                            if (MarkerLight != null && SceneState == ESceneState.LightSelected)
                            {
                                MarkerLight.Draw(time);
                            }
                            GameServices.Sprite.End();
                            GameServices.CurrentDevice.GraphicsDevice.SetRenderTarget(null);
                        }
                        #endregion
                        #region ScreenBuffer
                        GameServices.CurrentDevice.GraphicsDevice.SetRenderTarget(ScreenShot);
                        GameServices.CurrentDevice.GraphicsDevice.Clear(BackBufferColor);

                        if (IsLightEnabled)
                        {
                            GameServices.CurrentDevice.GraphicsDevice.Textures[1] = LightBuffer;
                            GameServices.Sprite.Begin(DeafultSort, CurrentBlend, null, null, null, LightEffect);
                            GameServices.Sprite.Draw(BackBuffer, Vector2.Zero, Color.White);
                            GameServices.Sprite.End();
                        }
                        else
                        {
                            GameServices.Sprite.Begin(DeafultSort, CurrentBlend); ;
                            GameServices.Sprite.Draw(BackBuffer, Vector2.Zero, Color.White);
                            GameServices.Sprite.End();
                        }

                        #endregion
                        #region MarkerDrawing

                        // Outlines are drawn into ScreenShot after lighting, so they are unlit and
                        // also show up in editor screenshots. Begin() with no arguments uses
                        // SpriteBatch defaults, not DeafultSort and CurrentBlend.
                        GameServices.Sprite.Begin();
                        if (IsShowWorldGrid == true)
                            DrawWorldGrid();
                        // Outline colors: blue for CurrentObject (hovered), white for the
                        // selection and red for the marker; the per-object outlines use the editor
                        // color times its alpha.
                        if (SceneState == ESceneState.LayerSelected)
                        {
                            if (ShowLayersQuad && ActiveLayers[SelectedLayer])
                            {
                                for (int i = 0; i < Layers[SelectedLayer].Count; i++)
                                {
                                    DrawRectangle(Layers[SelectedLayer][i].RectArea, EdBObiectColor * EdBObiectColorAlpha);
                                }
                            }
                            if (CurrentObject != null && ShowLayersQuad)
                            {
                                DrawRectangle(CurrentObject.RectArea, Color.Blue);
                            }
                            if (SelectedObject != null && ShowLayersQuad)
                            {
                                DrawRectangle(SelectedObject.RectArea, Color.White);
                            }
                            if (MarkerObiect != null && ShowLayersQuad)
                            {
                                DrawRectangle(MarkerObiect.RectArea, Color.Red);
                            }
                        }
                        else if (SceneState == ESceneState.LightSelected)
                        {
                            // Only the static lights in list 0 get the orange outline, and that
                            // loop does not check ShowLayersQuad; the current, selected and marker
                            // outlines do.
                            for (int iLight = 0; iLight < 1; iLight++)
                            {
                                for (int i = 0; i < LightLayers[iLight].Count; i++)
                                {
                                    DrawRectangle(LightRectangle(LightLayers[iLight][i]), EdLightColor * EdLightAlpha);
                                }
                            }
                            if (CurrentLight != null && ShowLayersQuad)
                            {
                                DrawRectangle(LightRectangle(CurrentLight), Color.Blue);
                            }
                            if (SelectedLight != null && ShowLayersQuad)
                            {
                                DrawRectangle(LightRectangle(SelectedLight), Color.White);
                            }
                            if (MarkerLight != null && ShowLayersQuad)
                            {
                                DrawRectangle(LightRectangle(MarkerLight), Color.Red);
                            }
                        }
                        else if (SceneState == ESceneState.BgSelected)
                        {
                            // Only the selected sub-layer of the selected parallax layer is
                            // outlined, and the three-argument DrawRectangle applies that layer's
                            // own camera offset.
                            if (ShowLayersQuad && BgActive[BgSelected])
                            {
                                for (int i = 0; i < BgLayers[BgSelected].Count; i++)
                                {
                                    if (BgLayers[BgSelected].SelectedLayer == i)
                                        for (int iObiect = 0; iObiect < BgLayers[BgSelected].Component[i].Count; iObiect++)
                                        {
                                            // Every item here is cast to IObiect, which throws if
                                            // one does not implement it. Items whose ID is 160 are
                                            // cast to IParalaxParticleSystem and outlined by
                                            // ParticleArea instead of RectArea, the same rule
                                            // Update uses for picking.
                                            if (((IObiect)BgLayers[BgSelected].Component[i][iObiect]).ID == 160)
                                            { //Dodaje warunek dla systemu czasteczek zeby wyświetlał im ObiectArea
                                          
                                                    DrawRectangle(((IParalaxParticleSystem)BgLayers[BgSelected].Component[i][iObiect]).ParticleArea, EdBGColor * EdBGColorAlpha, BgSelected);
                                            }
                                            else
                                                DrawRectangle(BgLayers[BgSelected].Component[i][iObiect].RectArea, EdBGColor * EdBGColorAlpha, BgSelected);
                                        }
                                }
                            }
                            if (CurrentObject != null && ShowLayersQuad)
                            {
                                if (((IObiect)CurrentObject).ID == 160)
                                    DrawRectangle(((IParalaxParticleSystem)CurrentObject).ParticleArea, Color.Blue, BgSelected);
                                else
                                    DrawRectangle(CurrentObject.RectArea, Color.Blue, BgSelected);
                            }
                            if (SelectedObject != null && ShowLayersQuad)
                            {
                                if (((IObiect)SelectedObject).ID == 160)
                                    DrawRectangle(((IParalaxParticleSystem)SelectedObject).ParticleArea, Color.White, BgSelected);
                                else
                                    DrawRectangle(SelectedObject.RectArea, Color.White, BgSelected);
                            }
                            if (MarkerObiect != null && ShowLayersQuad)
                            {
                                if (((IObiect)MarkerObiect).ID == 160)
                                    DrawRectangle(((IParalaxParticleSystem)MarkerObiect).ParticleArea, Color.Red, BgSelected);
                                else
                                    DrawRectangle(MarkerObiect.RectArea, Color.Red, BgSelected);
                            }
                        }
                        GameServices.Sprite.End();

                        #endregion
                        #region Interface
                        GameServices.Sprite.Begin(DeafultSort, CurrentBlend);
                        // ShowInterface hides only the interface list and its marker; game
                        // messages, the console head and the mouse are still drawn below.
                        if (ShowInterface)
                        {
                            Camera.WorldCopy = Camera.World;
                            Camera.World = Vector2.Zero;
                            for (int i = 0; i < Layers[LayerInterface].Count; i++)
                            {
                                Layers[LayerInterface][i].Draw(time);
                            }
                            // A marker for layer 10 is updated and drawn here with the camera
                            // offset at zero, like the interface items, instead of in the world
                            // pass. MarkerObiect must implement IUpdatable or the cast throws.
                            if (SelectedLayer == 10 && MarkerObiect != null && SceneState == ESceneState.LayerSelected)
                            {
                                MarkerObiect.SceneLayer = SelectedLayer;
                                ((IUpdatable)MarkerObiect).Update(time, true);
                                MarkerObiect.Draw(time);
                            }
                            Camera.World = Camera.WorldCopy;
                        }
                        GameMessage.Draw(time);
                        if (ConsoleMessages.Count > 0)
                            ConsoleMessages[0].Draw(time);

                        GameMouse.Draw(time);
                        GameServices.Sprite.End();
                        // The overlay is built only when ShowOtherWorld is set and the editor is
                        // working on a two-world level; the same four conditions are checked again
                        // in the final pass so that Paralax is drawn only when it was filled on
                        // this frame.
                        if (ShowOtherWorld && EditorControl.EditedElement == EEditedElement.Level && EditorControl.EditedLevel != null && EditorControl.EditedLevel.LevelType == ELevelType.TwoWorld)
                        {
                            //RYSOWANIE WARSTW W DODATKOWYMES BUFORZE
                            GameServices.CurrentDevice.GraphicsDevice.SetRenderTarget(Paralax);
                            GameServices.CurrentDevice.GraphicsDevice.Clear(Color.Transparent);

                            SceneObiects world;
                            // Picks LevelWorlds[0] when WorldType is DemonWorld, otherwise
                            // LevelWorlds[1].
                            if (EditorControl.EditedLevel.WorldType == ECurrentWorld.DemonWorld)
                            {
                                world = EditorControl.EditedLevel.LevelWorlds[0];
                            }
                            else
                            {
                                world = EditorControl.EditedLevel.LevelWorlds[1];
                            }
                            GameServices.Sprite.Begin(DeafultSort, CurrentBlend, null, null, null, null);
                            // Tiles are culled to the camera as in DrawWorldGrid, but clamped to
                            // the world's UnitX and UnitY instead of the world size, and empty
                            // cells are skipped.
                            if (world.isTileCreated)
                            {
                                Rectangle camerarectangle = Camera.VirtualCamera;

                                int left = (int)Math.Floor((float)camerarectangle.Left / (float)AbTile.Width);
                                int right = (int)Math.Floor((float)camerarectangle.Right / (float)AbTile.Width);
                                int top = (int)Math.Floor((float)camerarectangle.Top / (float)AbTile.Height);
                                int bottom = (int)Math.Floor((float)camerarectangle.Bottom / (float)AbTile.Height);

                                if (left < 0) left = 0;
                                if (top < 0) top = 0;
                                if (bottom >= world.UnitY) bottom = world.UnitY - 1;
                                if (right >= world.UnitX) right = world.UnitX - 1;
                                for (int i_y = top; i_y <= bottom; i_y++)
                                {
                                    for (int i_x = left; i_x <= right; i_x++)
                                    {
                                        if (world.TileObiects[i_x, i_y] != null)
                                            world.TileObiects[i_x, i_y].Draw(time);
                                    }
                                }
                            }
                            GameServices.Sprite.End();
                        }
                        GameServices.CurrentDevice.GraphicsDevice.SetRenderTarget(null);
                        // Saved after the render target is unbound, so ScreenShot can be read;
                        // note that the Paralax overlay is not part of it.
                        if (EditorScreen)
                        {
                            PrintScreen();
                            EditorScreen = false;
                        }
                        #endregion
                        #region Print Window
                        ResolutionMenager.SetScreenViewPort();
                        GameServices.CurrentDevice.GraphicsDevice.Clear(Color.Black);
                        ResolutionMenager.SetVirtualViewport();
                        // Unlike game mode, this pass never uses Sharp and always applies Scale to
                        // the copied image.
                        GameServices.Sprite.Begin(DeafultSort, CurrentBlend, null, null, null, null, ResolutionMenager.GetMatrix());
                        GameServices.Sprite.Draw(
                        ScreenShot, new Rectangle(0, 0, (int)(ResolutionMenager.VirtualWidth * Scale), (int)(ResolutionMenager.VirtualHeight * Scale)), Color.White);
                        // The overlay is drawn at 30% yellow, so the other world shows as a faint
                        // tint over the edited one.
                        if (ShowOtherWorld && EditorControl.EditedElement == EEditedElement.Level
                            && EditorControl.EditedLevel != null && EditorControl.EditedLevel.LevelType == ELevelType.TwoWorld)
                        {
                            GameServices.Sprite.Draw(
                            Paralax,
                            new Rectangle(0, 0, (int)(ResolutionMenager.VirtualWidth * Scale), (int)(ResolutionMenager.VirtualHeight * Scale)),
                            (Color.Yellow * 0.3f));
                        }
                        GameServices.Sprite.End();
                        // Runs last, once Statystyki.Clear() and every draw above are done on this
                        // frame.
                        UpdateStatistic();
                        #endregion
                        break;
                    }
            }
        }


        /// <summary>
        /// Edit-mode picking and marker updates, then console-queue upkeep in every mode. A pick
        /// keeps the last item in the list whose rectangle meets the mouse, which is also the item
        /// drawn on top.
        /// </summary>
        public static void Update(MyGameTime time)
        {



            if (SceneMode == EGameMode.EditMode)
            {
                if (SceneState == ESceneState.LayerSelected)
                {
                    // LeftClick is a one-frame flag that something else sets; the selection is
                    // always cleared first, so a click on empty space deselects.
                    if (LeftClick == true)
                    {
                        int resultobject = -1;

                        if (SelectedObject != null) SelectedObject = null;
                        // Inactive layers cannot be picked, which matches Draw hiding them.
                        if (ActiveLayers[SelectedLayer])
                        {
                            Rectangle mouserect = GameMouse.VirtualRectanglePosition;
                            for (int i = 0; i < Layers[SelectedLayer].Count; i++)
                            {
                                // No break: later matches overwrite earlier ones. If items 2 and 5
                                // both meet the mouse, item 5 is selected.
                                if (mouserect.Intersects(Layers[SelectedLayer][i].RectArea))
                                {
                                    resultobject = i;
                                }
                            }
                        }
                        if (resultobject >= 0)
                        {
                            SelectedObject = Layers[SelectedLayer][resultobject];
                            ObiectIsSelected();
                        }
                        // LeftClick is also cleared at the end of Update, so a click is used at
                        // most once whatever the state.
                        LeftClick = false;
                    }
                    #region Current Obiect
                    //Wybieranie obiektu obecnego podczas akcji

                    if (CurrentObject != null) CurrentObject = null;
                    // The hovered object is searched for again on each update, and it was nulled
                    // just above, so it never refers to something the mouse has left.
                    if (ShowCurrentObiect)
                    {
                        int resultobject = -1;
                        if (ActiveLayers[SelectedLayer])
                        {
                            Rectangle mouserect = GameMouse.VirtualRectanglePosition;
                            for (int i = 0; i < Layers[SelectedLayer].Count; i++)
                            {
                                if (mouserect.Intersects(Layers[SelectedLayer][i].RectArea))
                                {
                                    resultobject = i;
                                }
                            }
                        }
                        if (resultobject >= 0)
                        {
                            CurrentObject = Layers[SelectedLayer][resultobject];
                        }
                    }
                    #endregion
                }
                else if (SceneState == ESceneState.LightSelected)
                {
                    #region LightSelection

                    // Click selection searches only list 0 (static lights) through the 40x40 box
                    // from LightRectangle; the hover search below covers both lists.
                    if (LeftClick == true)
                    {
                        int resultLight = -1;
                        int resultLayer = -1;

                        if (SelectedLight != null) SelectedLight = null;
                        Rectangle mouserect = GameMouse.VirtualRectanglePosition;
                        for (int iLayer = 0; iLayer < 1; iLayer++)
                        {
                            for (int i = 0; i < LightLayers[iLayer].Count; i++)
                            {
                                if (mouserect.Intersects(LightRectangle(LightLayers[iLayer][i])))
                                {
                                    resultLayer = iLayer;
                                    resultLight = i;
                                }
                            }
                        }
                        if (resultLight >= 0 && resultLayer >= 0)
                        {
                            SelectedLight = LightLayers[resultLayer][resultLight];
                            LightIsSelected();
                        }
                    }
                    #endregion
                    #region Current Obiect

                    if (CurrentLight != null) CurrentLight = null;
                    if (ShowCurrentObiect)
                    {
                        int resultLight = -1;
                        int resultLayer = -1;
                        Rectangle mouserect = GameMouse.VirtualRectanglePosition;
                        // Hover covers both light lists, so dynamic lights can be shown as current
                        // even though a click cannot select them.
                        for (int iLayer = 0; iLayer < 2; iLayer++)
                        {
                            for (int i = 0; i < LightLayers[iLayer].Count; i++)
                            {
                                if (mouserect.Intersects(LightRectangle(LightLayers[iLayer][i])))
                                {
                                    resultLayer = iLayer;
                                    resultLight = i;
                                }
                            }
                        }
                        if (resultLight >= 0 && resultLayer >= 0)
                        {
                            CurrentLight = LightLayers[resultLayer][resultLight];
                        }
                    }
                    #endregion
                }
                else if (SceneState == ESceneState.BgSelected)
                {
                    // Parallax picking uses GetBgPosition(BgSelected) in place of the plain mouse
                    // rectangle, so the mouse is tested in that layer's scrolled space, matching
                    // the offset used for the outlines.
                    if (LeftClick == true)
                    {
                        int resultobject = -1;

                        if (SelectedObject != null) SelectedObject = null;
                        if (BgActive[BgSelected])
                        {
                            Rectangle mouserect = GameMouse.GetBgPosition(BgSelected);
                            for (int iLayer = 0; iLayer < BgLayers[BgSelected].Count; iLayer++)
                            {
                                // Only the selected sub-layer is searched, so resultobject is an
                                // index into that sub-layer's list; the lookup after the loop
                                // depends on this.
                                if (BgLayers[BgSelected].SelectedLayer == iLayer)
                                    for (int i = 0; i < BgLayers[BgSelected].Component[iLayer].Count; i++)
                                    {
                                        // Items whose ID is 160 are hit-tested by ParticleArea
                                        // instead of RectArea, as in the outline drawing.
                                        if (((IObiect)BgLayers[BgSelected].Component[iLayer][i]).ID == 160)
                                        { //Dodaje warunek dla systemu czasteczek zeby kiedy w trybie parallaxa mozna bylo zaznaczac 
                                          //jego element i poruszac wsrod nich w palecie bez problemu.
                                            if (mouserect.Intersects(((IParalaxParticleSystem)BgLayers[BgSelected].Component[iLayer][i]).ParticleArea))
                                            {
                                                resultobject = i;
                                            }
                                        }
                                        else if (mouserect.Intersects(BgLayers[BgSelected].Component[iLayer][i].RectArea))
                                        {
                                            resultobject = i;
                                        }
                                    }
                            }
                        }
                        if (resultobject >= 0)
                        {
                            // Uses SelectedLayer, not the loop variable, which is valid because
                            // matches can only come from the selected sub-layer.
                            SelectedObject = BgLayers[BgSelected].Component[BgLayers[BgSelected].SelectedLayer][resultobject];
                            ObiectIsSelected();
                        }
                        LeftClick = false;
                    }
                    #region Current Obiect
                    //Wybieranie obiektu obecnego podczas akcji

                    if (CurrentObject != null) CurrentObject = null;
                    if (ShowCurrentObiect)
                    {
                        int resultobject = -1;
                        if (BgActive[BgSelected])
                        {
                            Rectangle mouserect = GameMouse.GetBgPosition(BgSelected);
                            for (int iLayer = 0; iLayer < BgLayers[BgSelected].Count; iLayer++)
                            {
                                
                                if (BgLayers[BgSelected].SelectedLayer == iLayer)
                                    for (int i = 0; i < BgLayers[BgSelected].Component[iLayer].Count; i++)
                                    {
                                        if (((IObiect)BgLayers[BgSelected].Component[iLayer][i]).ID == 160)
                                        {
                                            if (mouserect.Intersects(((IParalaxParticleSystem)BgLayers[BgSelected].Component[iLayer][i]).ParticleArea))
                                            {
                                                resultobject = i;
                                            }
                                        }
                                        else if (mouserect.Intersects(BgLayers[BgSelected].Component[iLayer][i].RectArea))
                                        {
                                            resultobject = i;
                                        }
                                    }
                            }
                        }
                        if (resultobject >= 0)
                        {
                            CurrentObject = BgLayers[BgSelected].Component[BgLayers[BgSelected].SelectedLayer][resultobject];
                        }
                    }
                    #endregion
                }
                CanAddObiect = false;
                // Markers are updated only in the state that draws them; the object marker must
                // implement IUpdatable.
                if (MarkerLight != null && SceneState == ESceneState.LightSelected)
                {
                    MarkerLight.Update(time, true);
                }
                if (MarkerObiect != null && SceneState == ESceneState.BgSelected)
                {
                    ((IUpdatable)MarkerObiect).Update(time, true);
                }
                if (MarkerObiect != null && SceneState == ESceneState.LayerSelected)
                {
                    ((IUpdatable)MarkerObiect).Update(time, true);
                }


            }
            // Add calls are allowed again from here on, whatever the mode.
            CanAddObiect = true;
            // Any click not used above is dropped, so it cannot carry over to a later frame or
            // another state.
            LeftClick = false;
            #region Message update
            // At most one finished message is removed per update, and the next one is updated in
            // the same call. With two messages where the first is no longer alive, the first is
            // removed and the second gets its first update right away.
            if (ConsoleMessages.Count > 0 && !ConsoleMessages[0].IsAlive)
            {
                ConsoleMessages.RemoveAt(0);
            }
            if (ConsoleMessages.Count > 0)
                ConsoleMessages[0].Update(time, true);
            #endregion
        }
        /// <summary>
        /// Creates the screenshot folder if it is missing and then saves either way.
        /// </summary>
        public static void PrintScreen()
        {

            if (GameFiles.FolderExist(GameFiles.MyGameFiles + "Screenshots"))
            {
                SaveScreenshot();
            }
            else
            {
                // A failure to create the folder is caught and ignored; SaveScreenshot is still
                // called and will throw if the folder is still missing.
                try
                {
                    GameFiles.CreateFolder(GameFiles.MyGameFiles + "Screenshots");
                }
                catch { }
                SaveScreenshot();
            }
        }
        /// <summary>
        /// Writes ScreenShot as a PNG named Screenshot_year_month_day_number.png. Month and day are
        /// not zero-padded, so a date in March gives "_3_" and not "_03_".
        /// </summary>
        public static void SaveScreenshot()
        {
            DateTime time;
            time = DateTime.Now;
            // A random suffix keeps several shots from one day apart; the while loop below draws
            // new numbers until the name is unused.
            int randomint = (int)GameHelper.RandomBetwen(12345, 99999);
            string filename = "Screenshot_" + time.Year + "_" + time.Month + "_" + time.Day + "_" + randomint;
            filename += ".png";
            // Because the loop ends on a name no file has, OpenOrCreate always creates a new file
            // here and never partly overwrites an older one.
            while (GameFiles.FileExist(GameFiles.MyScreenShots + filename))
            {
                randomint = (int)GameHelper.RandomBetwen(12345, 99999);
                filename = "" + "Screenshot_" + time.Year + "_" + time.Month + "_" + time.Day + "_" + randomint;
                filename += ".png";
            }
            // FileShare.None keeps other readers out until the using block closes the stream after
            // the PNG is written.
            using (Stream stream = new FileStream(GameFiles.MyScreenShots + filename, FileMode.OpenOrCreate,
                FileAccess.Write, FileShare.None))
            {
                ScreenShot.SaveAsPng(stream, ScreenShot.Width, ScreenShot.Height);
            }
        }
        /// <summary>
        /// Lights have no size of their own here, so the editor uses a fixed 40x40 box centred on
        /// the position, truncated to whole pixels. A light at (100.7, 50) gives the box (80, 30,
        /// 40, 40).
        /// </summary>
        public static Rectangle LightRectangle(ILight light)
        {
            int xposition = (int)light.Position.X;
            int yposition = (int)light.Position.Y;
            return new Rectangle(xposition - 20, yposition - 20, 40, 40);
        }

        /// <summary>
        /// Draws a one-pixel outline from four thin sprites, moved from world to screen space by
        /// subtracting Camera.WorldX and WorldY. For (10, 20, 30, 40) with the camera at 0, the top
        /// line runs along y = 20, the bottom along y = 60, the left along x = 10 and the right
        /// along x = 40.
        /// </summary>
        public static void DrawRectangle(Rectangle obiectrectangle, Color color)
        {
            // The top edge passes PixelTexture's full Bounds as the source rectangle; the other
            // three edges leave it out, which likewise samples the whole texture.
            GameServices.Sprite.Draw(PixelTexture.Texture, new Rectangle(
                           obiectrectangle.X - Camera.WorldX, obiectrectangle.Y - Camera.WorldY,
                           obiectrectangle.Width, 1), PixelTexture.Texture.Bounds, color);
            GameServices.Sprite.Draw(PixelTexture.Texture, new Rectangle(
                            obiectrectangle.X - Camera.WorldX, obiectrectangle.Y + obiectrectangle.Height - Camera.WorldY,
                            obiectrectangle.Width, 1), color);
            GameServices.Sprite.Draw(PixelTexture.Texture, new Rectangle(
                            obiectrectangle.X - Camera.WorldX, obiectrectangle.Y - Camera.WorldY,
                            1, obiectrectangle.Height), color);
            GameServices.Sprite.Draw(PixelTexture.Texture, new Rectangle(
                            obiectrectangle.X + obiectrectangle.Width - Camera.WorldX, obiectrectangle.Y - Camera.WorldY,
                            1, obiectrectangle.Height), color);
        }
         /// <summary>
        /// USE THIS ON PARALAX
        /// </summary>
        public static void DrawRectangle(Rectangle obiectrectangle, Color color, int _Layer)
        {
            // Same outline as above, but offset by the camera position of the given parallax layer
            // (truncated to int), so it lines up with items drawn in that layer's scrolled space.
            GameServices.Sprite.Draw(PixelTexture.Texture, new Rectangle(
                           obiectrectangle.X - (int)Camera.BgWorld[_Layer].X, obiectrectangle.Y - (int)Camera.BgWorld[_Layer].Y,
                           obiectrectangle.Width, 1), color);
            GameServices.Sprite.Draw(PixelTexture.Texture, new Rectangle(
                            obiectrectangle.X - (int)Camera.BgWorld[_Layer].X, obiectrectangle.Y + obiectrectangle.Height - (int)Camera.BgWorld[_Layer].Y,
                            obiectrectangle.Width, 1), color);
            GameServices.Sprite.Draw(PixelTexture.Texture, new Rectangle(
                            obiectrectangle.X - (int)Camera.BgWorld[_Layer].X, obiectrectangle.Y - (int)Camera.BgWorld[_Layer].Y,
                            1, obiectrectangle.Height), color);
            GameServices.Sprite.Draw(PixelTexture.Texture, new Rectangle(
                            obiectrectangle.X + obiectrectangle.Width - (int)Camera.BgWorld[_Layer].X, obiectrectangle.Y - (int)Camera.BgWorld[_Layer].Y,
                            1, obiectrectangle.Height), color);
        }
        /// <summary>
        /// Must run once before any other member is used; the render targets take their size from
        /// ResolutionMenager, so the virtual resolution must be set first.
        /// </summary>
        public static void Initialize(Int32 layercount, GraphicsDeviceManager menager, MemoryMenager memory, string texturekey)
        {
            // Makes layercount + 1 lists, all visible. With layercount n, lists 0..n-2 are drawn
            // by the scene-layer loop, list n-1 is the interface, and list n is not covered by
            // that loop.
            Layers = new List<IDrawAbleComponent>[layercount + 1];
            ActiveLayers = new bool[layercount + 1];
            for (int i = 0; i < layercount + 1; i++)
            {
                Layers[i] = new List<IDrawAbleComponent>();
                ActiveLayers[i] = true;
            }
            // The interface list is placed at index LayersCount, so the scene-layer loop, which
            // stops below LayersCount, never draws it as a world layer.
            LayerInterface = layercount - 1;
            LayersCount = layercount - 1;
            SceneMode = EGameMode.GameMode;
            ShowLayersQuad = false;

            LightLayers = new List<ILight>[2];
            for (int i = 0; i < 2; i++)
            {
                LightLayers[i] = new List<ILight>();
            }
            IsLightEnabled = true;
            ShowInterface = true;
            ShowCurrentObiect = true;
            // All four targets share the virtual resolution, so they can be copied onto one
            // another at Vector2.Zero without scaling.
            BackBuffer = new RenderTarget2D(menager.GraphicsDevice, ResolutionMenager.VirtualWidth, ResolutionMenager.VirtualHeight);
            LightBuffer = new RenderTarget2D(menager.GraphicsDevice, ResolutionMenager.VirtualWidth, ResolutionMenager.VirtualHeight);
            ScreenShot = new RenderTarget2D(menager.GraphicsDevice, ResolutionMenager.VirtualWidth, ResolutionMenager.VirtualHeight);
            Paralax = new RenderTarget2D(menager.GraphicsDevice, ResolutionMenager.VirtualWidth, ResolutionMenager.VirtualHeight);
            ConsoleMessages = new List<IConsole>();

            // Four parallax layers, all visible, with the first one selected; Clear and
            // AddBgObject rely on this fixed count.
            BgActive = new bool[4];
            BgLayers = new MiniLayer[4];
            BgSelected = 0;
            for (int i = 0; i < BgLayers.Length; i++)
            {
                BgLayers[i] = new MiniLayer(5);
                BgActive[i] = true;
            }
            // The pixel texture that DrawRectangle stretches into lines comes from the caller's
            // key, while the four effects load from fixed asset paths.
            PixelTexture = memory.Load<GameTexture>(texturekey);
            LightEffect = memory.Load<Effect>("Effects/LightEffect");
            BlurEffect = memory.Load<Effect>("Effects/BlurEffect");
            BgEffect = memory.Load<Effect>("Effects/BgEffect");
            Sharp = memory.Load<Effect>("Effects/Sharp");
            CurrentBlend = BlendState.AlphaBlend;
        }

        /// <summary>
        /// Checks for subscribers before raising the event, since raising an event that has none
        /// would throw NullReferenceException.
        /// </summary>
        private static void ObiectIsSelected()
        {
            if (SceneObiectSelected != null)
            {
                SceneObiectSelected(SelectedObject);
            }
        }
        /// <summary>
        /// Same pattern as ObiectIsSelected, for SceneLightSelected and SelectedLight.
        /// </summary>
        private static void LightIsSelected()
        {
            if (SceneLightSelected != null)
            {
                SceneLightSelected(SelectedLight);
            }
        }
    }
}
