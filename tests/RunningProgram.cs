using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Microsoft.SmallBasic.Library;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The program, started once through its own entry as a user starts it, and driven through its
/// window: real button clicks on the window's thread, answers typed into the text window, and what
/// a user sees read back (messages, visible buttons, the canvas, the text window's output).
/// </summary>
internal static class RunningProgram
{
    private const BindingFlags Static = BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
    private static readonly Type program = Assembly.Load("PatternGenerator").GetType("_SmallBasicProgram");
    private static readonly Lazy<Screen> opening = new Lazy<Screen>(Launch);

    internal sealed class Screen
    {
        public Message Message;
        public string[] VisibleButtons;
        public Bitmap Canvas;
    }

    internal sealed class Message
    {
        public string Title;
        public string Text;
    }

    /// <summary>The opening message, and the main screen as it stood after its OK.</summary>
    public static Screen Opening => opening.Value;

    private static Screen Launch()
    {
        var thread = new Thread(() => program.GetMethod("Main", Static).Invoke(null, null)) { IsBackground = true };
        thread.SetApartmentState(ApartmentState.STA);
        thread.Start();
        Message message = WaitForMessage();
        CloseMessage();
        WaitUntil(() => Field("max_passes") == 0, TimeSpan.FromSeconds(30));
        Thread.Sleep(500);
        return new Screen { Message = message, VisibleButtons = VisibleButtons(), Canvas = Canvas() };
    }

    public static Primitive Field(string name) => (Primitive)program.GetField(name, Static).GetValue(null);

    public static void SetField(string name, Primitive value) => program.GetField(name, Static).SetValue(null, value);

    public static void Call(string method) => program.GetMethod(method, Static).Invoke(null, null);

    /// <summary>Clicks the visible button with this caption, as a user does.</summary>
    public static void Click(string caption)
    {
        _ = Opening;
        OnWindow(() => Buttons().Single(b => b.Text == caption && b.Visible).PerformClick());
    }

    /// <summary>Waits until the main loop has handled the last click.</summary>
    public static void WaitIdle() => WaitUntil(() => Field("button") == "", TimeSpan.FromMinutes(10));

    /// <summary>Clicks a button whose job reads the text window, types the answers, and returns what it wrote.</summary>
    public static string Type(string caption, params string[] answers)
    {
        TextWriter output = Console.Out;
        var written = new StringWriter();
        Console.SetIn(new StringReader(string.Join("\n", answers) + "\n"));
        Console.SetOut(written);
        try
        {
            Click(caption);
            WaitIdle();
        }
        finally
        {
            Console.SetOut(output);
        }
        return written.ToString();
    }

    public static Message WaitForMessage(double minutes = 1)
    {
        Message message = null;
        WaitUntil(() => (message = OnWindow(() =>
        {
            Form form = OpenMessage();
            return form == null ? null : new Message { Title = form.Text, Text = form.Controls.OfType<Label>().Single().Text };
        })) != null, TimeSpan.FromMinutes(minutes));
        return message;
    }

    /// <summary>Clicks a button whose job shows a message, reads the message, and closes it with OK.</summary>
    public static Message ClickForMessage(string caption)
    {
        Click(caption);
        Message message = WaitForMessage();
        CloseMessage();
        WaitIdle();
        return message;
    }

    public static void CloseMessage() => OnWindow(() => ((Button)OpenMessage().AcceptButton).PerformClick());

    public static string[] VisibleButtons() => OnWindow(() => Buttons().Where(b => b.Visible).Select(b => b.Text).ToArray());

    /// <summary>A copy of what the window's canvas holds now.</summary>
    public static Bitmap Canvas()
    {
        var bitmap = (Bitmap)typeof(GraphicsWindow).GetField("bitmap", Static).GetValue(null);
        lock (typeof(GraphicsWindow).GetField("sync", Static).GetValue(null))
        {
            return new Bitmap(bitmap);
        }
    }

    /// <summary>How many pixels of the area show this colour, drawn fully or in part.</summary>
    public static int Count(Bitmap canvas, Rectangle area, Color color)
    {
        int count = 0;
        for (int x = area.Left; x < area.Right; x++)
        {
            for (int y = area.Top; y < area.Bottom; y++)
            {
                Color pixel = canvas.GetPixel(x, y);
                if (pixel.A > 0 && pixel.R == color.R && pixel.G == color.G && pixel.B == color.B)
                {
                    count++;
                }
            }
        }
        return count;
    }

    private static Form Window => (Form)typeof(GraphicsWindow).GetField("form", Static).GetValue(null);

    private static Form OpenMessage() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != Window && f.Visible);

    private static Button[] Buttons() => Window.Controls[0].Controls.OfType<Button>().ToArray();

    private static T OnWindow<T>(Func<T> read) => (T)Window.Invoke(read);

    private static void OnWindow(Action action) => Window.Invoke(action);

    private static void WaitUntil(Func<bool> done, TimeSpan timeout)
    {
        DateTime end = DateTime.Now + timeout;
        while (Window == null || !Window.IsHandleCreated || !done())
        {
            Assert.True(DateTime.Now < end, "timed out");
            Thread.Sleep(50);
        }
    }
}
