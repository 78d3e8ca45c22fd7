// Stand-in for the Logitech G15 LCD library (Mtn.LgLcdFramework): the keyboard's 160x43 LCD and
// its soft keys are a device that is not rebuilt here. Draw() renders the active screen into
// lcd.png in the working folder, and the soft keys are read from standard input, one name a line
// (Configure, Context, Menu).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.Threading;

namespace Mtn.LgLcdFramework
{
    public enum LcdButton
    {
        Configure,
        Context,
        Menu
    }

    public enum LcdPriority
    {
        Background,
        Normal
    }

    public delegate void SoftButtonDownEventHandler(LcdButton buttons);

    public delegate void SoftButtonUpEventHandler(LcdButton buttons);

    public delegate void ConfigureEventHandler();

    /// <summary>
    /// The application's connection to the LCD: its screens, and the soft keys.
    /// </summary>
    public class LcdOutput
    {
        private readonly Dictionary<string, LcdManager> screens = new Dictionary<string, LcdManager>();

        public event SoftButtonDownEventHandler SoftButtonDown;
        public event SoftButtonUpEventHandler SoftButtonUp;
        /// <summary>
        /// Raised by the LCD manager's own configure button, which this stand-in does not have.
        /// </summary>
        public event ConfigureEventHandler Configure;

        public string LcdApplicationName { get; set; }

        public LcdPriority Priority { get; set; }

        public LcdManager ActiveScreen { get; set; }

        public bool IsConnected { get; private set; }

        public LcdManager this[string name]
        {
            get { return screens[name]; }
        }

        public void AddScreen(LcdManager screen, string name)
        {
            screens[name] = screen;
        }

        public void RemoveAllScreens()
        {
            screens.Clear();
            ActiveScreen = null;
        }

        /// <summary>
        /// Connects to the device: from now on each line of standard input presses a soft key.
        /// </summary>
        public void Initialise()
        {
            IsConnected = true;
            Thread keys = new Thread(ReadKeys);
            keys.IsBackground = true;
            keys.Start();
        }

        private void ReadKeys()
        {
            string line;
            while ((line = Console.In.ReadLine()) != null)
            {
                LcdButton button;
                if (!Enum.TryParse(line.Trim(), true, out button))
                {
                    Console.WriteLine("Soft keys: Configure, Context, Menu");
                    continue;
                }
                SoftButtonDown?.Invoke(button);
                SoftButtonUp?.Invoke(button);
            }
        }

        /// <summary>
        /// Time-driven controls would move on here; the program's controls have none.
        /// </summary>
        public void Update(DateTime now)
        {
        }

        /// <summary>
        /// Renders the active screen's visible controls in the order they were added, black on
        /// white, and writes the frame to lcd.png.
        /// </summary>
        public void Draw()
        {
            lock (screens)
            {
                if (ActiveScreen == null)
                {
                    return;
                }
                using (Bitmap frame = new Bitmap(160, 43))
                {
                    using (Graphics g = Graphics.FromImage(frame))
                    {
                        g.Clear(Color.White);
                        g.TextRenderingHint = TextRenderingHint.SingleBitPerPixelGridFit;
                        foreach (LcdControl control in ActiveScreen.Controls)
                        {
                            if (control.Visible)
                            {
                                control.Draw(g);
                            }
                        }
                    }
                    frame.Save("lcd.png", ImageFormat.Png);
                }
            }
        }
    }

    /// <summary>
    /// One screen: the controls drawn on it.
    /// </summary>
    public class LcdManager
    {
        internal readonly List<LcdControl> Controls = new List<LcdControl>();

        public void Add(LcdControl control)
        {
            Controls.Add(control);
        }
    }

    public abstract class LcdControl
    {
        public Point Origin { get; set; }

        public Size Size { get; set; }

        public bool Visible { get; set; }

        /// <summary>
        /// Drawn over what lies below it; the screen is white, so every control draws that way.
        /// </summary>
        public bool Transparent { get; set; }

        public void Initialise()
        {
            Visible = true;
        }

        internal abstract void Draw(Graphics g);
    }

    public class LcdText : LcdControl
    {
        private Font font;
        private Font pixelFont;

        public string Text { get; set; }

        /// <summary>
        /// The LCD has 72 dots an inch, so a font's size in points is its height in pixels: the
        /// text is drawn with that pixel font, made once here.
        /// </summary>
        public Font Font
        {
            get { return font; }
            set
            {
                font = value;
                pixelFont = new Font(value.FontFamily, value.Size, value.Style, GraphicsUnit.Pixel);
            }
        }

        public StringFormat TextFormat { get; } = new StringFormat();

        internal override void Draw(Graphics g)
        {
            g.DrawString(Text, pixelFont, Brushes.Black, new RectangleF(Origin, Size), TextFormat);
        }
    }

    public class LcdBitmap : LcdControl
    {
        public Bitmap Bitmap { get; set; }

        /// <summary>
        /// The width shown: the bitmap is cut off from the right.
        /// </summary>
        public int Width
        {
            get { return Size.Width; }
            set { Size = new Size(value, Size.Height); }
        }

        internal override void Draw(Graphics g)
        {
            if (Width > 0)
            {
                Rectangle shown = new Rectangle(0, 0, Width, Size.Height);
                g.DrawImage(Bitmap, new Rectangle(Origin, shown.Size), shown, GraphicsUnit.Pixel);
            }
        }
    }
}
