/*
 * Drives the program end to end through the RunningProgram helper and checks what a user would see
 * or what a routine leaves behind. The tests press buttons by caption, type answers at the
 * terminal prompts, or set program fields and call a routine by name. They then assert on a
 * message's title and text, the captions of the visible buttons, field values read back as text,
 * and counts of one colour's pixels inside rectangles of the canvas. After each Click, a test
 * waits with WaitIdle or WaitForMessage before it reads the canvas, buttons or fields.
 */
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using Microsoft.SmallBasic.Library;
using Xunit;

public class JobTests
{
    private static readonly Color Wheat = Color.FromArgb(245, 222, 179);

    [Fact]
    public void StartShowsTheOpeningMessageThenTheMainScreen()
    {
        RunningProgram.Screen start = RunningProgram.Opening;
        Assert.Equal("Oliva Shell Pattern Generator 5.82r", start.Message.Title);
        Assert.StartsWith("This badly over-engineered piece of software", start.Message.Text);
        Assert.EndsWith("The generation of a whole screen may take several minutes.", start.Message.Text);
        // Thirty-six buttons show at start, but not 2) GENERATE; the input and preset tests expect
        // it only once parameters have been set.
        Assert.Equal(36, start.VisibleButtons.Length);
        Assert.Contains("DISCLAIMER & LICENSE", start.VisibleButtons);
        Assert.Contains("1) INPUT PARAMETERS (OR SELECT PRESET)", start.VisibleButtons);
        Assert.Contains("SHOW EXAMPLE 6", start.VisibleButtons);
        Assert.Contains("CLOSE PROGRAM", start.VisibleButtons);
        Assert.DoesNotContain("2) GENERATE", start.VisibleButtons);
        // Each of these checks needs just one pixel of the colour inside its rectangle, so they
        // pin colours to areas of the screen, not exact drawings.
        Assert.NotEqual(0, RunningProgram.Count(start.Canvas, new Rectangle(280, 5, 600, 30), Color.Red));
        Assert.NotEqual(0, RunningProgram.Count(start.Canvas, new Rectangle(275, 175, 240, 18), Color.Black));
        Assert.NotEqual(0, RunningProgram.Count(start.Canvas, new Rectangle(540, 650, 20, 20), Color.Green));
    }

    [Fact]
    public void HelpButtonShowsItsTextTitledWithItsCaption()
    {
        RunningProgram.Message message = RunningProgram.ClickForMessage("DISCLAIMER & LICENSE");
        // The message's title is the clicked button's own caption, and only one sentence of its
        // text is pinned.
        Assert.Equal("DISCLAIMER & LICENSE", message.Title);
        Assert.Contains("The software is provided under MIT License.", message.Text);
    }

    [Fact]
    public void InputAsksAgainForAnOutOfRangeAnswerAndDrawsTheAcceptedValues()
    {
        // The answer 3 is outside the 4 to 100 range of the minimum wait cycles, so the warning is
        // matched exactly once and the next answer, 10, is kept; answers typed in lower case are
        // read back in upper case, such as r giving evenness R.
        string output = RunningProgram.Type("1) INPUT PARAMETERS (OR SELECT PRESET)",
            "3", "10", "20", "8", "16", "40", "r", "4", "y", "n", "n", "y", "n", "10", "2", "30");
        Assert.Single(Regex.Matches(output, "The MINIMUM NUMBER OF WAIT CYCLES must be between 4 and 100!"));
        Assert.Equal("10", RunningProgram.Field("min_wait_cycles").ToString());
        Assert.Equal("R", RunningProgram.Field("evenness").ToString());
        Assert.Equal("N", RunningProgram.Field("halfstep_delay").ToString());
        Assert.Equal("4", RunningProgram.Field("range_inhib").ToString());
        Assert.Equal("Y", RunningProgram.Field("reticulation").ToString());
        Assert.Equal("2", RunningProgram.Field("max_passes").ToString());
        Assert.Equal("30", RunningProgram.Field("offset").ToString());
        // Accepting all the values makes 2) GENERATE visible, the button the start screen lacks.
        Assert.Contains("2) GENERATE", RunningProgram.VisibleButtons());
        Assert.NotEqual(0, RunningProgram.Count(RunningProgram.Canvas(), new Rectangle(540, 690, 24, 18), Color.Green));
    }

    [Fact]
    public void InputAsksOnlyTheQuestionsThatItsAnswersCallFor()
    {
        // Twelve answers are enough because the questions named below are never printed, yet their
        // fields still hold values afterwards: range_inhib 2, and reticulation and chevsurv N.
        string output = RunningProgram.Type("1) INPUT PARAMETERS (OR SELECT PRESET)",
            "25", "40", "10", "20", "60", "e", "y", "n", "y", "y", "0", "1");
        Assert.Contains("Would you like to adopt halfstep delay?", output);
        Assert.DoesNotContain("range of inhibition", output);
        Assert.DoesNotContain("reticulation?", output);
        Assert.DoesNotContain("chevron survival", output);
        Assert.DoesNotContain("offset in pixel", output);
        Assert.Equal("Y", RunningProgram.Field("halfstep_delay").ToString());
        Assert.Equal("2", RunningProgram.Field("range_inhib").ToString());
        Assert.Equal("N", RunningProgram.Field("reticulation").ToString());
        Assert.Equal("N", RunningProgram.Field("chevsurv").ToString());
    }

    [Fact]
    public void SelectPresetSetsAndDrawsItsValues()
    {
        RunningProgram.Click("Select 2");
        // The preset's fields and the buttons are read only after WaitIdle returns.
        RunningProgram.WaitIdle();
        Assert.Equal("30", RunningProgram.Field("min_wait_cycles").ToString());
        Assert.Equal("20", RunningProgram.Field("max_fire_cycles").ToString());
        Assert.Equal("E", RunningProgram.Field("evenness").ToString());
        Assert.Equal("Y", RunningProgram.Field("chevsurv").ToString());
        Assert.Equal("1", RunningProgram.Field("max_passes").ToString());
        Assert.Contains("2) GENERATE", RunningProgram.VisibleButtons());
        Assert.NotEqual(0, RunningProgram.Count(RunningProgram.Canvas(), new Rectangle(540, 175, 24, 18), Color.Green));
    }

    [Fact]
    public void DescribePresetShowsItsSettingsTitledWithItsName()
    {
        // The message's title is the preset's name and its text the preset's settings, both
        // compared whole.
        RunningProgram.Message message = RunningProgram.ClickForMessage("Descr. 4");
        Assert.Equal("COALESCENT BANDS, HIGH COLLISION RATE, COLLISION CONTROL OFF", message.Title);
        Assert.Equal("One Rendering, Random, Small Filled Flammules, Collision Check OFF, Reticulation Disabled, Coalescent Bands Emerging", message.Text);
    }

    [Fact]
    public void ShowExampleDrawsTheImageAtEightyPercentThenBringsTheMainScreenBack()
    {
        // The message, canvas and captions are all captured while the example's message is still
        // open, because after CloseMessage the main screen is back, as the last two checks show.
        RunningProgram.Click("SHOW EXAMPLE 3");
        RunningProgram.Message message = RunningProgram.WaitForMessage();
        Bitmap shown = RunningProgram.Canvas();
        string[] buttonsShown = RunningProgram.VisibleButtons();
        RunningProgram.CloseMessage();
        RunningProgram.WaitIdle();
        Assert.Equal("OPEN FLAMMULES, NO FILL, MEDIUM COLLISION RATE", message.Title);
        Assert.Equal("One Rendering, Random, Chevrons Only (Open Flammules), No Fill, Reticulation Disabled, Collision check ON", message.Text);
        // No button is visible while the example is shown.
        Assert.Empty(buttonsShown);
        Color placeholder = Color.FromArgb(216, 203, 176);
        // The placeholder colour fills exactly the 960 by 480 block at (0, 50): all 460,800 pixels
        // match, while the 8-pixel strips just above it (rows 40 to 47) and just right of it
        // (columns 962 to 969) hold none.
        Assert.Equal(0, RunningProgram.Count(shown, new Rectangle(0, 40, 960, 8), placeholder));
        Assert.Equal(960 * 480, RunningProgram.Count(shown, new Rectangle(0, 50, 960, 480), placeholder));
        Assert.Equal(0, RunningProgram.Count(shown, new Rectangle(962, 50, 8, 480), placeholder));
        // After the message closes, that block holds no placeholder pixel at all, so the example
        // image has been cleared away.
        Assert.Equal(0, RunningProgram.Count(RunningProgram.Canvas(), new Rectangle(0, 50, 960, 480), placeholder));
        Assert.Contains("CLOSE PROGRAM", RunningProgram.VisibleButtons());
    }

    [Fact]
    public void GenerateRendersThePatternThenBringsTheMainScreenBack()
    {
        // Preset 4 is selected first so that 2) GENERATE exists to click, and the rendered canvas
        // is copied before the closing message is dismissed.
        RunningProgram.Click("Select 4");
        RunningProgram.WaitIdle();
        RunningProgram.Click("2) GENERATE");
        RunningProgram.Message message = RunningProgram.WaitForMessage(10);
        Bitmap rendered = RunningProgram.Canvas();
        RunningProgram.CloseMessage();
        RunningProgram.WaitIdle();
        Assert.Equal("RENDERING COMPLETE!", message.Title);
        // Black text in the top strip, over 5000 Firebrick pixels in the 999 by 500 area from
        // (201, 31), and none across 1200 pixels from row 540 to row 739 show the drawing stays
        // above row 540.
        Assert.NotEqual(0, RunningProgram.Count(rendered, new Rectangle(0, 0, 600, 16), Color.Black));
        Assert.True(RunningProgram.Count(rendered, new Rectangle(201, 31, 999, 500), Color.Firebrick) > 5000);
        Assert.Equal(0, RunningProgram.Count(rendered, new Rectangle(0, 540, 1200, 200), Color.Firebrick));
        Assert.Contains("CLOSE PROGRAM", RunningProgram.VisibleButtons());
    }

    [Fact]
    public void InitialWaitsTakeTheShortMediumLongMediumRangesInTurn()
    {
        // SetArrayValue on the empty text gives an array whose index 7 holds 100, and whichgen 7
        // matches that index, the same one last_wait_cycle is read at below.
        RunningProgram.SetField("required_wait_cycles", Primitive.SetArrayValue(100, "", 7));
        RunningProgram.SetField("whichgen", 7);
        RunningProgram.SetField("initial_wait", "SHORT");
        int[][] ranges = { new[] { 1, 20 }, new[] { 40, 60 }, new[] { 60, 80 }, new[] { 40, 60 } };
        // The expected range follows call % 4, so the routine must step through short, medium,
        // long and medium and then wrap: call 0 expects 1 to 20, call 5 (5 % 4 = 1) expects 40 to
        // 60, and call 6 expects 60 to 80.
        for (int call = 0; call < 200; call++)
        {
            RunningProgram.Call("randomize_last_wait_cycle");
            // The entry is read as text and parsed, so an entry that is not a number fails the
            // test with a parse exception rather than a range failure.
            double wait = double.Parse(Primitive.GetArrayValue(RunningProgram.Field("last_wait_cycle"), 7).ToString());
            int[] range = ranges[call % 4];
            Assert.InRange(wait, range[0], range[1]);
        }
    }
}
