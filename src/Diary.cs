/*
 * Shows the current profile's diary as a scrollable list of up to ten entry titles, with the
 * selected entry's text word-wrapped in a panel beside it. The profile's diary keys are resolved
 * through DiarySystem into LearnedStory, and every view method reads that list through two
 * indices: CurrentStartElement and SelectedIndex. CurrentStartElement is the exclusive end of the
 * visible window, and SelectedIndex is the chosen entry. Update runs each frame and drives
 * everything else. A set Rebuild flag reloads the data, then the mouse wheel, the arrow buttons
 * and row clicks move the window or the selection. After each change the title rows and the text
 * panel are rebuilt.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Cleaner
{
    public class Diary
    {
        /// <summary>
        /// Read in a field initializer, so the font table must already be loaded when a Diary is
        /// constructed.
        /// </summary>
        SpriteFont FontPar = GameKeyboard.Font[GameKeyboard.GetFontIndex(EGameFont.BigFont)];

        List<DiaryItem> LearnedStory = new List<DiaryItem>();

        public const int Count = 10;

        /// <summary>
        /// Exclusive end of the visible window, so the first shown entry is CurrentStartElement -
        /// Count, clamped to 0; with 15 entries and a value of 12, rows show entries 2 to 11.
        /// </summary>
        int CurrentStartElement = Count;

        public SceneCamera MyCamera;
        public SceneObiects MyObiects;
        public MusicList MyMusic;

        public OvnerForm MyForm;

        private GameButton BackButton;

        public Additive DiaryBackground;

        public GameButton UpButton;
        public GameButton DownButton;
        public GameString Text; // opis
        int FontHeigh = 0; // wysokość czcionki
        GameString[] Wpisy; // wpisy
        MouseEvents DiaryMouse; // myszka
        public bool Rebuild = false; // odświeżenie danych

        int SelectedIndex = 0; // zaznaczyłem
        public Microsoft.Xna.Framework.Color MouseOverColor = Color.Black * 0.7f;// kolor zaznaczenia
        public Microsoft.Xna.Framework.Color SelectedColor =  Color.Black;// kolor zaznaczenia
        public Microsoft.Xna.Framework.Color NormalColor = Color.Black * 0.6f;
        public Microsoft.Xna.Framework.Rectangle[] TextCollision; // obszary kolizji

        public Microsoft.Xna.Framework.Rectangle ColisionArea = new Rectangle();
        public Diary()
        {
          
        
            // The diary scene layout is loaded from diary.drv when that file exists; otherwise an
            // empty default object set is built for this camera.
            MyCamera = new SceneCamera(new Rectangle(0, 0, Scene.CONSTWIDTH, Scene.CONSTHEIGHT), ResolutionMenager.VirtualWidth, ResolutionMenager.VirtualHeight, 200);
            MyCamera.isWorldEnabled = true;

            if (GameFiles.FileExist(GameServices.AppPatch + @"Scene/diary.drv"))
            { MyObiects = GameSerializer.Deserialize<SceneObiects>((GameServices.AppPatch + @"Scene/diary.drv"), GameServices.StaticMemory); }
            else
            { MyObiects = new SceneObiects(MyCamera, false, false, true, true, true); }



            MyMusic = new MusicList("mountian_choose_level");

            MyForm = new OvnerForm();



            BackButton = new GameButton("Interface.back_button", new Microsoft.Xna.Framework.Vector2(70, 700), 0, "back", MyForm, Count);
            BackButton.ButtonLeftClick += new GameButtonLClick(BackButton_ButtonLeftClick);
            BackButton.SetPriorytet = true;


            DiaryBackground = new Additive("Interface.diary_open", GameServices.StaticMemory, "tlo", SpriteEffects.None, 1f);
            DiaryBackground.SceneLayer = 6;
            DiaryBackground.Position = new Vector2(ResolutionMenager.VirtualWidth / 2, ResolutionMenager.VirtualHeight / 2);

            UpButton = new GameButton("Interface.diary_button", new Microsoft.Xna.Framework.Vector2(393, 109), 0, "but", MyForm, Count);
            UpButton.ButtonLeftClick += new GameButtonLClick(UpButton_ButtonLeftClick);

            DownButton = new GameButton("Interface.diary_button", new Microsoft.Xna.Framework.Vector2(393, 605), 0, "but", MyForm, Count);
            DownButton.ButtonLeftClick += new GameButtonLClick(DownButton_ButtonLeftClick);
            // Both arrows share one texture, and flipping it makes the lower one point down.
            DownButton.MyEffect = SpriteEffects.FlipVertically;


            DiaryMouse = new MouseEvents();

            DiaryMouse.MouseLeftClick += new DMouseLeftClick(DiaryMouse_MouseLeftClick);

            Text = new GameString("", new Microsoft.Xna.Framework.Vector2(684, 121), Count, Microsoft.Xna.Framework.Color.Black, false, GameKeyboard.GetFontIndex(EGameFont.BigFont));

            // Row pitch, in pixels: the font's line spacing plus a 6 pixel gap; both the title
            // rows and their hit rectangles are laid out with it.
            FontHeigh = (FontPar.LineSpacing + 6);

            TextCollision = new Microsoft.Xna.Framework.Rectangle[Count];
            Wpisy = new GameString[Count];

            int WidthOfCollision = 400;

            ColisionArea.X = 225;
            ColisionArea.Width = WidthOfCollision;
           

           

            // Each slot gets a fixed screen rectangle at x 225, y 185 + i * pitch, 400 wide,
            // matching its title's position, so hit tests work in slot space and are offset by the
            // window start.
            for (int i = 0; i < Wpisy.Length; i++)
            {
                Wpisy[i] = new GameString((i+1).ToString() ?? "", new Microsoft.Xna.Framework.Vector2(225, 185 + (i * FontHeigh)), Count, Microsoft.Xna.Framework.Color.Black, false, GameKeyboard.GetFontIndex(EGameFont.BigFont));

                TextCollision[i] = new Rectangle(225, 185 + (i * FontHeigh), WidthOfCollision, FontHeigh);

            }
            
        }

        /// <summary>
        /// A 1x1 rectangle at the cursor is tested against each slot; only a slot that maps to an
        /// existing entry changes the selection, so clicks on empty rows below a short list do
        /// nothing. The titles do not change, so only the text panel is rebuilt.
        /// </summary>
        void DiaryMouse_MouseLeftClick(MouseEvents e)
        {
            
                Microsoft.Xna.Framework.Rectangle MouseCollisionPoint = new Microsoft.Xna.Framework.Rectangle(DiaryMouse.X, DiaryMouse.Y, 1, 1);
                int StartIndex = CurrentStartElement - Count;
                if (StartIndex < 0) StartIndex = 0;
                for (int i = 0; i < this.Wpisy.Length; i++)
                {
                    int UsableIndex = i + StartIndex;


                    if ((MouseCollisionPoint.Intersects(TextCollision[i]))
                        && (UsableIndex < LearnedStory.Count))
                    {
                        SelectedIndex = UsableIndex;
                        this.BuildTexts();
                    }
                }
            }

        void DownButton_ButtonLeftClick(GameButton e)
        {
            DownBut();
            
        }

        /// <summary>
        /// Scrolls one entry toward the end, but never past LearnedStory.Count. If the selection
        /// falls off the top it is moved to the first visible entry: for 15 entries and an end of
        /// 10, the end becomes 11, the start 1, and a selection of 0 becomes 1.
        /// </summary>
        private void DownBut()
        {
            CurrentStartElement++;

            if (CurrentStartElement > LearnedStory.Count)
                CurrentStartElement = LearnedStory.Count;

            int StartIndex = CurrentStartElement - Count;

            if (StartIndex < 0) StartIndex = 0;
            if (SelectedIndex < StartIndex) SelectedIndex = StartIndex;

            BuildTexts();
            BuildWpis();
        }

        void UpButton_ButtonLeftClick(GameButton e)
        {
            UpBud();
        }

        /// <summary>
        /// Scrolls one entry back, never below Count, so the window start never goes negative. A
        /// selection that ends up below the window moves to its last row: for an end going from 12
        /// to 11, a selection of 11 becomes 10.
        /// </summary>
        private void UpBud()
        {
            CurrentStartElement--;

            if (CurrentStartElement < Count)
                CurrentStartElement = Count;

            int StartIndex = LearnedStory.Count - Count;
            if (StartIndex < 0) StartIndex = 0;



            if (SelectedIndex >= CurrentStartElement)
                SelectedIndex = CurrentStartElement - 1;





            BuildTexts();
            BuildWpis();
        }

        void BackButton_ButtonLeftClick(GameButton e)
        {
            // The guard keeps a second switch from starting while a reload screen is already
            // running.
            if (!GameServices.ReloadScreen.IsActive)
            {
                GameServices.ReloadScreen.SetmenuMode(EMenuMode.LevelChoice, "", "");
            }
            
        }

        public void Update(MyGameTime time)
        {
            var timef = (float)time.ElapsedGameTime.TotalSeconds;

            if (Scene.SceneMode == EGameMode.GameMode)
            {
                this.MyCamera.isWorldEnabled = true;
            }

            GameMouse.isMouseVisible = true;

           

          

            MyCamera.SetPosition(new Vector2(MyCamera.CameraWidth / 2, MyCamera.CameraHeight / 2), false, 0.2f);



            MyMusic.Update();
            MyObiects.Update(time);
            MyObiects.UpdateBackground(time);
            MyObiects.UpdateBgAdditive(time);
            MyObiects.UpdatePureTile(time);
            MyObiects.UpdateTile(time);
            MyObiects.UpdateAdditive(time);
            MyObiects.UpdatePointParticle(time);
            MyObiects.UpdateScreenParticle(time);
            MyObiects.UpdateLight(time);

           


            DiaryBackground.Update(time,true);
           

            DiaryMouse.Update(time);

             // Rebuild is set from outside; resetting the stored wheel value here keeps wheel
             // motion from before the reload from scrolling the new list.
             if(Rebuild)
             {
                 this.BuildData(); Rebuild = false;
                 Lastscrollvalue = GameMouse.ScrrolValue;
             }

             // Only the sign of the wheel change counts, so one frame moves the window at most one
             // entry, however far the wheel turned.
             int ScrollMove = GameMouse.ScrrolValue - Lastscrollvalue;
             if (ScrollMove != 0)
             {
                 if (ScrollMove > 0)
                 {
                     UpBud();
                 }
                 else
                 {
                     DownBut();
                 }
             }
             Lastscrollvalue = GameMouse.ScrrolValue;


            this.DetectColors();

            // An arrow is only updated when the list is longer than one page and the window can
            // still move that way, so its click handler cannot fire at either end.
            if((LearnedStory.Count > Count) && (CurrentStartElement > Count))
            {
                UpButton.Update(time, true);
            }
            if ((LearnedStory.Count > Count) && (CurrentStartElement < LearnedStory.Count))
            {
                DownButton.Update(time, true);
            }

            Text.Update(time);
            for (int i = 0; i < Wpisy.Length; i++)
                Wpisy[i].Update(time);
            
            BackButton.Update(time,true);

            // Escape returns to level choice only in game mode and only when no reload screen is
            // already active.
            if (GameKeyboard.IsKeyDown(Keys.Escape) && Scene.SceneMode == EGameMode.GameMode && (!GameServices.ReloadScreen.IsActive))
            { GameServices.ReloadScreen.SetmenuMode(EMenuMode.LevelChoice,"",""); }
        }
        int Lastscrollvalue = 0;
        /// <summary>
        /// Does nothing when no profile is loaded. Keys that DiarySystem cannot resolve are
        /// skipped, so entry numbers follow resolved entries, not the key list. The selection and
        /// the window reset to the first page.
        /// </summary>
        public void BuildData()
        {
            // wpisy - danye
            
            if(ProfileMenager.CurrentProfile != null)
            {
                List<String> DKList = ProfileMenager.CurrentProfile.DiaryKeysList;
                LearnedStory.Clear();
                for (int i = 0; i < DKList.Count; i++)
                {
                    DiaryItem Dok = DiarySystem.GetItem(DKList[i]);
                    if(Dok != null)
                    LearnedStory.Add(Dok);
                }
                SelectedIndex = 0;
                CurrentStartElement = Count;
                BuildTexts();
                BuildWpis();

                int FontHeigh = 0; // wysokość czcionki
                float MenuMoveInTime = 1f;
                float MoveInSpeedMenu = 0.5f;
                FontHeigh = FontHeigh +(int)((MenuMoveInTime) * MoveInSpeedMenu);
            
            }


            
        }
        /// <summary>
        /// Fills the ten title slots from the window start and shows 1-based numbers, as in "3.
        /// Title"; slots past the end of the list stay cleared.
        /// </summary>
        public void BuildWpis()
        {
            int j = CurrentStartElement - Count;

            if (j < 0) j = 0;

            for (int i = 0; i < Wpisy.Length; i++)
            {
                Wpisy[i].Clear();
                
                int IndexUsableForAccess = i + j;

                if (IndexUsableForAccess < LearnedStory.Count)
                    Wpisy[i].SetMessage((IndexUsableForAccess + 1).ToString() + ". " + LearnedStory[IndexUsableForAccess].Title);
            }
        }

        /// <summary>
        /// With an empty list, or a selection out of range, the panel stays empty, which keeps
        /// CreateText from indexing past the list.
        /// </summary>
        public void BuildTexts()
        {
            Text.Clear(); 
            if(LearnedStory.Count > SelectedIndex)
            Text.SetMessage(CreateText(SelectedIndex));
        }

        /// <summary>
        /// Greedy word wrap to 400 pixels in the big font. Words are split on spaces, embedded
        /// newlines become spaces, and each word is appended with a leading space while the
        /// measured line still fits. When it no longer fits, the line so far is flushed after a
        /// newline and the word starts the next line. The result therefore begins with a newline,
        /// and each line starts with a space. A single word wider than the limit stays alone on an
        /// over-wide line.
        /// </summary>
        public string CreateText(int _ItemIndex)
        {
              string Mess = LearnedStory[_ItemIndex].Text;

              string[] Check = Mess.Split(' ');
              int MaxWidth = 400;
              string istr = "";
              string Row = "";
              for (int i = 0; i < Check.Length; i++)
              {
                  Check[i] = Check[i].Replace("\n", " ");
                  Check[i] = Check[i].TrimStart();

                  string list = istr;
                  
                  list = list + " " + Check[i];


                  Microsoft.Xna.Framework.Vector2 size =  this.FontPar.MeasureString(list);

                  if (size.X > MaxWidth)
                  {
                      Row = Row + "\n" + istr;

                      istr = " " + Check[i];

                  }
                  else
                  {
                      istr = list;
                  }
              }

              Row = Row + "\n" + istr;
              
            

              return Row; 
        }

        /// <summary>
        /// Runs each frame: a hovered row is drawn in SelectedColor if it is the selection and in
        /// MouseOverColor otherwise; rows that are not hovered show SelectedColor for the selection
        /// and NormalColor for the rest.
        /// </summary>
        public void DetectColors()
        {
            Microsoft.Xna.Framework.Rectangle MouseCollisionPoint = new Microsoft.Xna.Framework.Rectangle(DiaryMouse.X, DiaryMouse.Y, 1, 1);

            int StartIndex = CurrentStartElement - Count;
            if (StartIndex < 0) StartIndex = 0;

            for (int i = 0; i < Wpisy.Length; i++)
            {
                int UsableIndex = i + StartIndex;

                if (MouseCollisionPoint.Intersects(TextCollision[i]))
                {
                    if (SelectedIndex == UsableIndex)
                    {
                        Wpisy[i].ObiectColor = SelectedColor;
                    }
                    else
                    {
                        Wpisy[i].ObiectColor = MouseOverColor;
                    }
                }
                else if (SelectedIndex == UsableIndex) 
                {
                    Wpisy[i].ObiectColor = SelectedColor;
                }
                else
                {
                    Wpisy[i].ObiectColor = NormalColor;
                }
            }
        }

        public void Draw(MyGameTime time)
        {
        }
    }
}
