/*
 * A modal "delete profile" confirmation dialog. ShowForm records which profile slot is targeted,
 * switches off the calling OvnerForm and makes the dialog visible. While it is visible, Update
 * passes the dialog to Scene.AddInterface each frame and updates its OK and Cancel buttons, and
 * Draw darkens the whole virtual screen before drawing the centred panel and its text. OK replaces
 * that profile slot with a fresh GameProfile and saves it. Both buttons hide the dialog and switch
 * the blocked form back on.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
namespace Cleaner
{
    public class DeleteProfileForm : IDrawAbleComponent
    {
        GameTexture Bg;
        GameTexture DelText;
        GameTexture FormBg;
        Rectangle BgRectangle;
        /// <summary>
        /// True only between ShowForm and a button click; Update and Draw do nothing while it is
        /// false.
        /// </summary>
        public bool IsOvnedNow { get; set; }
        public int Number { get; set; }
        Vector2 FormPosition;
        Vector2 DelTextPosition;

        /// <summary>
        /// The buttons are created against this dialog-owned form, not against BlockedForm, which
        /// ShowForm switches off.
        /// </summary>
        OvnerForm MyForm;
        GameButton ButOk;
        GameButton ButCancel;

        /// <summary>
        /// Stays null until the first ShowForm call, which is why the click handlers check it
        /// before using it.
        /// </summary>
        OvnerForm BlockedForm;

        public Rectangle RectArea { get { return new Rectangle(0, 0, 100, 100); } }

        public Vector2 Position { get; set; }

        public int SceneLayer { get; set; }

        public Color ObiectColor { get; set; }
        protected byte minilayer;

        public byte MiniLayer { get { return minilayer; } set { minilayer = value; } }

        public void Update(MyGameTime time, bool parametr)
        {
            if (IsOvnedNow)
            {
                // The dialog is passed to Scene.AddInterface on every visible frame, not once, so
                // it has to keep going through Update for as long as it is shown.
                Scene.AddInterface(this);
                ButOk.Update(time, true);
                ButCancel.Update(time, true);
            }
        }

        public void Draw(MyGameTime time)
        {
            if (IsOvnedNow)
            {
                // The single-pixel texture is stretched over the full virtual screen, tinted black
                // at alpha 200 of 255, to dim whatever lies behind the panel.
                GameServices.Sprite.Draw(Bg.Texture, BgRectangle, Color.FromNonPremultiplied(0, 0, 0, 200));
                GameServices.Sprite.Draw(FormBg.Texture, FormPosition, null, Color.White, 0, FormBg.Center, 1, SpriteEffects.None, 0);
                GameServices.Sprite.Draw(DelText.Texture, DelTextPosition, null, Color.White, 0, DelText.Center, 1, SpriteEffects.None, 0);
            }
        }

        public void ChangeParametrs()
        {

        }

        Vector2 GetFormPosition()
        {
            return new Vector2(ResolutionMenager.VirtualWidth / 2, ResolutionMenager.VirtualHeight / 2);
        }

        Rectangle GetScreenRectangle()
        {
            return new Rectangle(0, 0, ResolutionMenager.VirtualWidth, ResolutionMenager.VirtualHeight);
        }

        /// <summary>
        /// _Form must not be null, because it is dereferenced straight away; _ProfileNumber is
        /// later used as an index into ProfileMenager.Profiles.
        /// </summary>
        public void ShowForm(OvnerForm _Form, int _ProfileNumber)
        {
            BlockedForm = _Form;
            Number = _ProfileNumber;
            BlockedForm.IsActive = false;
            IsOvnedNow = true;
        }

        public DeleteProfileForm()
        {
            Bg = GameServices.StaticMemory.Load<GameTexture>("Effects.pixel");
            DelText = GameServices.StaticMemory.Load<GameTexture>("Menu.dtekst");
            FormBg = GameServices.StaticMemory.Load<GameTexture>("Menu.dmain");
            SceneLayer = 10;
            MyForm = new OvnerForm();
            FormPosition = GetFormPosition();
            BgRectangle = GetScreenRectangle();
            // The text's top edge sits 15 units below the panel's top edge. For example, with
            // FormPosition.Y 360, FormBg.Center.Y 150 and DelText.Center.Y 40, the text centre is
            // 360-150+40+15 = 265. The buttons go 30 below the text's bottom edge, at 265+40+30 =
            // 335, one 100 left of centre and one 100 right.
            DelTextPosition = new Vector2(FormPosition.X, FormPosition.Y - FormBg.Center.Y + DelText.Center.Y + 15);
            ButOk = new GameButton("Menu.but_ok", new Vector2(FormPosition.X - 100, DelTextPosition.Y + DelText.Center.Y + 30), 1, "ok",MyForm,SceneLayer);
            ButCancel = new GameButton("Menu.but_cancel", new Vector2(FormPosition.X + 100, DelTextPosition.Y + DelText.Center.Y + 30), 1, "Cancel", MyForm, SceneLayer);
            IsOvnedNow = false;

            ButOk.ButtonLeftClick += new GameButtonLClick(ButOk_ButtonLeftClick);
            ButCancel.ButtonLeftClick += new GameButtonLClick(ButCancel_ButtonLeftClick);
        }

        void ButCancel_ButtonLeftClick(GameButton e)
        {
            IsOvnedNow = false;
            if (BlockedForm != null)
                BlockedForm.IsActive = true;
        }

        void ButOk_ButtonLeftClick(GameButton e)
        {
            // The slot is overwritten with a new profile for the same number, and that is then
            // saved, so the "delete" is a reset to defaults that is written to storage.
            ProfileMenager.Profiles[Number] =new GameProfile(Number);
            ProfileMenager.SaveProfile(Number);

            IsOvnedNow = false;
            if (BlockedForm != null)
                BlockedForm.IsActive = true;
        }
    }
}
