/*
 * Collects the simulation settings from the user in the text window, checks each one against its
 * allowed range or letter set, and stores it in a shared static field of _SmallBasicProgram. It
 * then echoes the accepted values in a column of the graphics window. Every prompt loops until its
 * entry is accepted, so the method returns only once all required values are set. Several answers
 * depend on earlier ones: the maximum wait and fire cycles cannot go below the minimums just
 * entered, and the halfstep question appears only for an even preset. The inhibition range is
 * asked only for a random preset, reticulation only when collision checking is off, and chevron
 * survival only when reticulation is on; skipped questions get fixed defaults.
 */
using Microsoft.SmallBasic.Library;

internal sealed partial class _SmallBasicProgram
{
    /// <summary>
    /// Takes no parameters and returns nothing; its results are the static fields it assigns, so
    /// anything reading min_wait_cycles, step_size_px or the other settings depends on this having
    /// run first.
    /// </summary>
    internal static void ask_parameters()
    {
        // Places the text window 200 pixels from the top and 600 from the left of the screen
        // before it is cleared and shown.
        TextWindow.Top = 200;
        TextWindow.Left = 600;
        TextWindow.Clear();
        TextWindow.Show();
        TextWindow.ForegroundColor = "Yellow";
        // Builds the top border from a corner, 78 double bars and a closing corner, 80 characters
        // in all, so it lines up with the 80-character boxed rows written below it.
        line_above = "╔";
        for (c = 1; c <= 78; c = c + 1)
        {
            line_above = line_above + "═";
        }
        line_above = line_above + "╗";
        // Builds the bottom border the same way, with the lower corners, so the box closes at the
        // same width.
        line_below = "╚";
        for (c = 1; c <= 78; c = c + 1)
        {
            line_below = line_below + "═";
        }
        line_below = line_below + "╝";
        TextWindow.ForegroundColor = "White";
        TextWindow.WriteLine(line_above);
        TextWindow.WriteLine("║                                                                              ║");
        TextWindow.WriteLine("║    " + "BUTTONS IN THE GRAPHICS WINDOW PROVIDE INFORMATION ABOUT EACH PARAMETER" + "   ║");
        TextWindow.WriteLine("║        " + "Please consult the explanations before activating manual input" + "        ║");
        TextWindow.WriteLine("║                                                                              ║");
        TextWindow.WriteLine("║    " + "IF IN DOUBT, BY CLOSING THIS TEXT WINDOW YOU WILL STOP THE APPLICATION" + "    ║");
        TextWindow.WriteLine("║                                                                              ║");
        TextWindow.WriteLine(line_below);
        TextWindow.WriteLine("");
        TextWindow.WriteLine("Please Enter below the MINIMUM NUMBER OF WAIT CYCLES");
        TextWindow.ForegroundColor = "Red";
        TextWindow.WriteLine("Note: in Supervised generation, only the minimum value will be considered!");
        TextWindow.ForegroundColor = "Yellow";
        TextWindow.WriteLine("(Minimum value 4, maximum value 100, suggested range 1 - 100, e.g. 25):");
        // ReadNumber returns a number, so this loop only checks the range and re-reads until the
        // value fits.
        while (true)
        {
            min_wait_cycles = TextWindow.ReadNumber();
            // The check accepts 4 to 100, as the prompt above and the message below both say.
            if (!((min_wait_cycles < 4) | (min_wait_cycles > 100)))
            {
                break;
            }
            TextWindow.WriteLine("The MINIMUM NUMBER OF WAIT CYCLES must be between 4 and 100!");
        }
        TextWindow.WriteLine("");
        TextWindow.WriteLine("Please Enter below the MAXIMUM NUMBER OF WAIT CYCLES");
        TextWindow.ForegroundColor = "Red";
        TextWindow.WriteLine("Note: in Supervised generation, only the minimum value will be considered!");
        TextWindow.ForegroundColor = "Yellow";
        // The lower bound in this prompt is the minimum just entered, so the text changes with
        // that answer, e.g. "Minimum value 25" after an entry of 25.
        TextWindow.WriteLine("(Minimum value " + min_wait_cycles + ", maximum value 150, suggested range 15 - 50, e.g. 40):");
        while (true)
        {
            max_wait_cycles = TextWindow.ReadNumber();
            // Equal values pass because the test is strictly less than: with a minimum of 25, an
            // entry of 25 is accepted and 20 is rejected, as is anything above 150.
            if (!((max_wait_cycles < min_wait_cycles) | (max_wait_cycles > 150)))
            {
                break;
            }
            TextWindow.WriteLine("The MAXIMUM NUMBER OF WAIT CYCLES must be between the MINIMUM NUMBER OF WAIT CYCLES and 150!");
        }
        TextWindow.WriteLine("");
        TextWindow.WriteLine("In absence of collisions between wavefronts, the number of FIRE CYCLES determines the maximum length of a chevron.");
        TextWindow.WriteLine("Please Enter below the MINIMUM NUMBER OF FIRE CYCLES");
        TextWindow.ForegroundColor = "Red";
        TextWindow.WriteLine("Note: in Supervised generation, only the minimum value will be considered!");
        TextWindow.ForegroundColor = "Yellow";
        TextWindow.WriteLine("(Minimum value 4, maximum value 100, suggested range 8 - 40, e.g. 25):");
        while (true)
        {
            min_fire_cycles = TextWindow.ReadNumber();
            // Fire cycles use the same 4 to 100 bounds as the minimum wait cycles.
            if (!((min_fire_cycles < 4) | (min_fire_cycles > 100)))
            {
                break;
            }
            TextWindow.WriteLine("The MINIMUM NUMBER OF FIRE CYCLES must be between 4 and 100!");
        }
        TextWindow.WriteLine("");
        TextWindow.WriteLine("Please Enter below the MAXIMUM NUMBER OF FIRE CYCLES");
        TextWindow.ForegroundColor = "Red";
        TextWindow.WriteLine("Note: in Supervised generation, only the minimum value will be considered!");
        TextWindow.ForegroundColor = "Yellow";
        TextWindow.WriteLine("(Minimum value " + min_fire_cycles + ", maximum value 150, suggested range 15 - 50, e.g. 40):");
        while (true)
        {
            max_fire_cycles = TextWindow.ReadNumber();
            // As with wait cycles, the maximum may equal the minimum but not fall below it or
            // exceed 150.
            if (!((max_fire_cycles < min_fire_cycles) | (max_fire_cycles > 150)))
            {
                break;
            }
            TextWindow.WriteLine("The MAXIMUM NUMBER OF FIRE CYCLES must be between the MINIMUM NUMBER OF FIRE CYCLES and 150!");
        }
        TextWindow.WriteLine("");
        TextWindow.WriteLine("To enable the generation of a realistic pattern, active Generators need to be spaced along the array:");
        TextWindow.WriteLine("the lower the step, the finer the pattern that will be generated (depending also on wait cycles).");
        // This loop prints no error message; a rejected step size simply repeats both prompt lines
        // until a value from 10 to 350 is entered.
        while (true)
        {
            TextWindow.WriteLine("Please Enter below the step size in pixels:");
            TextWindow.WriteLine("(Minimum value 10, maximum value 350, suggested range 30 - 90):");
            step_size_px = TextWindow.ReadNumber();
            if (!((step_size_px < 10) | (step_size_px > 350)))
            {
                break;
            }
        }
        TextWindow.WriteLine("");
        TextWindow.WriteLine("Would you like a fully supervised simulation (E) or a random initialization (R)?");
        while (true)
        {
            TextWindow.WriteLine("Please enter «E» for an even preset or «R» for a random preset:");
            // The answer is upper-cased first, so "e" and "r" are accepted as well as "E" and "R".
            evenness = Text.ConvertToUpperCase(TextWindow.Read());
            // The loop ends only when evenness is exactly "E" or "R", so later code can treat
            // anything other than "R" as the even preset.
            if (!((evenness != "E") & (evenness != "R")))
            {
                break;
            }
            TextWindow.WriteLine("You should enter «E» or «R»!");
        }
        if (evenness == "R")
        {
            // Shows the bounds of the random step as 85% and 115% of the entered size, rounded: a
            // step of 60 gives 51 and 69.
            TextWindow.Write("Step will randomly vary between " + Math.Round(step_size_px * 0.85));
            TextWindow.WriteLine(" and " + Math.Round(step_size_px * 1.15));
            TextWindow.WriteLine("");
        }
        else
        {
            TextWindow.WriteLine("Desired step size of " + step_size_px + " may set ON up to");
            // Divides 500 by the step and rounds: a step of 50 gives 10 generators, and a step of
            // 90 gives 5.56, shown as 6.
            TextWindow.WriteLine(Math.Round(500 / step_size_px) + " «F» Generators in the array.");
        }
        TextWindow.WriteLine("");
        if (evenness == "E")
        {
            TextWindow.WriteLine("In supervised (even) renderings, half of the generators are immediately ");
            TextWindow.WriteLine("active and, at each half-step, a generator in state «W» is placed, so that");
            TextWindow.WriteLine("a more interesting pattern is generated. User can opt for an immediate");
            TextWindow.WriteLine("activation of all the generators, that will all start simultaneously.");
            TextWindow.WriteLine("Would you like to adopt halfstep delay?");
            while (true)
            {
                TextWindow.WriteLine("Please enter «Y» or «N»:");
                halfstep_delay = Text.ConvertToUpperCase(TextWindow.Read());
                if (!((halfstep_delay != "Y") & (halfstep_delay != "N")))
                {
                    break;
                }
                TextWindow.WriteLine("You should enter «Y» or «N»!");
            }
        }
        else
        {
            halfstep_delay = "N";
        }
        TextWindow.WriteLine("");
        if (evenness == "R")
        {
            TextWindow.WriteLine("Spontaneous activation cannot occur in the immediate vicinities of a propagating generator.");
            TextWindow.WriteLine("User can inhibit 2, 4, 8 or 16 positions away from the current generator.");
            TextWindow.WriteLine("Ranges higher than 2 will progressively obliterate the smallest flammules.");
            while (true)
            {
                TextWindow.WriteLine("Please enter the «range of inhibition» (2, 4, 8 or 16) :");
                // The value is read with Read rather than ReadNumber and then compared with
                // numbers, so only entries equal to 2, 4, 8 or 16 end the loop and anything else
                // repeats the prompt.
                range_inhib = TextWindow.Read();
                if (!((((range_inhib != 2) & (range_inhib != 4)) & (range_inhib != 8)) & (range_inhib != 16)))
                {
                    break;
                }
                TextWindow.WriteLine("You entered a value different from 2, 4, 8 or 16!");
            }
        }
        else
        {
            // The even preset always uses the smallest range, 2.
            range_inhib = 2;
        }
        TextWindow.WriteLine("");
        TextWindow.WriteLine("Would you like that, whenever propagation is interrupted, a line marks the inactivated front?");
        while (true)
        {
            TextWindow.WriteLine("Please enter «Y» for full perimetre or «N» for sides only:");
            // Per the prompt, "Y" marks the full perimetre of an inactivated front and "N" only
            // its sides.
            mark_inact_front = Text.ConvertToUpperCase(TextWindow.Read());
            if (!((mark_inact_front != "Y") & (mark_inact_front != "N")))
            {
                break;
            }
            TextWindow.WriteLine("You should enter «Y» or «N»!");
        }
        TextWindow.WriteLine("");
        TextWindow.WriteLine("Would you like the flammules to be filled (Y) or (N)?");
        while (true)
        {
            TextWindow.WriteLine("Please enter «Y» or «N»:");
            fillflam = Text.ConvertToUpperCase(TextWindow.Read());
            if (!((fillflam != "Y") & (fillflam != "N")))
            {
                break;
            }
            TextWindow.WriteLine("You should enter «Y» or «N»!");
        }
        TextWindow.WriteLine("");
        TextWindow.WriteLine("Would you like to maintain (Y) or suspend (N) collision check?");
        while (true)
        {
            TextWindow.WriteLine("Please enter «Y» or «N»:");
            collision_check = Text.ConvertToUpperCase(TextWindow.Read());
            if (!((collision_check != "Y") & (collision_check != "N")))
            {
                break;
            }
            TextWindow.WriteLine("You should enter «Y» or «N»!");
        }
        TextWindow.WriteLine("");
        if (collision_check == "N")
        {
            TextWindow.WriteLine("Would you like to allow (Y) or disable (N) reticulation?");
            while (true)
            {
                TextWindow.WriteLine("Please enter «Y» or «N»:");
                reticulation = Text.ConvertToUpperCase(TextWindow.Read());
                if (!((reticulation != "Y") & (reticulation != "N")))
                {
                    break;
                }
                TextWindow.WriteLine("You should enter «Y» or «N»!");
            }
        }
        else
        {
            reticulation = "N";
        }
        TextWindow.WriteLine("");
        if (reticulation == "Y")
        {
            TextWindow.WriteLine("Would you like to allow (Y) or inhibit (N) chevron survival after collision?");
            TextWindow.WriteLine("Note: if FILL FLAMMULES is «N», the reticulation in the flammule area will be overwritten");
            TextWindow.WriteLine("      with background color, and only the chevrons from the spontaneously inactivating ");
            TextWindow.WriteLine("      generators will survive.");
            while (true)
            {
                TextWindow.WriteLine("Please enter «Y» or «N»:");
                chevsurv = Text.ConvertToUpperCase(TextWindow.Read());
                if (!((chevsurv != "Y") & (chevsurv != "N")))
                {
                    break;
                }
                TextWindow.WriteLine("You should enter «Y» or «N»!");
            }
        }
        else
        {
            chevsurv = "N";
        }
        TextWindow.WriteLine("");
        TextWindow.WriteLine("Would you like to include an UNRESPONSIVE BAND at the center of the rendering?");
        while (true)
        {
            TextWindow.WriteLine("Please enter 0 for no band or a value up to 100 for the number of generators");
            TextWindow.WriteLine("in the unresponsive band:");
            // Read returns text that is compared with 0 and 100, so 0 (no band) and 100 are both
            // accepted.
            unresponsive_band = TextWindow.Read();
            if (!((unresponsive_band < 0) | (unresponsive_band > 100)))
            {
                break;
            }
            TextWindow.WriteLine("You entered a value lower than 0 or higher than 100!");
        }
        TextWindow.WriteLine("");
        TextWindow.WriteLine("Would you like to execute more than one (up to ten) full image generation cycles?");
        while (true)
        {
            TextWindow.WriteLine("Please enter the number of renderings that will be generated ( 1 to 10 ):");
            // One to ten renderings are accepted, both ends included.
            max_passes = TextWindow.Read();
            if (!((max_passes < 1) | (max_passes > 10)))
            {
                break;
            }
            TextWindow.WriteLine("You entered a value lower than 1 or higher than 10!");
        }
        // The offset is asked only for two or more renderings; with a single rendering this method
        // does not assign offset at all.
        if (max_passes > 1)
        {
            TextWindow.WriteLine("How many pixels should each new rendering be offset?");
            while (true)
            {
                TextWindow.WriteLine("Please enter the offset in pixel ( 10 to 100 ):");
                offset = TextWindow.Read();
                if (!((offset < 10) | (offset > 100)))
                {
                    break;
                }
                TextWindow.WriteLine("You entered a value lower than 10 or higher than 100!");
            }
        }
        // Hides the text window once every setting is gathered, so all further output goes to the
        // graphics window.
        TextWindow.Hide();
        // Paints a strip 25 pixels wide and 500 tall at x 538, y 170 in the background color,
        // covering any earlier text there before the new values are drawn on top.
        GraphicsWindow.BrushColor = GraphicsWindow.BackgroundColor;
        GraphicsWindow.FillRectangle(538, 170, 25, 500);
        GraphicsWindow.BrushColor = "Green";
        GraphicsWindow.FontSize = 16;
        // Each value is drawn in green at x 540 at a fixed height, so its row is set by the y
        // coordinate alone and not by the order of the calls.
        GraphicsWindow.DrawText(540, 175, min_wait_cycles);
        GraphicsWindow.DrawText(540, 201, max_wait_cycles);
        GraphicsWindow.DrawText(540, 230, min_fire_cycles);
        GraphicsWindow.DrawText(540, 256, max_fire_cycles);
        GraphicsWindow.DrawText(540, 290, step_size_px);
        GraphicsWindow.DrawText(540, 330, evenness);
        // The halfstep answer shares the evenness row, 15 pixels to the right, so an even preset
        // with delay shows as "E" followed by "Y".
        GraphicsWindow.DrawText(555, 330, halfstep_delay);
        GraphicsWindow.DrawText(540, 370, mark_inact_front);
        GraphicsWindow.DrawText(540, 410, fillflam);
        GraphicsWindow.DrawText(540, 450, collision_check);
        GraphicsWindow.DrawText(540, 490, reticulation);
        GraphicsWindow.DrawText(540, 530, unresponsive_band);
        // The inhibition range is drawn at y 570, below the values drawn before it; the rows do
        // not follow the order in which the questions were asked.
        GraphicsWindow.DrawText(540, 570, range_inhib);
        GraphicsWindow.DrawText(540, 610, chevsurv);
        GraphicsWindow.DrawText(540, 650, max_passes);
        // The offset is drawn on its own row, beside its caption at y 690.
        GraphicsWindow.DrawText(540, 690, offset);
        // Makes the control whose handle is held in genrt visible, after all values have been
        // drawn.
        Controls.ShowControl(genrt);
    }
}
