// Replacement of the Small Basic library for this program: real buttons on the graphics window.
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Microsoft.SmallBasic.Library
{
    public static class Controls
    {
        private static readonly Dictionary<string, Button> buttons = new Dictionary<string, Button>();
        private static int count;

        /// <summary>The name of the button clicked last.</summary>
        public static Primitive LastClickedButton { get; private set; }

        /// <summary>Raised on the window's thread each time a button is clicked.</summary>
        public static event SmallBasicCallback ButtonClicked;

        /// <summary>Puts a button on the window, its text in the current brush colour and font, and returns its name.</summary>
        public static Primitive AddButton(Primitive caption, Primitive left, Primitive top)
        {
            string name = "Button" + System.Threading.Interlocked.Increment(ref count);
            Color color = GraphicsWindow.ToColor(GraphicsWindow.BrushColor);
            Font font = GraphicsWindow.CurrentFont();
            GraphicsWindow.Invoke(() =>
            {
                var button = new Button
                {
                    Name = name,
                    Text = caption.ToString(),
                    UseMnemonic = false,
                    ForeColor = color,
                    BackColor = SystemColors.Control,
                    Font = font,
                    Location = new Point((int)left.Number, (int)top.Number),
                    AutoSize = true,
                };
                button.Click += (sender, e) =>
                {
                    LastClickedButton = name;
                    ButtonClicked?.Invoke();
                };
                lock (buttons)
                {
                    buttons[name] = button;
                }
                GraphicsWindow.AddControl(button);
            });
            return name;
        }

        public static void SetSize(Primitive control, Primitive width, Primitive height) =>
            Update(control, button =>
            {
                button.AutoSize = false;
                button.Size = new Size((int)width.Number, (int)height.Number);
            });

        public static void HideControl(Primitive control) => Update(control, button => button.Visible = false);

        public static void ShowControl(Primitive control) => Update(control, button => button.Visible = true);

        public static Primitive GetButtonCaption(Primitive buttonName)
        {
            Primitive caption = "";
            Update(buttonName, button => caption = button.Text);
            return caption;
        }

        /// <summary>
        /// Only buttons made by AddButton are found here, and any other name silently does nothing;
        /// Small Basic's own Controls also sizes, hides and shows the text boxes it adds.
        /// </summary>
        private static void Update(Primitive control, System.Action<Button> change)
        {
            Button button;
            lock (buttons)
            {
                buttons.TryGetValue(control.ToString(), out button);
            }
            if (button != null)
            {
                GraphicsWindow.Invoke(() => change(button));
            }
        }
    }
}
