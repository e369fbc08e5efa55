/*
 * Runs a modal dialog that asks for a new profile name for one profile slot. ShowForm deactivates
 * the calling OvnerForm, remembers the slot number and empties the text buffer. While the dialog
 * is shown, Update adds it to the scene and updates both buttons and the keyboard buffer, and Draw
 * renders a dimmed backdrop, the panel and the typed text. Pressing OK creates and saves a profile
 * when the trimmed name is non-empty and differs, ignoring case, from the names in slots 0 to 2.
 * Cancel or a successful OK hides the dialog and reactivates the blocked form.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Cleaner
{
    public class CreateProfileForm : IDrawAbleComponent, IDrawAbleObject, IAreaObject, IObiectColor, IUpdatable
    {
        private GameTexture Bg;
        private GameTexture CreateText;
        private GameTexture CreateField;
        private GameTexture FormBg;
        private GameButton ButOk;
        private GameButton ButCancel;
        private OvnerForm MyForm;
        private Vector2 PCreateText;
        private Vector2 PCreateField;
        private Vector2 PFormBg;
        private Rectangle BgRectangle;
        private OvnerForm BlockedForm;
        public KeyboardBuffer CharBuffer;
        private Vector2 TextPosition;





        public bool IsOvnedNow { get; set; }
        public int Number { get; set; }
        public Rectangle RectArea
        {
            // A fixed 100x100 square at the origin; it does not follow the panel's position.
            get { return new Rectangle(0,0,100,100); }
        }
        public Vector2 Position { get; set; }
        public int SceneLayer{ get; set; }
        public Color ObiectColor { get; set; }
        protected byte minilayer;
        public byte MiniLayer
        {
            get
            {
                return minilayer;
            }
            set
            {
                minilayer = value;
            }
        }





        public void Update(MyGameTime time, bool parametr)
        {
            if (IsOvnedNow)
            {
                // The dialog and its buttons and keyboard input are processed only while
                // IsOvnedNow is true; Draw checks the same flag.
                Scene.AddObject(this);
                ButOk.Update(time, true);
                ButCancel.Update(time, true);
                CharBuffer.Update(time, true);
            }
        }
        public void Draw(MyGameTime time)
        {
            if (IsOvnedNow)
            {
                // The one-pixel texture is stretched over the whole virtual screen in black with
                // alpha 200 of 255, dimming everything behind the panel.
                GameServices.Sprite.Draw(Bg.Texture, BgRectangle, Color.FromNonPremultiplied(0, 0, 0, 200));
                GameServices.Sprite.Draw(FormBg.Texture, PFormBg, null, Color.White, 0f, FormBg.Center, 1, SpriteEffects.None, 0);
                GameServices.Sprite.Draw(CreateText.Texture, PCreateText, null, Color.White, 0f, CreateText.Center, 1, SpriteEffects.None, 0);
                GameServices.Sprite.Draw(CreateField.Texture, PCreateField, null, Color.White, 0f, CreateField.Center, 1, SpriteEffects.None, 0);
                // A "|" is appended to the typed text to act as a caret.
                GameServices.Sprite.DrawString(GameKeyboard.Font[1], CharBuffer.Text+"|", TextPosition, Color.Black);
            }
        }
        public void ChangeParametrs()
        {}





        private Vector2 GetFormPosition()
        {
            // Centre of the virtual resolution, using integer division before the conversion to
            // float.
            return new Vector2(ResolutionMenager.VirtualWidth / 2, ResolutionMenager.VirtualHeight / 2);
        }
        private Rectangle GetScreenRectangle()
        {
            return new Rectangle(0, 0, ResolutionMenager.VirtualWidth, ResolutionMenager.VirtualHeight);
        }



        public void ShowForm(OvnerForm _Form, int _ProfileNumber)
        {
            BlockedForm = _Form;
            Number = _ProfileNumber;
            // _Form must not be null here, unlike in the click handlers, which check BlockedForm
            // before using it.
            BlockedForm.IsActive = false;
            IsOvnedNow = true;
            CharBuffer.Clear();
        }
        public CreateProfileForm()
        {
            Bg = GameServices.StaticMemory.Load<GameTexture>("Effects.pixel");
            CreateText = GameServices.StaticMemory.Load<GameTexture>("Menu.ctekst");
            CreateField = GameServices.StaticMemory.Load<GameTexture>("Menu.cpole");
            FormBg = GameServices.StaticMemory.Load<GameTexture>("Menu.cmain");
            SceneLayer = 10;
            MyForm = new OvnerForm();
            PFormBg = GetFormPosition();
            BgRectangle = GetScreenRectangle();
            // The layout stacks downward from the panel's top edge. The text's top sits 15 px
            // below it, the field's top 10 px below the text, and the buttons' centres 30 px below
            // the field and 130 px either side of the centre.
            PCreateText = new Vector2(PFormBg.X, PFormBg.Y - FormBg.Center.Y + CreateText.Center.Y + 15);
            PCreateField = new Vector2(PFormBg.X, PCreateText.Y + CreateText.Center.Y+CreateField.Center.Y+10);
            ButOk = new GameButton("Menu.but_ok", new Vector2(PFormBg.X-130, PCreateField.Y + CreateField.Center.Y + 30), 1, "ok", MyForm, SceneLayer);
            ButCancel = new GameButton("Menu.but_cancel", new Vector2(PFormBg.X+130, PCreateField.Y + CreateField.Center.Y + 30), 1, "Cancel", MyForm, SceneLayer);
            IsOvnedNow = false;
            ButOk.ButtonLeftClick += new GameButtonLClick(ButOk_ButtonLeftClick);
            ButCancel.ButtonLeftClick += new GameButtonLClick(ButCancel_ButtonLeftClick);
            CharBuffer = new KeyboardBuffer(13);
            // The typed text starts 10 px right of and 9 px below the field's top-left corner.
            TextPosition = new Vector2(PCreateField.X - CreateField.Center.X + 10, PCreateField.Y - CreateField.Center.Y + 9);
        }

        void ButCancel_ButtonLeftClick(GameButton e)
        {
            IsOvnedNow = false;
            if (BlockedForm != null)
            {
                BlockedForm.IsActive = true;
            }
        }

        void ButOk_ButtonLeftClick(GameButton e)
        {
            // Leading and trailing spaces are removed before the name is checked and saved; the
            // duplicate check is done in lower case.
            string p = CharBuffer.Text.Trim();
            string pp = p.ToLower();
            bool jest = false;
            // Checks all three slots, including the one being replaced, so re-entering a name
            // already in that slot is also refused.
            if (pp == ProfileMenager.Profiles[0].ProfileName.ToLower() || pp == ProfileMenager.Profiles[1].ProfileName.ToLower() || pp == ProfileMenager.Profiles[2].ProfileName.ToLower())
            {
                jest = true;
            }
            if (!jest)
            {
                if (p != "")
                {
                    GameProfile nowy = new GameProfile(Number);
                    nowy.ProfileName = p;
                    nowy.IsEmpty = false;
                    // Replaces whatever profile is in the chosen slot and writes that slot out at
                    // once.
                    ProfileMenager.Profiles[Number] = nowy;
                    ProfileMenager.SaveProfile(Number);
                    IsOvnedNow = false;    
                    if (BlockedForm != null)
                    {
                        BlockedForm.IsActive = true;
                    }
                }
                else
                {
                    // An empty name leaves the dialog open with a cleared buffer.
                    CharBuffer.Clear();
                }
            }
            else
            {
                // A duplicate name also just clears the buffer and keeps the dialog open.
                CharBuffer.Clear();
            }
        }
    }
}
