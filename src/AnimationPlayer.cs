/*
 * Drives frame-by-frame playback of sprite-strip animations and draws the current frame. A call to
 * PlayAnimation, PlayJumpAnimation or PlaySpikes picks an Animation and sets PlayerMode. Each
 * tick, UpdatePlayer advances frameindex (and NextIndex in the chained modes) by accumulated
 * milliseconds, and Draw then renders the frame chosen by that same mode. Nothing advances or
 * draws until a start call has set playedanimation. The chained modes treat frameindex equal to
 * FramesCount as the signal that the first animation is done and the second should be drawn.
 * Because this is a struct, state only persists when callers change the stored instance, not a
 * copy.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Cleaner
{
    public struct AnimationPlayer
    {
        /// <summary>
        /// The Animation currently shown; null until a start call, and every update and draw method
        /// does nothing while it is null.
        /// </summary>
        Animation playedanimation;
        /// <summary>
        /// Index of the current frame in playedanimation. In PlayNext and PlayChange modes it is
        /// left at FramesCount after the last frame, to mark the switch to NextAnimation.
        /// </summary>
        int frameindex;

        /// <summary>
        /// Milliseconds accumulated since the last frame step. It is compared against FrameTime and
        /// reset to 0 rather than reduced by FrameTime, so leftover time is dropped and at most one
        /// step happens per update.
        /// </summary>
        float MyTime;
        /// <summary>
        /// Selects which Update and draw method UpdatePlayer and Draw dispatch to; any value
        /// outside the five handled cases updates and draws nothing.
        /// </summary>
        public EPlayMode PlayerMode;
        /// <summary>
        /// Only 1.0f and -1.0f, compared exactly, move the frame in PlayDirection mode: 1 steps
        /// backwards and -1 forwards.
        /// </summary>
        public float Direction;
        /// <summary>
        /// Second animation shown after the first in PlayNext and PlayChange modes; it must be
        /// non-null there because its fields are read without a check.
        /// </summary>
        Animation NextAnimation;

        /// <summary>
        /// Frame of NextAnimation being drawn: counts up from 0 in PlayNext mode and down from its
        /// last frame in PlayChange mode.
        /// </summary>
        int NextIndex;
        /// <summary>
        /// Set when a non-looping Normal animation clamps on its last frame, or when PlayChange has
        /// counted NextIndex down past 0.
        /// </summary>
        public bool IsFinished;
        /// <summary>
        /// Set each time a looping Normal animation wraps back to frame 0; only a start call clears
        /// it.
        /// </summary>
        public bool IsFinishedLoop;
        /// <summary>
        /// Set in PlayChange mode once the first animation steps past its last frame.
        /// </summary>
        public bool IsFinished_1;
        /// <summary>
        /// Lets PlayAnimation(Animation) and PlayJumpAnimation restart the animation already
        /// playing; those calls clear it again.
        /// </summary>
        public bool Restart;
        public bool Rotation;
        /// <summary>
        /// True while PlayNext mode is still stepping through the first animation, false once
        /// NextAnimation is showing.
        /// </summary>
        public bool IsPlayFirst;
        /// <summary>
        /// Stored by every PlaySpikes start call, even a repeated one, and read on each spikes
        /// update to choose the stepping direction.
        /// </summary>
        public bool LastFps;
        /// <summary>
        /// True once spikes playback has stepped down to frame 0, false once it has stepped up to
        /// the last frame.
        /// </summary>
        public bool SpikesUp;
        /// <summary>
        /// Set in PlayChange mode when the first animation reaches its last frame, one step before
        /// IsFinished_1.
        /// </summary>
        public bool OstatniaKlatka;
        public Animation PlayedAnimation
        {
            get { return playedanimation; }
        }
        public int FrameIndex
        {
            get { return frameindex; }
        }
        #region Metody Klasy
        #region Inicjalizowanie Animacji
        /// <summary>
        /// Starts looping or one-shot playback in Normal mode. A repeated call with the animation
        /// already playing returns at once, so it can be called every tick without resetting
        /// progress unless Restart is set.
        /// </summary>
        public void PlayAnimation(Animation _Animation)
        {

            if (PlayedAnimation == _Animation && !Restart)
            {
                return;
            }
            playedanimation = _Animation;
            frameindex = 0;
            MyTime = 0;
            PlayerMode = EPlayMode.Normal;
            IsFinished = false;
            IsPlayFirst = false;
            Restart = false;
            IsFinishedLoop = false;
        }
        /// <summary>
        /// Plays _Animation once, then shows _NextAnimation from frame 0, either looping it or
        /// holding its last frame. Repeated calls with the same first animation are ignored
        /// regardless of Restart, and IsFinished is left as it was.
        /// </summary>
        public void PlayAnimation(Animation _Animation, Animation _NextAnimation)
        {

            if (PlayedAnimation == _Animation)
            {
                return;
            }
            playedanimation = _Animation;
            frameindex = 0;
            MyTime = 0;
            PlayerMode = EPlayMode.PlayNext;
            NextAnimation = _NextAnimation;
            NextIndex = 0;
            IsPlayFirst = false;

        }

        /// <summary>
        /// Starts PlayDirection mode; the frame then wraps in whichever direction Direction gives,
        /// and Update can change that later without restarting.
        /// </summary>
        public void PlayAnimation(Animation _Animation, float _Direction)
        {
            if (PlayedAnimation == _Animation)
            {
                return;
            }
            playedanimation = _Animation;
            frameindex = 0;
            MyTime = 0;
            PlayerMode = EPlayMode.PlayDirection;
            Direction = _Direction;
            IsPlayFirst = false;
        }
        /// <summary>
        /// Plays _Animation once, then shows _NextAnimation backwards from its last frame to frame
        /// 0. _Finished presets IsFinished, IsFinished_1 and OstatniaKlatka.
        /// NextAnimation.FramesCount is read immediately, so a null next animation throws here.
        /// </summary>
        public void PlayAnimation(Animation _Animation, Animation _NextAnimation, bool _Finished)
        {
            if (PlayedAnimation == _Animation)
            {
                return;
            }

            playedanimation = _Animation;
            frameindex = 0;
            MyTime = 0;
            PlayerMode = EPlayMode.PlayChange;
            NextAnimation = _NextAnimation;
            NextIndex = NextAnimation.FramesCount - 1;
            IsFinished = _Finished;
            IsFinished_1 = _Finished;
            OstatniaKlatka = _Finished;
            IsPlayFirst = false;
            IsFinishedLoop = false;
            Restart = false;
        }
        /// <summary>
        /// Same setup as the three-argument PlayChange overload with _Finished false, except that
        /// Restart lets it restart the animation already playing.
        /// </summary>
        public void PlayJumpAnimation(Animation _Animation, Animation _NextAnimation)
        {
            if (PlayedAnimation == _Animation && !Restart)
            {
                return;
            }
            playedanimation = _Animation;
            frameindex = 0;
            MyTime = 0;
            PlayerMode = EPlayMode.PlayChange;
            NextAnimation = _NextAnimation;
            NextIndex = NextAnimation.FramesCount - 1;
            IsFinished = false;
            IsFinished_1 = false;
            OstatniaKlatka = false;
            Restart = false;
            IsPlayFirst = false;
            IsFinishedLoop = false;
        }
        /// <summary>
        /// The starting frame matches where spikes playback comes to rest. Visible starts at 0,
        /// where the down-stepping update stays; hidden starts at the last frame, where the
        /// up-stepping update stays. A repeated call with the same animation still updates LastFps,
        /// which reverses the stepping direction without a reset.
        /// </summary>
        public void PlaySpikes(Animation _Animation, bool _Visible)
        {
            LastFps = _Visible;
            if (PlayedAnimation == _Animation)
            {
                return;
            }
            playedanimation = _Animation;
            if (_Visible)
            {
                frameindex = 0;
            }
            else
            {
                frameindex = playedanimation.FramesCount - 1;
            }
            MyTime = 0;
            PlayerMode = EPlayMode.Spikes;
            IsFinished = false;
            IsFinished_1 = false;
            Restart = false;
            IsPlayFirst = false;
            IsFinishedLoop = false;
            SpikesUp = false;
        }
        #endregion

        #region Update Gry

        /// <summary>
        /// Only changes Direction, which PlayDirection mode reads at its next frame step.
        /// </summary>
        public void Update(float YDirection)
        {
            Direction = YDirection;
        }
        /// <summary>
        /// Advances the active mode by one tick; call it once per game update, before Draw.
        /// </summary>
        public void UpdatePlayer(MyGameTime time)
        {
            switch (PlayerMode)
            {
                case EPlayMode.Normal: UpdatePlayNormal(time);
                    break;
                case EPlayMode.Spikes: UpdatePlaySpikes(time);
                    break;
                case EPlayMode.PlayNext: UpdatePlayNext(time);
                    break;
                case EPlayMode.PlayDirection: UpdatePlayDirection(time);
                    break;
                case EPlayMode.PlayChange: UpdatePlayChange(time);
                    break;
            }
        }
        /// <summary>
        /// Example with a first animation of 3 frames: frameindex steps to 1, then 2 (setting
        /// OstatniaKlatka), then 3 (setting IsFinished_1). From then on NextIndex counts down once
        /// per NextAnimation.FrameTime. When it drops below 0 it is clamped to 0 in the same call,
        /// so Draw never sees -1, and IsFinished is set.
        /// </summary>
        public void UpdatePlayChange(MyGameTime time)
        {
            if (playedanimation != null)
            {
                MyTime += (float)time.ElapsedGameTime.TotalMilliseconds;
                // Once past the first animation, timing follows NextAnimation.FrameTime instead.
                if (frameindex >= playedanimation.FramesCount)
                {
                    if (MyTime >= NextAnimation.FrameTime)
                    {
                        MyTime = 0;
                        NextIndex--;
                    }
                    if (NextIndex < 0)
                    {
                        NextIndex = 0;
                        IsFinished = true;
                    }
                }
                else if (MyTime >= playedanimation.FrameTime)
                {
                    MyTime = 0;
                    frameindex++;
                    if (frameindex >= playedanimation.FramesCount)
                    {
                        IsFinished_1 = true;
                    }
                    if (FrameIndex == playedanimation.FramesCount - 1)
                    {
                        OstatniaKlatka = true;
                    }
                }
            }
        }
        /// <summary>
        /// Wraps at both ends, so playback loops regardless of IsLooping; for example, with 4
        /// frames and Direction 1 the index runs 0, 3, 2, 1, 0.
        /// </summary>
        public void UpdatePlayDirection(MyGameTime time)
        {
            if (playedanimation != null)
            {
                MyTime += (float)time.ElapsedGameTime.TotalMilliseconds;
                if (MyTime >= playedanimation.FrameTime)
                {
                    MyTime = 0;
                    if (Direction == 1.0f)
                    {
                        frameindex--;
                        if (frameindex < 0)
                        {
                            frameindex = playedanimation.FramesCount - 1;
                        }
                    }
                    else if (Direction == -1.0f)
                    {
                        frameindex++;
                        if (frameindex >= playedanimation.FramesCount)
                        {
                            frameindex = 0;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Example with a non-looping NextAnimation of 3 frames: after the first animation ends,
        /// NextIndex goes 1, 2, then 3 is clamped back to 2, holding the last frame. If it loops, 3
        /// returns to 0 instead.
        /// </summary>
        public void UpdatePlayNext(MyGameTime time)
        {
            if (playedanimation != null)
            {
                MyTime += (float)time.ElapsedGameTime.TotalMilliseconds;
                if (frameindex >= playedanimation.FramesCount)
                {
                    IsPlayFirst = false;
                    if (MyTime >= NextAnimation.FrameTime)
                    {
                        MyTime = 0;
                        NextIndex++;
                    }
                    if (NextIndex >= NextAnimation.FramesCount)
                    {
                        if (NextAnimation.IsLooping)
                        {
                            NextIndex = 0;
                        }
                        else
                            NextIndex = NextAnimation.FramesCount - 1;
                    }
                }
                else if (MyTime >= playedanimation.FrameTime)
                {
                    MyTime = 0;
                    frameindex++;
                    IsPlayFirst = true;
                }
            }
        }
        /// <summary>
        /// Example with 4 frames of 100 ms: each update that brings MyTime to 100 or more steps the
        /// frame. The step to 4 is caught in the same call; it becomes 0 with IsFinishedLoop if
        /// looping, or stays at 3 with IsFinished otherwise.
        /// </summary>
        public void UpdatePlayNormal(MyGameTime time)
        {
            if (playedanimation != null)
            {
                MyTime += (float)time.ElapsedGameTime.TotalMilliseconds;
                if (MyTime >= playedanimation.FrameTime)
                {
                    MyTime = 0;
                    frameindex++;
                }
                // Checked in the same call as the increment, so Draw never receives an index equal
                // to FramesCount.
                if (frameindex >= playedanimation.FramesCount)
                {
                    if (playedanimation.IsLooping)
                    {
                        frameindex = 0;
                        IsFinishedLoop = true;
                    }
                    else
                    {
                        frameindex = playedanimation.FramesCount - 1;
                        IsFinished = true;
                    }
                }
            }
        }
        /// <summary>
        /// Steps toward frame 0 while LastFps is true and toward the last frame otherwise. It
        /// clamps and updates SpikesUp at each end and does not wrap.
        /// </summary>
        public void UpdatePlaySpikes(MyGameTime time)
        {
            if (playedanimation != null)
            {
                MyTime += (float)time.ElapsedGameTime.TotalMilliseconds;

                if (MyTime >= playedanimation.FrameTime)
                {
                    MyTime = 0;
                    if (LastFps)
                    {
                        frameindex--;
                        // Using <= means SpikesUp is set on the same step that lands on frame 0.
                        if (frameindex <= 0)
                        {
                            frameindex = 0;
                            SpikesUp = true;
                        }
                    }
                    else
                    {
                        frameindex++;
                        if (frameindex >= playedanimation.FramesCount)
                        {
                            frameindex = playedanimation.FramesCount - 1;
                            SpikesUp = false;
                        }
                    }
                }
            }
        }
        #endregion
        #region draw Method
        /// <summary>
        /// The source rectangle picks one frame from a horizontal strip at x = index * FrameWidth,
        /// y = 0. Subtracting Camera.World gives screen coordinates, and FrameCenter as origin
        /// makes _Position the point that rotation and scale pivot around.
        /// </summary>
        public void PlayChange(MyGameTime time, Vector2 _Position, SpriteEffects _Effect, Color _Color, float _Scale = 1.0f, float _Rotation = 0.0f)
        {
            if (playedanimation != null)
            {
                // frameindex at FramesCount means the first animation is done, so the
                // NextAnimation frame at NextIndex is drawn instead.
                if (frameindex >= playedanimation.FramesCount)
                {
                    Rectangle rectangle = new Rectangle(NextIndex * NextAnimation.FrameWidth, 0, NextAnimation.FrameWidth, NextAnimation.FrameHeight);
                    GameServices.Sprite.Draw(NextAnimation.MyTexture.Texture, _Position - Camera.World, rectangle, _Color, _Rotation, NextAnimation.FrameCenter, _Scale, _Effect, 0);
                }
                else
                {
                    Rectangle rectangle = new Rectangle(frameindex * playedanimation.FrameWidth, 0, playedanimation.FrameWidth, playedanimation.FrameHeight);
                    GameServices.Sprite.Draw(playedanimation.MyTexture.Texture, _Position - Camera.World, rectangle, _Color, _Rotation, playedanimation.FrameCenter, _Scale, _Effect, 0);
                }
            }

        }
        public void PlayDirection(MyGameTime time, Vector2 _Position, SpriteEffects _Effect, Color _Color, float _Scale = 1.0f, float _Rotation = 0.0f)
        {
            if (playedanimation != null)
            {
                Rectangle rectangle = new Rectangle(frameindex * playedanimation.FrameWidth, 0, playedanimation.FrameWidth, playedanimation.FrameHeight);
                GameServices.Sprite.Draw(playedanimation.MyTexture.Texture, _Position - Camera.World, rectangle, _Color, _Rotation, playedanimation.FrameCenter, _Scale, _Effect, 0);
            }
        }
        /// <summary>
        /// Frame choice is the same as in PlayChange; only the way NextIndex is advanced differs
        /// between the two modes.
        /// </summary>
        public void PlayNext(MyGameTime time, Vector2 _Position, SpriteEffects _Effect, Color _Color, float _Scale = 1.0f, float _Rotation = 0.0f)
        {
            if (playedanimation != null)
            {
                if (frameindex >= playedanimation.FramesCount)
                {
                    Rectangle rectangle = new Rectangle(NextIndex * NextAnimation.FrameWidth, 0, NextAnimation.FrameWidth, NextAnimation.FrameHeight);
                    GameServices.Sprite.Draw(NextAnimation.MyTexture.Texture, _Position - Camera.World, rectangle, _Color, _Rotation, NextAnimation.FrameCenter, _Scale, _Effect, 0);
                }
                else
                {
                    Rectangle rectangle = new Rectangle(frameindex * playedanimation.FrameWidth, 0, playedanimation.FrameWidth, playedanimation.FrameHeight);
                    GameServices.Sprite.Draw(playedanimation.MyTexture.Texture, _Position - Camera.World, rectangle, _Color, _Rotation, playedanimation.FrameCenter, _Scale, _Effect, 0);
                }
            }
        }
        public void PlayNormal(MyGameTime time, Vector2 _Position, SpriteEffects _Effect, Color _Color, float _Scale = 1.0f, float _Rotation = 0.0f)
        {
            if (playedanimation != null)
            {
                Rectangle rectangle = new Rectangle(frameindex * playedanimation.FrameWidth, 0, playedanimation.FrameWidth, playedanimation.FrameHeight);
                GameServices.Sprite.Draw(playedanimation.MyTexture.Texture, _Position - Camera.World, rectangle, _Color, _Rotation, playedanimation.FrameCenter, _Scale, _Effect, 0);
            }
        }
        public void PlaySpikes(MyGameTime time, Vector2 _Position, SpriteEffects _Effect, Color _Color, float _Scale = 1.0f, float _Rotation = 0.0f)
        {
            if (playedanimation != null)
            {
                Rectangle rectangle = new Rectangle(frameindex * playedanimation.FrameWidth, 0, playedanimation.FrameWidth, playedanimation.FrameHeight);
                GameServices.Sprite.Draw(playedanimation.MyTexture.Texture, _Position - Camera.World, rectangle, _Color, _Rotation, playedanimation.FrameCenter, _Scale, _Effect, 0);
            }
        }
        /// <summary>
        /// Uses the same mode dispatch as UpdatePlayer, so the draw method always matches how the
        /// indices were advanced.
        /// </summary>
        public void Draw(MyGameTime time, Vector2 _Position, SpriteEffects _Effect, Color _Color, float _Scale = 1.0f, float _Rotation = 0.0f)
        {
            switch (PlayerMode)
            {
                case EPlayMode.Normal: PlayNormal(time, _Position, _Effect, _Color, _Scale, _Rotation);
                    break;
                case EPlayMode.Spikes: PlaySpikes(time, _Position, _Effect, _Color, _Scale, _Rotation);
                    break;
                case EPlayMode.PlayNext: PlayNext(time, _Position, _Effect, _Color, _Scale, _Rotation);
                    break;
                case EPlayMode.PlayDirection: PlayDirection(time, _Position, _Effect, _Color, _Scale, _Rotation);
                    break;
                case EPlayMode.PlayChange: PlayChange(time, _Position, _Effect, _Color, _Scale, _Rotation);
                    break;
            }
        }

        #endregion
        #endregion


    }
}
