/*
 * Draws a single on-screen message box with a title and body text, either centered at the top of
 * the virtual screen or placed next to the mouse cursor. All state is static: Initialize must run
 * first to create the text buffers and load the one-pixel texture, AddMessage replaces the text
 * and shows the box, the line methods append to it, and Clear hides it. Draw recomputes the box
 * from the current text size and mouse position on every call, so it follows the cursor and grows
 * with added lines.
 */
using System.Text;
using Microsoft.Xna.Framework;
using System;
using Microsoft.Xna.Framework.Graphics;

namespace Cleaner
{
    public static class GameMessage
    {
        /// <summary>
        /// Index into GameKeyboard.Font used for both measuring and drawing; set by each
        /// AddMessage.
        /// </summary>
        private static int FontIndex = 1;
        private static bool IsShowMessage = false;

        private const int OffsetHeight = 5;
        private const int OffsetWidth = 20;
        private const int OnMouseOffset = 10;
        /// <summary>
        /// Multiplies every drawn color, so the whole box fades together.
        /// </summary>
        private static float Alpha = 0.8f;

        private static StringBuilder MessageTitle, Messages;
        private static Rectangle WindowSize;
        private static Vector2 TitleParametrs, MessageParametrs;

        private static Color DefaultTitle = Color.Gold;
        private static Color DefaultMessage = Color.White;
        private static Color MessageColor = Color.Gold;
        private static Color TitleColor = Color.White;

        private static GameTexture WindowTexture;

        private static bool IsOnMouse;

        /// <summary>
        /// Sizes the box to the wider of title and body plus 20 pixels, and to both heights plus
        /// 10. For a 200-pixel body, a 150-pixel title and a virtual width of 1280, the box is 220
        /// wide at X = 640 - 110 = 530, 5 pixels from the top.
        /// </summary>
        private static void CalculateBound()
        {
            try
            {
                MessageParametrs = GameKeyboard.Font[FontIndex].MeasureString(Messages);
                TitleParametrs = GameKeyboard.Font[FontIndex].MeasureString(MessageTitle);
            }
            catch
            {
                // If measuring throws, the text is replaced by an error message in font 0 and
                // measured again; this call also switches FontIndex and the colors used by Draw.
                AddMessage("Text Display Error", "Incorect string Character", false, 0);
                MessageParametrs = GameKeyboard.Font[FontIndex].MeasureString(Messages);
                TitleParametrs = GameKeyboard.Font[FontIndex].MeasureString(MessageTitle);
            }
            int offsetwidth = (int)MessageParametrs.X;
            if (TitleParametrs.X > offsetwidth)
            {
                offsetwidth = (int)TitleParametrs.X;
            }
            offsetwidth += OffsetWidth;
            int height = (int)TitleParametrs.Y + (int)MessageParametrs.Y + OnMouseOffset;
            WindowSize = new Rectangle((ResolutionMenager.VirtualWidth / 2) - (offsetwidth / 2), OffsetHeight, offsetwidth, height);
        }
        private static void CalculateOnMouseBound()
        {
            int ScreenHeight = ResolutionMenager.VirtualHeight, ScreenWidth = ResolutionMenager.VirtualWidth;
            int MouseX = GameMouse.X, MouseY = GameMouse.Y;
            // The screen is split into four quadrants at the cursor; a candidate box must fit
            // wholly inside the quadrant it is placed in.
            Rectangle topleft = new Rectangle(0, 0, MouseX, MouseY);
            Rectangle topright = new Rectangle(MouseX, 0, ScreenWidth - MouseX, MouseY);
            Rectangle bottomleft = new Rectangle(0, MouseY, MouseX, ScreenHeight - MouseY);
            Rectangle bottomright = new Rectangle(MouseX, MouseY, ScreenWidth - MouseX, ScreenHeight - MouseY);

            try
            {
                MessageParametrs = GameKeyboard.Font[FontIndex].MeasureString(Messages);
                TitleParametrs = GameKeyboard.Font[FontIndex].MeasureString(MessageTitle);
            }
            catch
            {
                AddMessage("Text Display Error", "Incorect string Character", true, 0);
                MessageParametrs = GameKeyboard.Font[FontIndex].MeasureString(Messages);
                TitleParametrs = GameKeyboard.Font[FontIndex].MeasureString(MessageTitle);
            }
            int offsetwidth = (int)MessageParametrs.X;
            if (TitleParametrs.X > offsetwidth)
            {
                offsetwidth = (int)TitleParametrs.X;
            }
            offsetwidth += OffsetWidth;
            int height = (int)TitleParametrs.Y + (int)MessageParametrs.Y + OnMouseOffset;
            // The first candidate sits above and to the left of the cursor, 10 pixels away on each
            // axis.
            Rectangle generated = new Rectangle(MouseX - offsetwidth - OnMouseOffset, MouseY - height - OnMouseOffset, offsetwidth, height);

            bool finded = false;
            if (!finded && topleft.Contains(generated))
            {
                WindowSize = generated;
                finded = true;
            }

            // The remaining candidates are tried in order above-right, below-left, below-right,
            // and the first that fits wins. With the cursor at (100, 100) and a 220x60 box,
            // above-left starts at X = -130 and fails, while above-right at (110, 30) fits the
            // top-right quadrant.
            if (!finded)
            {
                generated.X = MouseX + OnMouseOffset;
                generated.Y = MouseY - height - OnMouseOffset;
                if (topright.Contains(generated))
                {
                    WindowSize = generated;
                    finded = true;
                }
            }

            if (!finded)
            {
                generated.X = MouseX - offsetwidth - OnMouseOffset;
                generated.Y = MouseY + OnMouseOffset;
                if (bottomleft.Contains(generated))
                {
                    WindowSize = generated;
                    finded = true;
                }
            }

            if (!finded)
            {
                generated.X = MouseX + OnMouseOffset;
                generated.Y = MouseY + OnMouseOffset;
                if (bottomright.Contains(generated))
                {
                    WindowSize = generated;
                    finded = true;
                }
            }

            // When no corner fits, the box falls back to the top-centered placement used by
            // CalculateBound.
            if (!finded)
            {
                WindowSize = new Rectangle((ResolutionMenager.VirtualWidth / 2) - (offsetwidth / 2), OffsetHeight, offsetwidth, height);
            }
        }

        /// <summary>
        /// Replaces any current message rather than adding to it and resets the colors to a white
        /// body and gold title; Initialize must have run first or the buffers are null.
        /// </summary>
        public static void AddMessage(string _Title, string _Message, bool _IsOnMouse, int _FontIndex)
        {
            ClearMessages();
            MessageTitle.Append(_Title);
            Messages.Append(_Message);
            IsShowMessage = true;
            IsOnMouse = _IsOnMouse;
            FontIndex = _FontIndex;
            MessageColor = DefaultMessage;
            TitleColor = DefaultTitle;
        }
        public static void AddMessage(string _Title, string _Message, bool _IsOnMouse, int _FontIndex, Color _MessageColor, Color _TitleColor)
        {
            ClearMessages();
            MessageTitle.Append(_Title);
            Messages.Append(_Message);
            IsShowMessage = true;
            IsOnMouse = _IsOnMouse;
            FontIndex = _FontIndex;
            MessageColor = _MessageColor;
            TitleColor = _TitleColor;
        }
        /// <summary>
        /// Appends to the current body after a newline; the box height grows on the next Draw.
        /// </summary>
        public static void AddMessageLine(string _Line)
        {
            Messages.Append("\n" + _Line);
        }
        public static void AddTitleLine(string _Line)
        {
            MessageTitle.Append("\n" + _Line);
        }

        /// <summary>
        /// Hides the box and empties both texts; ClearMessages empties them without changing
        /// visibility.
        /// </summary>
        public static void Clear()
        {
            IsShowMessage = false;
            MessageTitle.Clear();
            Messages.Clear();
        }

        private static void ClearMessages()
        {
            MessageTitle.Clear();
            Messages.Clear();
        }

        /// <summary>
        /// Outlines the rectangle with four one-pixel strips from the pixel texture; the bottom and
        /// right strips start at Y + Height and X + Width, one pixel past the filled area.
        /// </summary>
        public static void DrawRectangle(Rectangle obiectrectangle, Color color)
        {
            GameServices.Sprite.Draw(WindowTexture.Texture, new Rectangle(obiectrectangle.X, obiectrectangle.Y, obiectrectangle.Width, 1), color);
            GameServices.Sprite.Draw(WindowTexture.Texture, new Rectangle(obiectrectangle.X, obiectrectangle.Y + obiectrectangle.Height, obiectrectangle.Width, 1), color);
            GameServices.Sprite.Draw(WindowTexture.Texture, new Rectangle(obiectrectangle.X, obiectrectangle.Y, 1, obiectrectangle.Height), color);
            GameServices.Sprite.Draw(WindowTexture.Texture, new Rectangle(obiectrectangle.X + obiectrectangle.Width, obiectrectangle.Y, 1, obiectrectangle.Height), color);
        }

        public static void Draw(MyGameTime time)
        {
            if (IsShowMessage)
            {
                if (!IsOnMouse)
                {
                    CalculateBound();
                }
                else
                {
                    CalculateOnMouseBound();
                }
                // Text starts 5 pixels below the top edge; the title is centered in the box and
                // the body begins 10 pixels from the left, on the line after the title.
                float YPosition = WindowSize.Y + OffsetHeight;
                // Black with alpha 170, scaled by Alpha, gives the translucent background; the
                // outline is drawn last so it sits over the fill.
                GameServices.Sprite.Draw(WindowTexture.Texture, WindowSize, Color.FromNonPremultiplied(0, 0, 0, 170) * Alpha);
                GameServices.Sprite.DrawString(GameKeyboard.Font[FontIndex], MessageTitle, new Vector2(WindowSize.X + (WindowSize.Width / 2) - (TitleParametrs.X / 2), YPosition), TitleColor * Alpha);
                YPosition += TitleParametrs.Y;
                GameServices.Sprite.DrawString(GameKeyboard.Font[FontIndex], Messages, new Vector2(OnMouseOffset + WindowSize.X, YPosition), MessageColor * Alpha);
                DrawRectangle(WindowSize, Color.Gray * Alpha);
            }
        }

        /// <summary>
        /// Must run before any other member is used; it also hides any message.
        /// </summary>
        public static void Initialize()
        {
            IsShowMessage = false;
            Messages = new StringBuilder();
            MessageTitle = new StringBuilder();
            WindowTexture = GameServices.StaticMemory.Load<GameTexture>("Effects.pixel");
            IsOnMouse = false;
        }




    }
}
