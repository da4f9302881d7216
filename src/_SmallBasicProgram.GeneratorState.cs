internal sealed partial class _SmallBasicProgram
{
	internal static void reset_next_gen_state()
	{
		// Cells in state "A" are left untouched. Every other cell is put back to waiting, its
		// counters are zeroed and it gets the background colour.
		if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(Microsoft.SmallBasic.Library.Primitive.GetArrayValue(curr_prop_stat, whichgen) != (Microsoft.SmallBasic.Library.Primitive)"A"))
		{
			next_prop_stat = Microsoft.SmallBasic.Library.Primitive.SetArrayValue((Microsoft.SmallBasic.Library.Primitive)"W", next_prop_stat, whichgen);
			cur_wait_cycles = Microsoft.SmallBasic.Library.Primitive.SetArrayValue((Microsoft.SmallBasic.Library.Primitive)0.0, cur_wait_cycles, whichgen);
			cur_fire_cycles = Microsoft.SmallBasic.Library.Primitive.SetArrayValue((Microsoft.SmallBasic.Library.Primitive)0.0, cur_fire_cycles, whichgen);
			actcode = Microsoft.SmallBasic.Library.Primitive.SetArrayValue((Microsoft.SmallBasic.Library.Primitive)"-", actcode, whichgen);
			whichcolor = Microsoft.SmallBasic.Library.Primitive.SetArrayValue(flammule_bkg_color, whichcolor, whichgen);
			// Border marks are cleared only when chevsurv is "N". With any other value the chevron
			// borders are kept across the reset.
			if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(chevsurv == (Microsoft.SmallBasic.Library.Primitive)"N"))
			{
				lastborderstate = Microsoft.SmallBasic.Library.Primitive.SetArrayValue((Microsoft.SmallBasic.Library.Primitive)"*", lastborderstate, whichgen);
				nextborderstate = Microsoft.SmallBasic.Library.Primitive.SetArrayValue((Microsoft.SmallBasic.Library.Primitive)"*", nextborderstate, whichgen);
				// A "U" mark on the neighbour above is cleared together with this cell's own
				// marks, so a border line does not keep running from a cell that has gone back to
				// waiting.
				if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(Microsoft.SmallBasic.Library.Primitive.GetArrayValue(nextborderstate, whichgen - (Microsoft.SmallBasic.Library.Primitive)1.0) == (Microsoft.SmallBasic.Library.Primitive)"U"))
				{
					lastborderstate = Microsoft.SmallBasic.Library.Primitive.SetArrayValue((Microsoft.SmallBasic.Library.Primitive)"*", lastborderstate, whichgen - (Microsoft.SmallBasic.Library.Primitive)1.0);
					nextborderstate = Microsoft.SmallBasic.Library.Primitive.SetArrayValue((Microsoft.SmallBasic.Library.Primitive)"*", nextborderstate, whichgen - (Microsoft.SmallBasic.Library.Primitive)1.0);
				}
				// The same clearing applies to a "D" mark on the neighbour below. whichgen - 1 and
				// whichgen + 1 are read without range checks, so the first and last cells look at
				// keys that may be unset and compare as empty.
				if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(Microsoft.SmallBasic.Library.Primitive.GetArrayValue(nextborderstate, whichgen + (Microsoft.SmallBasic.Library.Primitive)1.0) == (Microsoft.SmallBasic.Library.Primitive)"D"))
				{
					lastborderstate = Microsoft.SmallBasic.Library.Primitive.SetArrayValue((Microsoft.SmallBasic.Library.Primitive)"*", lastborderstate, whichgen + (Microsoft.SmallBasic.Library.Primitive)1.0);
					nextborderstate = Microsoft.SmallBasic.Library.Primitive.SetArrayValue((Microsoft.SmallBasic.Library.Primitive)"*", nextborderstate, whichgen + (Microsoft.SmallBasic.Library.Primitive)1.0);
				}
			}
			cycle_activated = Microsoft.SmallBasic.Library.Primitive.SetArrayValue((Microsoft.SmallBasic.Library.Primitive)0.0, cycle_activated, whichgen);
			monitor_fire_expired = Microsoft.SmallBasic.Library.Primitive.SetArrayValue((Microsoft.SmallBasic.Library.Primitive)0.0, monitor_fire_expired, whichgen);
			// With evenness "E" every cell uses the minimum durations, giving a regular pattern.
			// Otherwise each cell draws its own random durations.
			if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(evenness == (Microsoft.SmallBasic.Library.Primitive)"E"))
			{
				required_wait_cycles = Microsoft.SmallBasic.Library.Primitive.SetArrayValue(min_wait_cycles, required_wait_cycles, whichgen);
				required_fire_cycles = Microsoft.SmallBasic.Library.Primitive.SetArrayValue(min_fire_cycles, required_fire_cycles, whichgen);
			}
			else
			{
				set_required_wait_cycles();
				set_required_fire_cycles();
			}
			// The wait ends at an absolute iteration. For example, with op_iteration 120 and a
			// required wait of 7, last_wait_cycle becomes 127.
			last_wait_cycle = Microsoft.SmallBasic.Library.Primitive.SetArrayValue(op_iteration + Microsoft.SmallBasic.Library.Primitive.GetArrayValue(required_wait_cycles, whichgen), last_wait_cycle, whichgen);
			// Debug output covers only cells 1 to 75, matching the rows that update_debug_line
			// writes.
			if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(Microsoft.SmallBasic.Library.Primitive.op_And(debug, whichgen < (Microsoft.SmallBasic.Library.Primitive)76.0)))
			{
				update_debug_line();
			}
		}
	}

	/// <summary>
	/// This changes only the current status, leaving the counters and durations as they are.
	/// </summary>
	internal static void reset_curr_gen_state()
	{
		if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(Microsoft.SmallBasic.Library.Primitive.GetArrayValue(curr_prop_stat, whichgen) != (Microsoft.SmallBasic.Library.Primitive)"A"))
		{
			curr_prop_stat = Microsoft.SmallBasic.Library.Primitive.SetArrayValue((Microsoft.SmallBasic.Library.Primitive)"W", curr_prop_stat, whichgen);
			if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(Microsoft.SmallBasic.Library.Primitive.op_And(debug, whichgen < (Microsoft.SmallBasic.Library.Primitive)76.0)))
			{
				update_debug_line();
			}
		}
	}

	internal static void set_required_fire_cycles()
	{
		if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(evenness == (Microsoft.SmallBasic.Library.Primitive)"E"))
		{
			required_fire_cycles = Microsoft.SmallBasic.Library.Primitive.SetArrayValue(min_fire_cycles, required_fire_cycles, whichgen);
			return;
		}
		// GetRandomNumber returns 1 to max_fire_cycles, and any draw below min_fire_cycles is
		// thrown away. The result is uniform over min..max. If min_fire_cycles is greater than
		// max_fire_cycles this loop never ends.
		while (true)
		{
			firecyclesthispix = Microsoft.SmallBasic.Library.Math.GetRandomNumber(max_fire_cycles);
			if (!Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(firecyclesthispix < min_fire_cycles))
			{
				break;
			}
		}
		required_fire_cycles = Microsoft.SmallBasic.Library.Primitive.SetArrayValue(firecyclesthispix, required_fire_cycles, whichgen);
	}

	internal static void set_required_wait_cycles()
	{
		if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(evenness == (Microsoft.SmallBasic.Library.Primitive)"E"))
		{
			required_wait_cycles = Microsoft.SmallBasic.Library.Primitive.SetArrayValue(min_wait_cycles, required_wait_cycles, whichgen);
			return;
		}
		// Draws are rejected in the same way as for fire cycles, giving a uniform value in
		// min_wait_cycles..max_wait_cycles. This also needs min_wait_cycles to be no greater than
		// max_wait_cycles, or the loop never ends.
		while (true)
		{
			waitcyclesthispix = Microsoft.SmallBasic.Library.Math.GetRandomNumber(max_wait_cycles);
			if (!Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(waitcyclesthispix < min_wait_cycles))
			{
				break;
			}
		}
		required_wait_cycles = Microsoft.SmallBasic.Library.Primitive.SetArrayValue(waitcyclesthispix, required_wait_cycles, whichgen);
	}

	internal static void show_example()
	{
		clear_and_hide_controls();
		imagewidth = Microsoft.SmallBasic.Library.ImageList.GetWidthOfImage(imagename);
		imageheight = Microsoft.SmallBasic.Library.ImageList.GetHeightOfImage(imagename);
		// The example is drawn at 80% of its size, below a 50-pixel band at the top of the window.
		// For example, a 500×400 image is drawn at 400×320.
		Microsoft.SmallBasic.Library.GraphicsWindow.DrawResizedImage(imagename, (Microsoft.SmallBasic.Library.Primitive)0.0, (Microsoft.SmallBasic.Library.Primitive)50.0, Microsoft.SmallBasic.Library.Math.Round(imagewidth * (Microsoft.SmallBasic.Library.Primitive)0.8), Microsoft.SmallBasic.Library.Math.Round(imageheight * (Microsoft.SmallBasic.Library.Primitive)0.8));
		// ShowMessage blocks until it is dismissed, so the controls come back only after the user
		// closes the message.
		Microsoft.SmallBasic.Library.GraphicsWindow.ShowMessage(imgmsgtext, imgmsgtitle);
		reset_and_show_controls();
	}

	internal static void update_debug_line()
	{
		if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(curr_generator < (Microsoft.SmallBasic.Library.Primitive)76.0))
		{
			line = (Microsoft.SmallBasic.Library.Primitive)1.0;
			while (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(line <= (Microsoft.SmallBasic.Library.Primitive)75.0))
			{
				// Each cell gets its own text row, offset by one. The column moves right by one
				// for every two iterations, so the output scrolls horizontally as the run goes on.
				Microsoft.SmallBasic.Library.TextWindow.CursorTop = (Microsoft.SmallBasic.Library.Primitive)1.0 + line;
				Microsoft.SmallBasic.Library.TextWindow.CursorLeft = iteration / (Microsoft.SmallBasic.Library.Primitive)2.0 + (Microsoft.SmallBasic.Library.Primitive)6.0;
				// A firing cell shows its action code in place of the "F" status.
				if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(Microsoft.SmallBasic.Library.Primitive.GetArrayValue(curr_prop_stat, line) == (Microsoft.SmallBasic.Library.Primitive)"F"))
				{
					Microsoft.SmallBasic.Library.TextWindow.Write(Microsoft.SmallBasic.Library.Primitive.GetArrayValue(actcode, line));
				}
				else
				{
					Microsoft.SmallBasic.Library.TextWindow.Write(Microsoft.SmallBasic.Library.Primitive.GetArrayValue(curr_prop_stat, line));
				}
				// The trailing spaces overwrite leftovers from a longer line written earlier at
				// the same position. LAST_F_CY is indexed by the value of monitor_fire_expired,
				// not by the cell number.
				Microsoft.SmallBasic.Library.TextWindow.Write((Microsoft.SmallBasic.Library.Primitive)" - CUR " + line + (Microsoft.SmallBasic.Library.Primitive)")" + Microsoft.SmallBasic.Library.Primitive.GetArrayValue(curr_prop_stat, line) + (Microsoft.SmallBasic.Library.Primitive)" - NXT " + line + (Microsoft.SmallBasic.Library.Primitive)")" + Microsoft.SmallBasic.Library.Primitive.GetArrayValue(next_prop_stat, line) + (Microsoft.SmallBasic.Library.Primitive)" - LAST_W_CY " + Microsoft.SmallBasic.Library.Primitive.GetArrayValue(last_wait_cycle, line) + (Microsoft.SmallBasic.Library.Primitive)" / " + (Microsoft.SmallBasic.Library.Primitive)" - MON_F_EXP >" + Microsoft.SmallBasic.Library.Primitive.GetArrayValue(monitor_fire_expired, line) + (Microsoft.SmallBasic.Library.Primitive)" - LAST_F_CY " + Microsoft.SmallBasic.Library.Primitive.GetArrayValue(last_fire_cycle, Microsoft.SmallBasic.Library.Primitive.GetArrayValue(monitor_fire_expired, line)) + (Microsoft.SmallBasic.Library.Primitive)" - ACT_CODE >" + Microsoft.SmallBasic.Library.Primitive.GetArrayValue(actcode, line) + (Microsoft.SmallBasic.Library.Primitive)"<                      ");
				line += (Microsoft.SmallBasic.Library.Primitive)1.0;
			}
		}
	}
}
