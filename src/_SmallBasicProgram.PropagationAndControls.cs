/*
 * Part of one static program class whose routines share static fields instead of taking
 * parameters: a caller sets this_generator or whichgen first, then calls a routine that reads and
 * writes per-generator arrays keyed by that index. The propagation routines turn a firing
 * generator's waiting neighbours from "W" to "F" and move border markers one generator up or down,
 * from lastborderstate into nextborderstate. Other routines pick a randomised wait length for a
 * generator and reset the parameters, redrawing them in the graphics window. The rest print a
 * status line in the text window, record the clicked button and redraw the control panel.
 */
using Microsoft.SmallBasic.Library;
using Win = Microsoft.SmallBasic.Library.GraphicsWindow;
using T = Microsoft.SmallBasic.Library.TextWindow;
using C = Microsoft.SmallBasic.Library.Controls;

internal sealed partial class _SmallBasicProgram
{
    /// <summary>
    /// Works out nextborderstate around this_generator from lastborderstate. An "A" generator has
    /// its marker cleared to "*". Otherwise, only when the generator is "F" or chevsurv is "Y", a
    /// "D" marker moves one generator down and a "U" marker one up. "B" counts as both, so both
    /// blocks run for it, the downward one first. Values that earlier calls already wrote into
    /// nextborderstate decide whether a moved marker lands as itself or merges into "B".
    /// </summary>
    internal static void manage_reticulation()
    {
        if (Primitive.GetArrayValue(curr_prop_stat, this_generator) == "A")
        {
            nextborderstate = Primitive.SetArrayValue("*", nextborderstate, this_generator);
        }
        else if (Primitive.GetArrayValue(curr_prop_stat, this_generator) == "F" || chevsurv == "Y")
        {
            // Example: lastborderstate 5 = "D", lastborderstate 6 = "*" and nextborderstate 6 =
            // "*" give nextborderstate 5 = "*" and 6 = "D", so the marker has moved down one. Had
            // nextborderstate 6 already held "U", it would have become "B".
            if (Primitive.GetArrayValue(lastborderstate, this_generator) == "D" || Primitive.GetArrayValue(lastborderstate, this_generator) == "B")
            {
                if (debug)
                {
                    // Debug text shares row 0 with message_0_0_and_wait, starting at column 29, so
                    // the next message there blanks it.
                    T.CursorTop = 0;
                    T.CursorLeft = 29;
                    T.Write("PROPAGATION DOWN - LastBorderState - 1 " + Primitive.GetArrayValue(lastborderstate, this_generator - 1));
                    T.Write(" - LastBorderState " + Primitive.GetArrayValue(lastborderstate, this_generator));
                    T.Write(" - LastBorderState + 1 " + Primitive.GetArrayValue(lastborderstate, this_generator + 1));
                }
                if (Primitive.GetArrayValue(lastborderstate, this_generator + 1) == "*")
                {
                    nextborderstate = Primitive.SetArrayValue("*", nextborderstate, this_generator);
                    if (Primitive.GetArrayValue(nextborderstate, this_generator + 1) == "*")
                    {
                        nextborderstate = Primitive.SetArrayValue("D", nextborderstate, this_generator + 1);
                    }
                    else if (Primitive.GetArrayValue(nextborderstate, this_generator + 1) == "U")
                    {
                        nextborderstate = Primitive.SetArrayValue("B", nextborderstate, this_generator + 1);
                    }
                }
                else if (Primitive.GetArrayValue(lastborderstate, this_generator + 1) == "U")
                {
                    // A "D" here with a "U" just below: the two markers trade places, with "D"
                    // ending at this_generator + 1 and "U" at this_generator.
                    nextborderstate = Primitive.SetArrayValue("U", nextborderstate, this_generator);
                    nextborderstate = Primitive.SetArrayValue("D", nextborderstate, this_generator + 1);
                }
                else
                {
                    // Any other value below, such as another "D" or a "B", leaves nextborderstate
                    // unchanged for this direction.
                    nothing();
                }
            }
            if (Primitive.GetArrayValue(lastborderstate, this_generator) == "U" || Primitive.GetArrayValue(lastborderstate, this_generator) == "B")
            {
                if (debug)
                {
                    T.CursorTop = 0;
                    T.CursorLeft = 29;
                    T.Write("PROPAGATION UP - LastBorderState - 1 " + Primitive.GetArrayValue(lastborderstate, this_generator - 1));
                    T.Write(" - LastBorderState " + Primitive.GetArrayValue(lastborderstate, this_generator));
                    T.Write(" - LastBorderState + 1 " + Primitive.GetArrayValue(lastborderstate, this_generator + 1));
                }
                // Mirror of the downward case one generator up: a "*" above lets the "U" step to
                // this_generator - 1, and it turns into "B" if a "D" was already written there.
                if (Primitive.GetArrayValue(lastborderstate, this_generator - 1) == "*")
                {
                    nextborderstate = Primitive.SetArrayValue("*", nextborderstate, this_generator);
                    if (Primitive.GetArrayValue(nextborderstate, this_generator - 1) == "*")
                    {
                        nextborderstate = Primitive.SetArrayValue("U", nextborderstate, this_generator - 1);
                    }
                    else if (Primitive.GetArrayValue(nextborderstate, this_generator - 1) == "D")
                    {
                        nextborderstate = Primitive.SetArrayValue("B", nextborderstate, this_generator - 1);
                    }
                }
                else if (Primitive.GetArrayValue(lastborderstate, this_generator - 1) == "D")
                {
                    // A "U" here under a "D" at this_generator - 1: the two trade places, giving
                    // the same result as the downward swap seen from the other generator.
                    nextborderstate = Primitive.SetArrayValue("U", nextborderstate, this_generator - 1);
                    nextborderstate = Primitive.SetArrayValue("D", nextborderstate, this_generator);
                }
                else
                {
                    nothing();
                }
            }
        }
    }
    internal static void message_0_0_and_wait()
    {
        // Writing the blank string at the start of row 0 wipes the previous message and any debug
        // text, and the cursor then returns to column 0 so message_00 starts at the left edge.
        T.CursorTop = 0;
        T.CursorLeft = 0;
        T.Write("                                                                                                ");
        T.CursorTop = 0;
        T.CursorLeft = 0;
        T.Write(message_00);
        // waitkey is compared as text, so only the exact string "True" makes the program stop
        // until the user enters a line in the text window.
        if (waitkey == "True")
        {
            T.Read();
        }
    }
    /// <summary>
    /// Empty routine that manage_reticulation calls as its explicit do-nothing branch.
    /// </summary>
    internal static void nothing()
    {
    }
    internal static void onbuttonclick()
    {
        // Stores the last clicked button and its caption in shared fields, where other code reads
        // them as button and buttoncap.
        button = C.LastClickedButton;
        buttoncap = C.GetButtonCaption(button);
    }
    internal static void parameters_initialize()
    {
        // Numeric parameters go back to 0 and the text options to a single space, so the values
        // drawn below show as zeros or blanks until new ones are chosen.
        min_wait_cycles = 0;
        max_wait_cycles = 0;
        min_fire_cycles = 0;
        max_fire_cycles = 0;
        step_size_px = 0;
        evenness = " ";
        halfstep_delay = " ";
        mark_inact_front = " ";
        collision_check = " ";
        unresponsive_band = 0;
        fillflam = " ";
        reticulation = " ";
        range_inhib = 0;
        chevsurv = " ";
        max_passes = 0;
        // A background-coloured strip 25 wide and 500 tall from (538, 170) erases the values drawn
        // before, covering each row used below from y 175 to 650.
        Win.BrushColor = Win.BackgroundColor;
        Win.FillRectangle(538, 170, 25, 500);
        Win.BrushColor = "Green";
        Win.FontSize = 16;
        Win.DrawText(540, 175, min_wait_cycles);
        Win.DrawText(540, 201, max_wait_cycles);
        Win.DrawText(540, 230, min_fire_cycles);
        Win.DrawText(540, 256, max_fire_cycles);
        Win.DrawText(540, 290, step_size_px);
        Win.DrawText(540, 330, evenness);
        // halfstep_delay is drawn at x 555 on the same row as evenness, so the two show side by
        // side.
        Win.DrawText(555, 330, halfstep_delay);
        Win.DrawText(540, 370, mark_inact_front);
        Win.DrawText(540, 410, fillflam);
        Win.DrawText(540, 450, collision_check);
        Win.DrawText(540, 490, reticulation);
        Win.DrawText(540, 530, unresponsive_band);
        Win.DrawText(540, 570, range_inhib);
        Win.DrawText(540, 610, chevsurv);
        Win.DrawText(540, 650, max_passes);
    }
    internal static void propagate_f_state()
    {
        // The test comes before the write that follows, so the colour is set only when whichgen is
        // not yet "F" at that point.
        if (Primitive.GetArrayValue(next_prop_stat, whichgen) != "F")
        {
            whichcolor = Primitive.SetArrayValue(flammule_line_color, whichcolor, whichgen);
        }
        next_prop_stat = Primitive.SetArrayValue("F", next_prop_stat, whichgen);
        // Only a waiting neighbour ("W") is lit. It becomes "F", its wait count goes back to 0,
        // and it takes whichgen's actcode, cycle_activated, last_fire_cycle and
        // monitor_fire_expired.
        if (Primitive.GetArrayValue(next_prop_stat, whichgen - 1) == "W")
        {
            whichcolor = Primitive.SetArrayValue(flammule_line_color, whichcolor, whichgen);
            next_prop_stat = Primitive.SetArrayValue("F", next_prop_stat, whichgen - 1);
            cur_wait_cycles = Primitive.SetArrayValue(0, cur_wait_cycles, whichgen - 1);
            actcode = Primitive.SetArrayValue(Primitive.GetArrayValue(actcode, whichgen), actcode, whichgen - 1);
            cycle_activated = Primitive.SetArrayValue(Primitive.GetArrayValue(cycle_activated, whichgen), cycle_activated, whichgen - 1);
            last_fire_cycle = Primitive.SetArrayValue(Primitive.GetArrayValue(last_fire_cycle, whichgen), last_fire_cycle, whichgen - 1);
            monitor_fire_expired = Primitive.SetArrayValue(Primitive.GetArrayValue(monitor_fire_expired, whichgen), monitor_fire_expired, whichgen - 1);
        }
        else if (debug && whichgen < 76)
        {
            // The blocked-propagation note is written on row 0 only with debug on and whichgen
            // below 76.
            T.CursorTop = 0;
            T.CursorLeft = 29;
            T.Write("Line 1750 - Generator above is " + Primitive.GetArrayValue(next_prop_stat, whichgen - 1) + "! ");
            T.Write("Can't propagate UP!");
        }
        // The lower neighbour is checked on its own, so a generator with waiting generators on
        // both sides lights both in one call.
        if (Primitive.GetArrayValue(next_prop_stat, whichgen + 1) == "W")
        {
            whichcolor = Primitive.SetArrayValue(flammule_line_color, whichcolor, whichgen);
            next_prop_stat = Primitive.SetArrayValue("F", next_prop_stat, whichgen + 1);
            cur_wait_cycles = Primitive.SetArrayValue(0, cur_wait_cycles, whichgen + 1);
            actcode = Primitive.SetArrayValue(Primitive.GetArrayValue(actcode, whichgen), actcode, whichgen + 1);
            cycle_activated = Primitive.SetArrayValue(Primitive.GetArrayValue(cycle_activated, whichgen), cycle_activated, whichgen + 1);
            last_fire_cycle = Primitive.SetArrayValue(Primitive.GetArrayValue(last_fire_cycle, whichgen), last_fire_cycle, whichgen + 1);
            monitor_fire_expired = Primitive.SetArrayValue(Primitive.GetArrayValue(monitor_fire_expired, whichgen), monitor_fire_expired, whichgen + 1);
        }
        else if (debug && whichgen < 76)
        {
            T.CursorTop = 0;
            T.CursorLeft = 29;
            T.Write("Line 1790 Generator below is " + Primitive.GetArrayValue(next_prop_stat, whichgen + 1) + "! ");
            T.Write("Can't propagate DOWN!");
        }
    }
    internal static void randomize_last_wait_cycle()
    {
        // One call takes one step of the rotation SHORT, MEDIUM_U, LONG, MEDIUM_D and uses that step's
        // range. For required_wait_cycles = 50 the "SHORT" step gives low_range 1 and high_range 10.
        if (initial_wait == "SHORT")
        {
            // initial_wait is one shared field, not indexed by generator, so calls for different
            // generators continue a single rotation.
            initial_wait = "MEDIUM_U";
            low_range = 1;
            high_range = Math.Round(Primitive.GetArrayValue(required_wait_cycles, whichgen) * 0.2);
        }
        else if (initial_wait == "MEDIUM_U")
        {
            initial_wait = "LONG";
            // Same example of 50: this step gives 20 to 30, the LONG step 30 to 40 and the
            // MEDIUM_D step 20 to 30 again, so four calls in a row go short, medium, long, medium.
            low_range = Math.Round(Primitive.GetArrayValue(required_wait_cycles, whichgen) * 0.4);
            high_range = Math.Round(Primitive.GetArrayValue(required_wait_cycles, whichgen) * 0.6);
        }
        else if (initial_wait == "LONG")
        {
            initial_wait = "MEDIUM_D";
            low_range = Math.Round(Primitive.GetArrayValue(required_wait_cycles, whichgen) * 0.6);
            high_range = Math.Round(Primitive.GetArrayValue(required_wait_cycles, whichgen) * 0.8);
        }
        else if (initial_wait == "MEDIUM_D")
        {
            initial_wait = "SHORT";
            low_range = Math.Round(Primitive.GetArrayValue(required_wait_cycles, whichgen) * 0.4);
            high_range = Math.Round(Primitive.GetArrayValue(required_wait_cycles, whichgen) * 0.6);
        }
        // The draw is repeated until it reaches low_range, so the result lies from low_range to high_range.
        do
        {
            curwaitcyclesthisgen = Math.GetRandomNumber(high_range);
        }
        while (curwaitcyclesthisgen < low_range);
        // If initial_wait matches none of the four names, no branch runs and the ranges left by
        // the previous call are drawn from again.
        last_wait_cycle = Primitive.SetArrayValue(curwaitcyclesthisgen, last_wait_cycle, whichgen);
    }
    internal static void reset_and_show_controls()
    {
        // Filling a 1400 by 800 rectangle with the background colour clears the drawing before the
        // controls are shown again.
        Win.BrushColor = Win.BackgroundColor;
        Win.FillRectangle(0, 0, 1400, 800);
        // The panel controls, including the six selct, descr and showex entries, are shown before
        // graph_win_caps is called last.
        C.ShowControl(discl);
        C.ShowControl(chevr);
        C.ShowControl(howto);
        C.ShowControl(waitc);
        C.ShowControl(firec);
        C.ShowControl(gstep);
        C.ShowControl(evenr);
        C.ShowControl(brdrl);
        C.ShowControl(fifla);
        C.ShowControl(collc);
        C.ShowControl(retic);
        C.ShowControl(unreb);
        C.ShowControl(rainh);
        C.ShowControl(chsur);
        C.ShowControl(mxpss);
        C.ShowControl(offrn);
        C.ShowControl(input);
        C.ShowControl(close);
        C.ShowControl(selct1);
        C.ShowControl(selct2);
        C.ShowControl(selct3);
        C.ShowControl(selct4);
        C.ShowControl(selct5);
        C.ShowControl(selct6);
        C.ShowControl(descr1);
        C.ShowControl(descr2);
        C.ShowControl(descr3);
        C.ShowControl(descr4);
        C.ShowControl(descr5);
        C.ShowControl(descr6);
        C.ShowControl(showex1);
        C.ShowControl(showex2);
        C.ShowControl(showex3);
        C.ShowControl(showex4);
        C.ShowControl(showex5);
        C.ShowControl(showex6);
        graph_win_caps();
    }
}
