/*
 * Resets and randomizes per-generator timing state for the generator selected by the shared index
 * whichgen, which callers must set before calling. Any generator whose current status is "A" is
 * left untouched. Otherwise its statuses return to "W", its counters are cleared, and its required
 * wait and fire cycles are chosen. They are fixed at the minimums when evenness is "E" and drawn
 * at random otherwise. Debug output rewrites a text-window table for generators 1 to 75, and
 * show_example displays an image with the controls hidden.
 */
using Microsoft.SmallBasic.Library;

internal sealed partial class _SmallBasicProgram
{
	internal static void reset_next_gen_state()
	{
		if (Primitive.GetArrayValue(curr_prop_stat, whichgen) != "A")
		{
			next_prop_stat = Primitive.SetArrayValue("W", next_prop_stat, whichgen);
			cur_wait_cycles = Primitive.SetArrayValue(0, cur_wait_cycles, whichgen);
			cur_fire_cycles = Primitive.SetArrayValue(0, cur_fire_cycles, whichgen);
			actcode = Primitive.SetArrayValue("-", actcode, whichgen);
			whichcolor = Primitive.SetArrayValue(flammule_bkg_color, whichcolor, whichgen);
			// When chevsurv is "N", this generator's border states are cleared, along with a
			// neighbour's: the previous one if its next state is "U", the next one if its next
			// state is "D".
			if (chevsurv == "N")
			{
				lastborderstate = Primitive.SetArrayValue("*", lastborderstate, whichgen);
				nextborderstate = Primitive.SetArrayValue("*", nextborderstate, whichgen);
				if (Primitive.GetArrayValue(nextborderstate, whichgen - 1) == "U")
				{
					lastborderstate = Primitive.SetArrayValue("*", lastborderstate, whichgen - 1);
					nextborderstate = Primitive.SetArrayValue("*", nextborderstate, whichgen - 1);
				}
				if (Primitive.GetArrayValue(nextborderstate, whichgen + 1) == "D")
				{
					lastborderstate = Primitive.SetArrayValue("*", lastborderstate, whichgen + 1);
					nextborderstate = Primitive.SetArrayValue("*", nextborderstate, whichgen + 1);
				}
			}
			cycle_activated = Primitive.SetArrayValue(0, cycle_activated, whichgen);
			monitor_fire_expired = Primitive.SetArrayValue(0, monitor_fire_expired, whichgen);
			// In the other branch the two helpers test evenness again, so they take their random
			// path.
			if (evenness == "E")
			{
				required_wait_cycles = Primitive.SetArrayValue(min_wait_cycles, required_wait_cycles, whichgen);
				required_fire_cycles = Primitive.SetArrayValue(min_fire_cycles, required_fire_cycles, whichgen);
			}
			else
			{
				set_required_wait_cycles();
				set_required_fire_cycles();
			}
			// The wait ends at the current iteration plus the required wait, e.g. op_iteration 10
			// with 3 required wait cycles gives 13.
			last_wait_cycle = Primitive.SetArrayValue(op_iteration + Primitive.GetArrayValue(required_wait_cycles, whichgen), last_wait_cycle, whichgen);
			if (debug && whichgen < 76)
			{
				update_debug_line();
			}
		}
	}

	internal static void reset_curr_gen_state()
	{
		if (Primitive.GetArrayValue(curr_prop_stat, whichgen) != "A")
		{
			curr_prop_stat = Primitive.SetArrayValue("W", curr_prop_stat, whichgen);
			if (debug && whichgen < 76)
			{
				update_debug_line();
			}
		}
	}

	internal static void set_required_fire_cycles()
	{
		if (evenness == "E")
		{
			required_fire_cycles = Primitive.SetArrayValue(min_fire_cycles, required_fire_cycles, whichgen);
			return;
		}
		while (true)
		{
			// GetRandomNumber returns a value from 1 to the maximum, so draws below the minimum
			// are discarded and redrawn.
			firecyclesthispix = Math.GetRandomNumber(max_fire_cycles);
			if (!(firecyclesthispix < min_fire_cycles))
			{
				break;
			}
		}
		required_fire_cycles = Primitive.SetArrayValue(firecyclesthispix, required_fire_cycles, whichgen);
	}

	internal static void set_required_wait_cycles()
	{
		if (evenness == "E")
		{
			required_wait_cycles = Primitive.SetArrayValue(min_wait_cycles, required_wait_cycles, whichgen);
			return;
		}
		while (true)
		{
			waitcyclesthispix = Math.GetRandomNumber(max_wait_cycles);
			if (!(waitcyclesthispix < min_wait_cycles))
			{
				break;
			}
		}
		required_wait_cycles = Primitive.SetArrayValue(waitcyclesthispix, required_wait_cycles, whichgen);
	}

	internal static void show_example()
	{
		clear_and_hide_controls();
		imagewidth = ImageList.GetWidthOfImage(imagename);
		imageheight = ImageList.GetHeightOfImage(imagename);
		// The image is drawn 50 pixels down at 80% size, e.g. 500x300 becomes 400x240.
		GraphicsWindow.DrawResizedImage(imagename, 0, 50, Math.Round(imagewidth * 0.8), Math.Round(imageheight * 0.8));
		// The message box waits for the user, so the controls come back only after it is
		// dismissed.
		GraphicsWindow.ShowMessage(imgmsgtext, imgmsgtitle);
		reset_and_show_controls();
	}

	internal static void update_debug_line()
	{
		if (curr_generator < 76)
		{
			line = 1;
			while (line <= 75)
			{
				TextWindow.CursorTop = 1 + line;
				// Each row's column advances with the iteration, e.g. iteration 10 writes at
				// column 11.
				TextWindow.CursorLeft = iteration / 2 + 6;
				if (Primitive.GetArrayValue(curr_prop_stat, line) == "F")
				{
					TextWindow.Write(Primitive.GetArrayValue(actcode, line));
				}
				else
				{
					TextWindow.Write(Primitive.GetArrayValue(curr_prop_stat, line));
				}
				// The last fire cycle is looked up by this row's monitor_fire_expired value, not
				// by the row number. The trailing spaces overwrite any longer text left from an
				// earlier write.
				TextWindow.Write(" - CUR " + line + ")" + Primitive.GetArrayValue(curr_prop_stat, line) + " - NXT " + line + ")" + Primitive.GetArrayValue(next_prop_stat, line) + " - LAST_W_CY " + Primitive.GetArrayValue(last_wait_cycle, line) + " / " + " - MON_F_EXP >" + Primitive.GetArrayValue(monitor_fire_expired, line) + " - LAST_F_CY " + Primitive.GetArrayValue(last_fire_cycle, Primitive.GetArrayValue(monitor_fire_expired, line)) + " - ACT_CODE >" + Primitive.GetArrayValue(actcode, line) + "<                      ");
				line += 1;
			}
		}
	}
}
