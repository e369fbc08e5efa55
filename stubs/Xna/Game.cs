// Stand-in for XNA Framework 4.0 (Microsoft.Xna.Framework): Game, its window, timing and the graphics device manager,
// joined to a real WinForms Form and driven from the WinForms message loop.
using System;
using System.Diagnostics;
using System.Windows.Forms;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Microsoft.Xna.Framework
{
    public class GameTime
    {
        public GameTime(TimeSpan totalGameTime, TimeSpan elapsedGameTime, bool isRunningSlowly)
        {
            TotalGameTime = totalGameTime;
            ElapsedGameTime = elapsedGameTime;
            IsRunningSlowly = isRunningSlowly;
        }

        public TimeSpan TotalGameTime { get; private set; }
        public TimeSpan ElapsedGameTime { get; private set; }
        public bool IsRunningSlowly { get; private set; }
    }

    /// <summary>Holds no services: nothing here asks for one.</summary>
    public class GameServiceContainer : IServiceProvider
    {
        public object GetService(Type serviceType)
        {
            return null;
        }
    }

    public abstract class GameWindow
    {
        public abstract IntPtr Handle { get; }
        public abstract string Title { set; }
    }

    internal sealed class FormGameWindow : GameWindow
    {
        internal readonly Form Form;

        internal FormGameWindow(Form form)
        {
            Form = form;
        }

        public override IntPtr Handle { get { return Form.Handle; } }
        public override string Title { set { Form.Text = value; } }
    }

    /// <summary>
    /// The window is a real Form. Run() calls Initialize (whose base calls LoadContent), shows the form and
    /// runs Update and BeginDraw/Draw/EndDraw from a WinForms timer on the message loop until Exit() or the
    /// form closes. IsActive tells whether the application is the active one: one of its forms (the game window
    /// or another, such as an editor form) is the active window.
    /// </summary>
    public class Game : IDisposable
    {
        /// <summary>1/60 s, the step of the fixed time step.</summary>
        private static readonly TimeSpan TargetElapsedTime = TimeSpan.FromTicks(166667);
        private const int MaxCatchUpSteps = 5;

        private readonly Form form;
        private readonly FormGameWindow window;
        private readonly Timer timer = new Timer();
        private readonly Stopwatch clock = new Stopwatch();
        private GraphicsDeviceManager graphicsManager;
        private long lastTicks;
        private long accumulatedTicks;
        private TimeSpan totalGameTime;
        private bool inTick;
        private bool exiting;
        private bool disposed;

        public Game()
        {
            form = new Form();
            form.FormBorderStyle = FormBorderStyle.FixedSingle;
            form.MaximizeBox = false;
            form.StartPosition = FormStartPosition.CenterScreen;
            form.ClientSize = new System.Drawing.Size(800, 480);
            form.Activated += delegate { UpdateActive(); };
            form.Deactivate += delegate { UpdateActive(); };
            form.FormClosed += delegate { timer.Stop(); };
            window = new FormGameWindow(form);
            IntPtr handle = form.Handle;     // creates the window now, so Control.FromHandle finds the form
            InputState.Install();
            Mouse.WindowHandle = handle;
            Services = new GameServiceContainer();
            Content = new ContentManager(Services, "");
            IsFixedTimeStep = true;
            timer.Interval = 1;     // as often as the timer goes: about every 15 ms
            timer.Tick += delegate { Tick(); };
        }

        public ContentManager Content { get; private set; }
        public GameServiceContainer Services { get; private set; }
        public GameWindow Window { get { return window; } }
        public bool IsActive { get; private set; }
        public bool IsFixedTimeStep { get; set; }

        public GraphicsDevice GraphicsDevice
        {
            get { return graphicsManager == null ? null : graphicsManager.GraphicsDevice; }
        }

        internal Form Form { get { return form; } }

        public event EventHandler<EventArgs> Activated;
        public event EventHandler<EventArgs> Deactivated;

        /// <summary>Checked when the game window's activation changes and on every pass of the loop.</summary>
        private void UpdateActive()
        {
            bool active = System.Windows.Forms.Form.ActiveForm != null;
            if (active == IsActive)
                return;
            IsActive = active;
            if (active)
            {
                if (Activated != null) Activated(this, EventArgs.Empty);
            }
            else
            {
                InputState.ReleaseAll();
                if (Deactivated != null) Deactivated(this, EventArgs.Empty);
            }
        }

        internal void AttachGraphics(GraphicsDeviceManager manager)
        {
            graphicsManager = manager;
        }

        public void Run()
        {
            if (graphicsManager != null)
                graphicsManager.ApplyChanges();
            Initialize();
            if (exiting)
                return;
            clock.Start();
            lastTicks = clock.Elapsed.Ticks;
            timer.Start();
            Application.Run(form);
            timer.Stop();
        }

        public void Exit()
        {
            exiting = true;
            timer.Stop();
            form.Close();
        }

        protected virtual void Initialize()
        {
            LoadContent();
        }

        protected virtual void LoadContent()
        {
        }

        protected virtual void Update(GameTime gameTime)
        {
        }

        protected virtual bool BeginDraw()
        {
            return true;
        }

        protected virtual void Draw(GameTime gameTime)
        {
        }

        protected virtual void EndDraw()
        {
            if (GraphicsDevice != null)
                GraphicsDevice.Present();
        }

        /// <summary>
        /// One pass of the loop. Fixed step: as many Updates of 1/60 s as the time passed allows (none: no pass;
        /// at most MaxCatchUpSteps, the rest is dropped; IsRunningSlowly is set when more than one is due), then
        /// one draw. Variable step: one Update with the real time passed, then one draw.
        /// </summary>
        private void Tick()
        {
            if (inTick || exiting || disposed)
                return;
            inTick = true;
            try
            {
                UpdateActive();
                long now = clock.Elapsed.Ticks;
                accumulatedTicks += now - lastTicks;
                lastTicks = now;
                long step = TargetElapsedTime.Ticks;
                if (IsFixedTimeStep && accumulatedTicks < step)
                    return;

                GameTime time = null;
                if (IsFixedTimeStep)
                {
                    bool slow = accumulatedTicks >= 2 * step;
                    for (int steps = 0; accumulatedTicks >= step && steps < MaxCatchUpSteps && !exiting; steps++)
                    {
                        accumulatedTicks -= step;
                        totalGameTime += TargetElapsedTime;
                        time = new GameTime(totalGameTime, TargetElapsedTime, slow);
                        Update(time);
                    }
                    if (accumulatedTicks >= step)
                        accumulatedTicks = 0;
                }
                else
                {
                    TimeSpan elapsed = TimeSpan.FromTicks(accumulatedTicks);
                    accumulatedTicks = 0;
                    totalGameTime += elapsed;
                    time = new GameTime(totalGameTime, elapsed, false);
                    Update(time);
                }

                if (!exiting && BeginDraw())
                {
                    Draw(time);
                    EndDraw();
                }
                InputState.EndFrame();
            }
            finally
            {
                inTick = false;
            }
        }

        public void Dispose()
        {
            if (disposed)
                return;
            disposed = true;
            timer.Dispose();
            Content.Dispose();
            form.Dispose();
        }
    }

    public class GraphicsDeviceManager
    {
        private readonly Game game;
        private readonly GraphicsDevice device;

        public GraphicsDeviceManager(Game game)
        {
            this.game = game;
            PreferredBackBufferWidth = 800;
            PreferredBackBufferHeight = 480;
            SynchronizeWithVerticalRetrace = true;
            PresentationParameters pp = new PresentationParameters();
            pp.BackBufferWidth = PreferredBackBufferWidth;
            pp.BackBufferHeight = PreferredBackBufferHeight;
            pp.DeviceWindowHandle = game.Window.Handle;
            pp.PresentationInterval = PresentInterval.One;
            device = new GraphicsDevice(pp);
            game.AttachGraphics(this);
        }

        public GraphicsDevice GraphicsDevice { get { return device; } }
        public int PreferredBackBufferWidth { get; set; }
        public int PreferredBackBufferHeight { get; set; }
        public bool IsFullScreen { private get; set; }
        public bool SynchronizeWithVerticalRetrace { private get; set; }

        /// <summary>
        /// Puts the device back on the game window with the preferred back buffer size, and sizes the window:
        /// full screen makes it a borderless window over the whole screen, windowed gives it that client size.
        /// </summary>
        public void ApplyChanges()
        {
            Form form = game.Form;
            if (IsFullScreen)
            {
                form.FormBorderStyle = FormBorderStyle.None;
                form.MinimumSize = Screen.FromControl(form).Bounds.Size;     // Mono keeps the fixed border's size otherwise
                form.Bounds = Screen.FromControl(form).Bounds;
            }
            else
            {
                form.FormBorderStyle = FormBorderStyle.FixedSingle;
                form.MinimumSize = System.Drawing.Size.Empty;
                form.ClientSize = new System.Drawing.Size(PreferredBackBufferWidth, PreferredBackBufferHeight);
            }

            PresentationParameters pp = device.PresentationParameters.Clone();
            pp.BackBufferWidth = PreferredBackBufferWidth;
            pp.BackBufferHeight = PreferredBackBufferHeight;
            pp.DeviceWindowHandle = game.Window.Handle;
            pp.IsFullScreen = IsFullScreen;
            pp.PresentationInterval = SynchronizeWithVerticalRetrace ? PresentInterval.One : PresentInterval.Immediate;
            device.Reset(pp);
        }
    }
}
