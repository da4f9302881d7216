// Replacement of the Small Basic library for this program: the graphics window, a real Windows
// Forms window on its own UI thread, shown on first use, with a persistent canvas it paints.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace Microsoft.SmallBasic.Library
{
    public static class GraphicsWindow
    {
        private static readonly object sync = new object();
        private static readonly object starting = new object();
        private static readonly Dictionary<string, Color> colors = Enum.GetValues(typeof(KnownColor)).Cast<KnownColor>()
            .ToDictionary(known => known.ToString(), Color.FromKnownColor, StringComparer.OrdinalIgnoreCase);
        private static Form form;
        private static Canvas canvas;
        private static Bitmap bitmap;
        private static bool dirty;
        private static Primitive backgroundColor = "White";

        /// <summary>
        /// Only a setter in this stub, unlike Small Basic, whose Title, Left, Top, Width, Height
        /// and CanResize can also be read.
        /// </summary>
        public static Primitive Title
        {
            set => Invoke(() => form.Text = value.ToString());
        }

        public static Primitive Left
        {
            set => Invoke(() => form.Left = (int)value.Number);
        }

        public static Primitive Top
        {
            set => Invoke(() => form.Top = (int)value.Number);
        }

        public static Primitive Width
        {
            set => Invoke(() => form.ClientSize = new Size((int)value.Number, form.ClientSize.Height));
        }

        public static Primitive Height
        {
            set => Invoke(() => form.ClientSize = new Size(form.ClientSize.Width, (int)value.Number));
        }

        public static Primitive CanResize
        {
            set => Invoke(() => form.FormBorderStyle = value ? FormBorderStyle.Sizable : FormBorderStyle.FixedSingle);
        }

        public static Primitive BackgroundColor
        {
            get => backgroundColor;
            set
            {
                backgroundColor = value;
                Invoke(() => canvas.BackColor = ToColor(value));
            }
        }

        public static Primitive BrushColor { get; set; } = "SlateBlue";

        public static Primitive FontName { get; set; } = "Tahoma";

        public static Primitive FontSize { get; set; } = 12;

        public static void DrawText(Primitive x, Primitive y, Primitive text)
        {
            using (var font = CurrentFont())
            using (var brush = new SolidBrush(ToColor(BrushColor)))
            {
                Paint(g => g.DrawString(text.ToString(), font, brush, (float)x.Number, (float)y.Number));
            }
        }

        public static void FillRectangle(Primitive x, Primitive y, Primitive width, Primitive height)
        {
            using (var brush = new SolidBrush(ToColor(BrushColor)))
            {
                Paint(g => g.FillRectangle(brush, (float)x.Number, (float)y.Number, (float)width.Number, (float)height.Number));
            }
        }

        public static void DrawResizedImage(Primitive imageName, Primitive x, Primitive y, Primitive width, Primitive height)
        {
            Image image = ImageList.Get(imageName);
            if (image != null)
            {
                Paint(g => g.DrawImage(image, (float)x.Number, (float)y.Number, (float)width.Number, (float)height.Number));
            }
        }

        public static void SetPixel(Primitive x, Primitive y, Primitive color)
        {
            int left = (int)x.Number, top = (int)y.Number;
            Color pixel = ToColor(color);
            EnsureWindow();
            lock (sync)
            {
                if (left >= 0 && top >= 0 && left < bitmap.Width && top < bitmap.Height)
                {
                    bitmap.SetPixel(left, top, pixel);
                    dirty = true;
                }
            }
        }

        /// <summary>Shows a modal message with an OK button; the caller waits until it is closed.</summary>
        public static void ShowMessage(Primitive text, Primitive title)
        {
            Invoke(() =>
            {
                using (var message = new MessageForm(text.ToString(), title.ToString()))
                {
                    message.ShowDialog(form);
                }
            });
        }

        internal static Font CurrentFont() =>
            new Font(FontName.ToString(), (float)System.Math.Max(1, FontSize.Number), GraphicsUnit.Pixel);

        /// <summary>The colour of a name as the code writes it, in any case ("GREEN", "white"); black if unknown.</summary>
        internal static Color ToColor(Primitive name)
        {
            Color color;
            // Only colour names are known here and anything else gives black, unlike Small Basic,
            // which also accepts hex colours written as "#RRGGBB".
            return colors.TryGetValue(name.ToString(), out color) ? color : Color.Black;
        }

        /// <summary>Adds a control to the window's canvas, on the UI thread.</summary>
        internal static void AddControl(Control control) => Invoke(() => canvas.Controls.Add(control));

        internal static void Invoke(Action action)
        {
            EnsureWindow();
            if (form.InvokeRequired)
            {
                form.Invoke(action);
            }
            else
            {
                action();
            }
        }

        private static void Paint(Action<Graphics> draw)
        {
            EnsureWindow();
            lock (sync)
            {
                using (Graphics g = Graphics.FromImage(bitmap))
                {
                    g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
                    draw(g);
                }
                dirty = true;
            }
        }

        private static void EnsureWindow()
        {
            lock (starting)
            {
                if (form != null)
                {
                    return;
                }
                var ready = new ManualResetEvent(false);
                var thread = new Thread(() =>
                {
                    Rectangle screen = Screen.PrimaryScreen.Bounds;
                    bitmap = new Bitmap(System.Math.Max(screen.Width, 1400), System.Math.Max(screen.Height, 800));
                    canvas = new Canvas { Dock = DockStyle.Fill, BackColor = ToColor(backgroundColor) };
                    form = new Form { Text = "Small Basic Graphics Window", ClientSize = new Size(640, 480), StartPosition = FormStartPosition.Manual };
                    form.Controls.Add(canvas);
                    form.FormClosed += (sender, e) => Environment.Exit(0);
                    form.Shown += (sender, e) => ready.Set();
                    var repaint = new System.Windows.Forms.Timer { Interval = 40 };
                    repaint.Tick += (sender, e) =>
                    {
                        if (dirty)
                        {
                            dirty = false;
                            canvas.Invalidate(true);
                        }
                    };
                    repaint.Start();
                    Application.Run(form);
                });
                thread.IsBackground = true;
                thread.SetApartmentState(ApartmentState.STA);
                thread.Start();
                ready.WaitOne();
            }
        }

        /// <summary>The window's surface: its background colour under the persistent drawing.</summary>
        private sealed class Canvas : Control
        {
            public Canvas()
            {
                SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer, true);
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                lock (sync)
                {
                    e.Graphics.DrawImageUnscaled(bitmap, 0, 0);
                }
                base.OnPaint(e);
            }
        }

        /// <summary>A modal message: the whole text wrapped to fit the screen, and an OK button.</summary>
        private sealed class MessageForm : Form
        {
            public MessageForm(string text, string title)
            {
                Rectangle screen = Screen.PrimaryScreen.WorkingArea;
                Text = title;
                FormBorderStyle = FormBorderStyle.FixedDialog;
                StartPosition = FormStartPosition.CenterScreen;
                MinimizeBox = false;
                MaximizeBox = false;
                ShowInTaskbar = false;
                var label = new Label { Text = text, UseMnemonic = false, Location = new Point(12, 12) };
                label.Size = TextRenderer.MeasureText(text, label.Font, new Size(System.Math.Min(900, screen.Width - 80), 0), TextFormatFlags.WordBreak) + new Size(8, 8);
                var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Size = new Size(90, 28) };
                ok.Location = new Point(System.Math.Max(label.Right, 150) - ok.Width, label.Bottom + 12);
                Controls.Add(label);
                Controls.Add(ok);
                AcceptButton = ok;
                AutoScroll = true;
                ClientSize = new Size(System.Math.Max(label.Right, 150) + 12, System.Math.Min(ok.Bottom + 12, screen.Height - 60));
            }
        }
    }
}
