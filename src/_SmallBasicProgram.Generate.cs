internal sealed partial class _SmallBasicProgram {

    /// <summary>
    /// Runs the whole rendering in one call. Each pass, from 1 to max_passes, seeds a column of 500
    /// generators, steps them through up to 499 synchronous iterations and paints one two-pixel
    /// column per iteration, moving leftward from x = 1200. All state lives in shared class fields.
    /// The helpers take their input through whichgen or this_generator, so the matching field must
    /// be set right before each helper call.
    /// </summary>
    internal static void generate() {
        // Paired with reset_and_show_controls at the very end. All passes run inside this one
        // call, so the controls stay hidden until every pass has finished and the final message
        // box has been dismissed.
        clear_and_hide_controls();
        if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(debug)) {
            // In debug mode the text window is cleared here, so the parameter dump and the
            // per-generator messages below start on an empty console.
            Microsoft.SmallBasic.Library.TextWindow.Clear();
        }
        // The font and brush color are set for the header and are not restored in this method, so
        // any later text drawn in the graphics window uses them.
        Microsoft.SmallBasic.Library.GraphicsWindow.FontName = (Microsoft.SmallBasic.Library.Primitive)"Roboto";
        Microsoft.SmallBasic.Library.GraphicsWindow.FontSize = (Microsoft.SmallBasic.Library.Primitive)14d;
        Microsoft.SmallBasic.Library.GraphicsWindow.BrushColor = (Microsoft.SmallBasic.Library.Primitive)"Black";
        // Draws a one-line header at the top-left with the time of the run and every setting, each
        // after its own tag such as -WMin or -Step, so a saved image records its parameters.
        // Subtracting 2000 from the year leaves only the digits after 2000.
        Microsoft.SmallBasic.Library.GraphicsWindow.DrawText((Microsoft.SmallBasic.Library.Primitive)0d, (Microsoft.SmallBasic.Library.Primitive)0d, Microsoft.SmallBasic.Library.Clock.Day + (Microsoft.SmallBasic.Library.Primitive)"/" + Microsoft.SmallBasic.Library.Clock.Month + (Microsoft.SmallBasic.Library.Primitive)"/" + (Microsoft.SmallBasic.Library.Clock.Year - (Microsoft.SmallBasic.Library.Primitive)2000d) + (Microsoft.SmallBasic.Library.Primitive)" " + Microsoft.SmallBasic.Library.Clock.Time + (Microsoft.SmallBasic.Library.Primitive)" -V" + version + (Microsoft.SmallBasic.Library.Primitive)" -WMin " + min_wait_cycles + (Microsoft.SmallBasic.Library.Primitive)" -WMax " + max_wait_cycles + (Microsoft.SmallBasic.Library.Primitive)" -FMin " + min_fire_cycles + (Microsoft.SmallBasic.Library.Primitive)" -FMax " + max_fire_cycles + (Microsoft.SmallBasic.Library.Primitive)" -Step " + step_size_px + (Microsoft.SmallBasic.Library.Primitive)" -EVN " + evenness + (Microsoft.SmallBasic.Library.Primitive)" -HSD " + halfstep_delay + (Microsoft.SmallBasic.Library.Primitive)" -RInh " + range_inhib + (Microsoft.SmallBasic.Library.Primitive)" -FullBrdr " + mark_inact_front + (Microsoft.SmallBasic.Library.Primitive)" -FillFl " + fillflam + (Microsoft.SmallBasic.Library.Primitive)" -CollChk " + collision_check + (Microsoft.SmallBasic.Library.Primitive)" -RetENA " + reticulation + (Microsoft.SmallBasic.Library.Primitive)" -ChvSrv " + chevsurv + (Microsoft.SmallBasic.Library.Primitive)" -BlkBnd " + unresponsive_band + (Microsoft.SmallBasic.Library.Primitive)" -MaxP " + max_passes);
        // passes counts from 1 and doubles as the index into bkgcolor. cycle_offset starts at 0
        // and grows by offset after each pass, which moves both the first iteration and every
        // painted column further left in later passes.
        passes = (Microsoft.SmallBasic.Library.Primitive)1d;
        cycle_offset = (Microsoft.SmallBasic.Library.Primitive)0d;
        // The first pass takes its fill color from bkgcolor[1]. Later passes read bkgcolor[passes]
        // at the bottom of this loop, just before re-entering it.
        flammule_bkg_color = Microsoft.SmallBasic.Library.Primitive.GetArrayValue(bkgcolor, (Microsoft.SmallBasic.Library.Primitive)1d);
        // Each turn of this loop is one complete pass over the same picture. The only exit is the
        // passes check near the bottom.
        while (true) {
            // With fillflam "N", the per-pass color is replaced by generalbackgroundcolor at the
            // top of every pass, so all passes fill fire regions with the same color.
            if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(fillflam == (Microsoft.SmallBasic.Library.Primitive)"N")) {
                flammule_bkg_color = generalbackgroundcolor;
            }
            // Per-pass reset of all 500 generators. Every state array here is indexed 1..500, and
            // generator k is painted on pixel row y + k.
            i = (Microsoft.SmallBasic.Library.Primitive)1d;
            while (true) {
                if (!Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean((i <= (Microsoft.SmallBasic.Library.Primitive)500d))) {
                    break;
                }
                // whichgen is the input that set_required_wait_cycles reads. It is set again
                // before set_required_fire_cycles because both helpers share this one field.
                whichgen = i;
                set_required_wait_cycles();
                // Primitive.SetArrayValue returns the updated array, so every write is assigned
                // back to the same field. last_wait_cycle[i] copies required_wait_cycles[i] as it
                // stands right after the helper. A reversible W generator keeps waiting while
                // op_iteration is below this value.
                last_wait_cycle = Microsoft.SmallBasic.Library.Primitive.SetArrayValue(Microsoft.SmallBasic.Library.Primitive.GetArrayValue(required_wait_cycles, i), last_wait_cycle, i);
                whichgen = i;
                set_required_fire_cycles();
                // last_fire_cycle[i] is the wait plus the fire cycles; for example 10 + 6 gives
                // 16. A front whose expiry is tracked through generator i stops once op_iteration
                // reaches this value. Seeded generators overwrite it below with
                // required_fire_cycles alone.
                last_fire_cycle = Microsoft.SmallBasic.Library.Primitive.SetArrayValue(Microsoft.SmallBasic.Library.Primitive.GetArrayValue(required_wait_cycles, i) + Microsoft.SmallBasic.Library.Primitive.GetArrayValue(required_fire_cycles, i), last_fire_cycle, i);
                // Every row starts the pass holding the line color in whichcolor. The render step
                // paints a row's first F cell with that color and then switches the row to the
                // fill color.
                whichcolor = Microsoft.SmallBasic.Library.Primitive.SetArrayValue(flammule_line_color, whichcolor, i);
                // "*" means no border mark. Reticulation paints a line pixel wherever
                // lastborderstate holds anything else, and seeding writes "B" into
                // nextborderstate.
                lastborderstate = Microsoft.SmallBasic.Library.Primitive.SetArrayValue((Microsoft.SmallBasic.Library.Primitive)"*", lastborderstate, i);
                nextborderstate = Microsoft.SmallBasic.Library.Primitive.SetArrayValue((Microsoft.SmallBasic.Library.Primitive)"*", nextborderstate, i);
                // cycle_activated and monitor_fire_expired start at 0. Seeded generators point
                // monitor_fire_expired at themselves. The collision code compares cycle_activated
                // between neighbours to decide which front gives way.
                cycle_activated = Microsoft.SmallBasic.Library.Primitive.SetArrayValue((Microsoft.SmallBasic.Library.Primitive)0d, cycle_activated, i);
                monitor_fire_expired = Microsoft.SmallBasic.Library.Primitive.SetArrayValue((Microsoft.SmallBasic.Library.Primitive)0d, monitor_fire_expired, i);
                i += (Microsoft.SmallBasic.Library.Primitive)1d;
            }
            // evenness "R" places seeds at random gaps down the column. Any other value spaces
            // them exactly step_size_px apart, in one or two lanes.
            if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(evenness == (Microsoft.SmallBasic.Library.Primitive)"R")) {
                i = (Microsoft.SmallBasic.Library.Primitive)1d;
                while (true) {
                    if (!Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean((i <= (Microsoft.SmallBasic.Library.Primitive)500d))) {
                        break;
                    }
                    // Every generator starts waiting, in both the current and the next state, with
                    // no front code ("-").
                    curr_prop_stat = Microsoft.SmallBasic.Library.Primitive.SetArrayValue((Microsoft.SmallBasic.Library.Primitive)"W", curr_prop_stat, i);
                    next_prop_stat = Microsoft.SmallBasic.Library.Primitive.SetArrayValue((Microsoft.SmallBasic.Library.Primitive)"W", next_prop_stat, i);
                    // In random mode no generator is irreversible. Any W generator can therefore
                    // activate by itself once op_iteration reaches its last_wait_cycle, as long as
                    // the inhibition range allows it.
                    irreversible_w = Microsoft.SmallBasic.Library.Primitive.SetArrayValue((Microsoft.SmallBasic.Library.Primitive)"False", irreversible_w, i);
                    actcode = Microsoft.SmallBasic.Library.Primitive.SetArrayValue((Microsoft.SmallBasic.Library.Primitive)"-", actcode, i);
                    i += (Microsoft.SmallBasic.Library.Primitive)1d;
                }
                // Rejection sampling. GetRandomNumber(n) returns 1..n, and draws below
                // round(0.85·step) are retried, which leaves round(0.85·step)..round(1.15·step).
                // With step_size_px 20, draws run 1..23 and anything under 17 is redrawn, so the
                // first seed lands on a row from 17 to 23.
                do {
                    newposition = Microsoft.SmallBasic.Library.Math.GetRandomNumber(Microsoft.SmallBasic.Library.Math.Round(step_size_px * (Microsoft.SmallBasic.Library.Primitive)1.15));
                } while (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean((newposition < Microsoft.SmallBasic.Library.Math.Round(step_size_px * (Microsoft.SmallBasic.Library.Primitive)0.85))));
                // initial_wait is set once, before the loop that calls randomize_last_wait_cycle
                // for every generator. All generators therefore go through that helper with the
                // same value.
                initial_wait = (Microsoft.SmallBasic.Library.Primitive)"SHORT";
                i = (Microsoft.SmallBasic.Library.Primitive)1d;
                while (true) {
                    if (!Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean((i <= (Microsoft.SmallBasic.Library.Primitive)500d))) {
                        break;
                    }
                    whichgen = i;
                    // Runs for every generator, seeded or not. The seed branch below then sets its
                    // own last_fire_cycle.
                    randomize_last_wait_cycle();
                    // Only the generator at newposition is seeded. newposition then jumps ahead by
                    // a freshly drawn gap, so seeds sit at irregular spacings. For example, a seed
                    // at row 19 and a gap of 21 put the next seed at row 40.
                    if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(i == newposition)) {
                        // Seeding sets the next state to F and takes actcode from gencode[i], so
                        // touching fronts can be told apart. It also marks the border "B" and sets
                        // monitor_fire_expired[i] = i, so the seed governs its own expiry. Cells
                        // that take over this front through the merge code copy this index.
                        next_prop_stat = Microsoft.SmallBasic.Library.Primitive.SetArrayValue((Microsoft.SmallBasic.Library.Primitive)"F", next_prop_stat, i);
                        actcode = Microsoft.SmallBasic.Library.Primitive.SetArrayValue(Microsoft.SmallBasic.Library.Primitive.GetArrayValue(gencode, i), actcode, i);
                        nextborderstate = Microsoft.SmallBasic.Library.Primitive.SetArrayValue((Microsoft.SmallBasic.Library.Primitive)"B", nextborderstate, i);
                        whichgen = i;
                        // For a seed, last_fire_cycle is required_fire_cycles alone, not wait plus
                        // fire as set above. A seed with a fire duration of 6 therefore expires
                        // when op_iteration reaches 6.
                        last_fire_cycle = Microsoft.SmallBasic.Library.Primitive.SetArrayValue(Microsoft.SmallBasic.Library.Primitive.GetArrayValue(required_fire_cycles, i), last_fire_cycle, i);
                        monitor_fire_expired = Microsoft.SmallBasic.Library.Primitive.SetArrayValue(i, monitor_fire_expired, i);
                        do {
                            // The same bounded random gap as the first seed. It is added to the
                            // current row, so the gap is measured from this seed.
                            newstep = Microsoft.SmallBasic.Library.Math.GetRandomNumber(Microsoft.SmallBasic.Library.Math.Round(step_size_px * (Microsoft.SmallBasic.Library.Primitive)1.15));
                        } while (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean((newstep < Microsoft.SmallBasic.Library.Math.Round(step_size_px * (Microsoft.SmallBasic.Library.Primitive)0.85))));
                        newposition = i + newstep;
                        // In debug mode, logs the state and row of each seed as it is placed.
                        if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(debug)) {
                            Microsoft.SmallBasic.Library.TextWindow.Write(Microsoft.SmallBasic.Library.Primitive.GetArrayValue(next_prop_stat, i) + (Microsoft.SmallBasic.Library.Primitive)" - (i=" + i + (Microsoft.SmallBasic.Library.Primitive)") | ");
                        }
                    }
                    i += (Microsoft.SmallBasic.Library.Primitive)1d;
                }
            }
            else {
                // Even mode: every generator is first made an irreversible W. Only the lanes
                // chosen below become fire seeds or reversible waiters.
                i = (Microsoft.SmallBasic.Library.Primitive)1d;
                while (true) {
                    if (!Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean((i <= (Microsoft.SmallBasic.Library.Primitive)500d))) {
                        break;
                    }
                    curr_prop_stat = Microsoft.SmallBasic.Library.Primitive.SetArrayValue((Microsoft.SmallBasic.Library.Primitive)"W", curr_prop_stat, i);
                    next_prop_stat = Microsoft.SmallBasic.Library.Primitive.SetArrayValue((Microsoft.SmallBasic.Library.Primitive)"W", next_prop_stat, i);
                    irreversible_w = Microsoft.SmallBasic.Library.Primitive.SetArrayValue((Microsoft.SmallBasic.Library.Primitive)"True", irreversible_w, i);
                    actcode = Microsoft.SmallBasic.Library.Primitive.SetArrayValue((Microsoft.SmallBasic.Library.Primitive)"-", actcode, i);
                    i += (Microsoft.SmallBasic.Library.Primitive)1d;
                }
                i = (Microsoft.SmallBasic.Library.Primitive)1d;
                while (true) {
                    if (!Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean((i <= (Microsoft.SmallBasic.Library.Primitive)500d))) {
                        break;
                    }
                    // Replaces the per-generator durations chosen above with the minimums, so in
                    // even mode every seeded front has the same length. last_wait_cycle and
                    // last_fire_cycle were already copied from the earlier values and are not
                    // recomputed in this loop; the seed loops below re-copy last_fire_cycle only
                    // for seeded rows.
                    required_wait_cycles = Microsoft.SmallBasic.Library.Primitive.SetArrayValue(min_wait_cycles, required_wait_cycles, i);
                    required_fire_cycles = Microsoft.SmallBasic.Library.Primitive.SetArrayValue(min_fire_cycles, required_fire_cycles, i);
                    irreversible_w = Microsoft.SmallBasic.Library.Primitive.SetArrayValue((Microsoft.SmallBasic.Library.Primitive)"True", irreversible_w, i);
                    i += (Microsoft.SmallBasic.Library.Primitive)1d;
                }
                // The first lane of seeds starts half a step down. With step_size_px 20 it covers
                // rows 10, 30, 50 … 490. A negative step_size_px switches the loop test to i >=
                // 500, as a Small Basic For with a negative step does.
                i = Microsoft.SmallBasic.Library.Math.Round(step_size_px / (Microsoft.SmallBasic.Library.Primitive)2d);
                while (true) {
                    if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean((step_size_px < (Microsoft.SmallBasic.Library.Primitive)0d))) {
                        if (!Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean((i >= (Microsoft.SmallBasic.Library.Primitive)500d))) {
                            break;
                        }
                    }
                    else if (!Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean((i <= (Microsoft.SmallBasic.Library.Primitive)500d))) {
                        break;
                    }
                    // Seeds exactly as random mode does and also clears irreversible_w.
                    // last_fire_cycle takes required_fire_cycles[i], which at this point is
                    // min_fire_cycles.
                    next_prop_stat = Microsoft.SmallBasic.Library.Primitive.SetArrayValue((Microsoft.SmallBasic.Library.Primitive)"F", next_prop_stat, i);
                    actcode = Microsoft.SmallBasic.Library.Primitive.SetArrayValue(Microsoft.SmallBasic.Library.Primitive.GetArrayValue(gencode, i), actcode, i);
                    nextborderstate = Microsoft.SmallBasic.Library.Primitive.SetArrayValue((Microsoft.SmallBasic.Library.Primitive)"B", nextborderstate, i);
                    whichgen = i;
                    last_fire_cycle = Microsoft.SmallBasic.Library.Primitive.SetArrayValue(Microsoft.SmallBasic.Library.Primitive.GetArrayValue(required_fire_cycles, i), last_fire_cycle, i);
                    monitor_fire_expired = Microsoft.SmallBasic.Library.Primitive.SetArrayValue(i, monitor_fire_expired, i);
                    irreversible_w = Microsoft.SmallBasic.Library.Primitive.SetArrayValue((Microsoft.SmallBasic.Library.Primitive)"False", irreversible_w, i);
                    i += step_size_px;
                }
                // The second lane starts at row 1 with the same step, giving rows 1, 21, 41 … when
                // the step is 20. With halfstep_delay "Y", these rows become reversible waiters
                // that fire only after last_wait_cycle and only if nothing inhibits them.
                // Otherwise they are seeded at once alongside the first lane.
                if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(halfstep_delay == (Microsoft.SmallBasic.Library.Primitive)"Y")) {
                    j = (Microsoft.SmallBasic.Library.Primitive)1d;
                    while (true) {
                        if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean((step_size_px < (Microsoft.SmallBasic.Library.Primitive)0d))) {
                            if (!Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean((j >= (Microsoft.SmallBasic.Library.Primitive)500d))) {
                                break;
                            }
                        }
                        else if (!Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean((j <= (Microsoft.SmallBasic.Library.Primitive)500d))) {
                            break;
                        }
                        // Only the next state is written, because the current state is already W.
                        // Clearing irreversible_w is what lets these rows activate later.
                        next_prop_stat = Microsoft.SmallBasic.Library.Primitive.SetArrayValue((Microsoft.SmallBasic.Library.Primitive)"W", next_prop_stat, j);
                        irreversible_w = Microsoft.SmallBasic.Library.Primitive.SetArrayValue((Microsoft.SmallBasic.Library.Primitive)"False", irreversible_w, j);
                        j += step_size_px;
                    }
                }
                else {
                    j = (Microsoft.SmallBasic.Library.Primitive)1d;
                    while (true) {
                        if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean((step_size_px < (Microsoft.SmallBasic.Library.Primitive)0d))) {
                            if (!Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean((j >= (Microsoft.SmallBasic.Library.Primitive)500d))) {
                                break;
                            }
                        }
                        else if (!Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean((j <= (Microsoft.SmallBasic.Library.Primitive)500d))) {
                            break;
                        }
                        // Seeds exactly like the first lane, with fire lengths equal to
                        // min_fire_cycles.
                        next_prop_stat = Microsoft.SmallBasic.Library.Primitive.SetArrayValue((Microsoft.SmallBasic.Library.Primitive)"F", next_prop_stat, j);
                        actcode = Microsoft.SmallBasic.Library.Primitive.SetArrayValue(Microsoft.SmallBasic.Library.Primitive.GetArrayValue(gencode, j), actcode, j);
                        nextborderstate = Microsoft.SmallBasic.Library.Primitive.SetArrayValue((Microsoft.SmallBasic.Library.Primitive)"B", nextborderstate, j);
                        whichgen = j;
                        last_fire_cycle = Microsoft.SmallBasic.Library.Primitive.SetArrayValue(Microsoft.SmallBasic.Library.Primitive.GetArrayValue(required_fire_cycles, j), last_fire_cycle, j);
                        monitor_fire_expired = Microsoft.SmallBasic.Library.Primitive.SetArrayValue(j, monitor_fire_expired, j);
                        irreversible_w = Microsoft.SmallBasic.Library.Primitive.SetArrayValue((Microsoft.SmallBasic.Library.Primitive)"False", irreversible_w, j);
                        j += step_size_px;
                    }
                }
            }
            // Debug dump of the first 50 generators' starting state. TextWindow.Read then blocks
            // rendering until Enter is pressed.
            if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(debug)) {
                i = (Microsoft.SmallBasic.Library.Primitive)1d;
                while (true) {
                    if (!Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean((i <= (Microsoft.SmallBasic.Library.Primitive)50d))) {
                        break;
                    }
                    Microsoft.SmallBasic.Library.TextWindow.Write((Microsoft.SmallBasic.Library.Primitive)"P =" + i + (Microsoft.SmallBasic.Library.Primitive)"-");
                    Microsoft.SmallBasic.Library.TextWindow.Write((Microsoft.SmallBasic.Library.Primitive)"NxPrStat = " + Microsoft.SmallBasic.Library.Primitive.GetArrayValue(next_prop_stat, i) + (Microsoft.SmallBasic.Library.Primitive)"-");
                    Microsoft.SmallBasic.Library.TextWindow.Write((Microsoft.SmallBasic.Library.Primitive)"Act Code = " + Microsoft.SmallBasic.Library.Primitive.GetArrayValue(actcode, i) + (Microsoft.SmallBasic.Library.Primitive)"-");
                    Microsoft.SmallBasic.Library.TextWindow.Write((Microsoft.SmallBasic.Library.Primitive)"Mon Fire Exp = " + Microsoft.SmallBasic.Library.Primitive.GetArrayValue(monitor_fire_expired, i) + (Microsoft.SmallBasic.Library.Primitive)"-");
                    Microsoft.SmallBasic.Library.TextWindow.Write((Microsoft.SmallBasic.Library.Primitive)"LastWaitCycle = " + Microsoft.SmallBasic.Library.Primitive.GetArrayValue(last_wait_cycle, i) + (Microsoft.SmallBasic.Library.Primitive)"-");
                    Microsoft.SmallBasic.Library.TextWindow.Write((Microsoft.SmallBasic.Library.Primitive)"LastFireCycle = " + Microsoft.SmallBasic.Library.Primitive.GetArrayValue(last_fire_cycle, i) + (Microsoft.SmallBasic.Library.Primitive)"-");
                    Microsoft.SmallBasic.Library.TextWindow.Write((Microsoft.SmallBasic.Library.Primitive)"Irreversible_W = " + Microsoft.SmallBasic.Library.Primitive.GetArrayValue(irreversible_w, i) + (Microsoft.SmallBasic.Library.Primitive)"  |   ");
                    Microsoft.SmallBasic.Library.TextWindow.WriteLine((Microsoft.SmallBasic.Library.Primitive)" P =" + i + (Microsoft.SmallBasic.Library.Primitive)"-");
                    i += (Microsoft.SmallBasic.Library.Primitive)1d;
                }
                Microsoft.SmallBasic.Library.TextWindow.WriteLine((Microsoft.SmallBasic.Library.Primitive)"Enter");
                Microsoft.SmallBasic.Library.TextWindow.Read();
            }
            // Marks a block of rows around row 250 as "A", which the step loop keeps as A and
            // which is painted gray. start_from = 250 − round(band/2), and the loop includes both
            // ends. A band of 10 therefore covers rows 245..255, which is 11 rows.
            if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean((unresponsive_band > (Microsoft.SmallBasic.Library.Primitive)0d))) {
                start_from = (Microsoft.SmallBasic.Library.Primitive)250d - Microsoft.SmallBasic.Library.Math.Round(unresponsive_band / (Microsoft.SmallBasic.Library.Primitive)2d);
                delete_generator = start_from;
                while (true) {
                    if (!Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean((delete_generator <= start_from + unresponsive_band))) {
                        break;
                    }
                    curr_prop_stat = Microsoft.SmallBasic.Library.Primitive.SetArrayValue((Microsoft.SmallBasic.Library.Primitive)"A", curr_prop_stat, delete_generator);
                    next_prop_stat = Microsoft.SmallBasic.Library.Primitive.SetArrayValue((Microsoft.SmallBasic.Library.Primitive)"A", next_prop_stat, delete_generator);
                    delete_generator += (Microsoft.SmallBasic.Library.Primitive)1d;
                }
            }
            // Patch here, to eliminate the Nasty Ants seen on rendering, by painting the first 3 solid A:
            i = (Microsoft.SmallBasic.Library.Primitive)1d;
            while (true) {
                if (!Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean((i <= (Microsoft.SmallBasic.Library.Primitive)3d))) {
                    break;
                }
                curr_prop_stat = Microsoft.SmallBasic.Library.Primitive.SetArrayValue((Microsoft.SmallBasic.Library.Primitive)"A", curr_prop_stat, i);
                next_prop_stat = Microsoft.SmallBasic.Library.Primitive.SetArrayValue((Microsoft.SmallBasic.Library.Primitive)"A", next_prop_stat, i);
                i += (Microsoft.SmallBasic.Library.Primitive)1d;
            }
            // The last three rows are set to A just as rows 1..3 were above. Both edge blocks are
            // reset to A again at the start of every iteration, before the sweep reads them.
            i = (Microsoft.SmallBasic.Library.Primitive)498d;
            while (true) {
                if (!Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean((i <= (Microsoft.SmallBasic.Library.Primitive)500d))) {
                    break;
                }
                curr_prop_stat = Microsoft.SmallBasic.Library.Primitive.SetArrayValue((Microsoft.SmallBasic.Library.Primitive)"A", curr_prop_stat, i);
                next_prop_stat = Microsoft.SmallBasic.Library.Primitive.SetArrayValue((Microsoft.SmallBasic.Library.Primitive)"A", next_prop_stat, i);
                i += (Microsoft.SmallBasic.Library.Primitive)1d;
            }
            // Drawing origin: generator k is painted at y + k, so rows 31..530, and time runs from
            // right to left from x = 1200. This first column paints each seeded row white at x − 1
            // and x − 2. In the first pass, iteration 3 then paints at 1197 and 1196.
            x = (Microsoft.SmallBasic.Library.Primitive)1200d;
            y = (Microsoft.SmallBasic.Library.Primitive)30d;
            pixeldraw = (Microsoft.SmallBasic.Library.Primitive)1d;
            while (true) {
                if (!Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean((pixeldraw <= (Microsoft.SmallBasic.Library.Primitive)500d))) {
                    break;
                }
                if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(Microsoft.SmallBasic.Library.Primitive.GetArrayValue(next_prop_stat, pixeldraw) == (Microsoft.SmallBasic.Library.Primitive)"F")) {
                    Microsoft.SmallBasic.Library.GraphicsWindow.SetPixel(x - (Microsoft.SmallBasic.Library.Primitive)1d, y + pixeldraw, (Microsoft.SmallBasic.Library.Primitive)"white");
                    Microsoft.SmallBasic.Library.GraphicsWindow.SetPixel(x - (Microsoft.SmallBasic.Library.Primitive)2d, y + pixeldraw, (Microsoft.SmallBasic.Library.Primitive)"white");
                }
                pixeldraw += (Microsoft.SmallBasic.Library.Primitive)1d;
            }
            if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(debug)) {
                act_num = (Microsoft.SmallBasic.Library.Primitive)1d;
                while (true) {
                    if (!Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean((act_num <= (Microsoft.SmallBasic.Library.Primitive)75d))) {
                        break;
                    }
                    Microsoft.SmallBasic.Library.TextWindow.CursorLeft = (Microsoft.SmallBasic.Library.Primitive)1d;
                    Microsoft.SmallBasic.Library.TextWindow.CursorTop = (Microsoft.SmallBasic.Library.Primitive)1d + act_num;
                    Microsoft.SmallBasic.Library.TextWindow.Write(act_num + (Microsoft.SmallBasic.Library.Primitive)") ");
                    act_num += (Microsoft.SmallBasic.Library.Primitive)1d;
                }
            }
            // iteration advances by 2 because each step paints a two-pixel-wide column at x −
            // iteration and x − iteration − 1. op_iteration turns it into a step count from 1.
            // With cycle_offset 0, iteration 3 gives 1, iteration 5 gives 2 and iteration 999
            // gives 499. With cycle_offset 4, iteration 7 gives 1, so a later pass starts further
            // left.
            iteration = (Microsoft.SmallBasic.Library.Primitive)3d + cycle_offset;
            while (true) {
                if (!Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean((iteration <= (Microsoft.SmallBasic.Library.Primitive)1000d))) {
                    break;
                }
                op_iteration = (iteration - cycle_offset - (Microsoft.SmallBasic.Library.Primitive)1d) / (Microsoft.SmallBasic.Library.Primitive)2d;
                gen_index = (Microsoft.SmallBasic.Library.Primitive)1d;
                while (true) {
                    if (!Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean((gen_index <= (Microsoft.SmallBasic.Library.Primitive)500d))) {
                        break;
                    }
                    // Commits the previous step: curr_prop_stat becomes what was written into
                    // next_prop_stat, so the neighbour tests below read one consistent snapshot.
                    // The inhibition scan for W generators reads next_prop_stat instead, so it
                    // also sees F states already written earlier in this same sweep.
                    curr_prop_stat = Microsoft.SmallBasic.Library.Primitive.SetArrayValue(Microsoft.SmallBasic.Library.Primitive.GetArrayValue(next_prop_stat, gen_index), curr_prop_stat, gen_index);
                    gen_index += (Microsoft.SmallBasic.Library.Primitive)1d;
                }
                gen_index = (Microsoft.SmallBasic.Library.Primitive)1d;
                while (true) {
                    if (!Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean((gen_index <= (Microsoft.SmallBasic.Library.Primitive)500d))) {
                        break;
                    }
                    // Border states are committed the same way. Reticulation therefore paints the
                    // border marks of the previous step.
                    lastborderstate = Microsoft.SmallBasic.Library.Primitive.SetArrayValue(Microsoft.SmallBasic.Library.Primitive.GetArrayValue(nextborderstate, gen_index), lastborderstate, gen_index);
                    gen_index += (Microsoft.SmallBasic.Library.Primitive)1d;
                }
                gen_index = (Microsoft.SmallBasic.Library.Primitive)1d;
                while (true) {
                    if (!Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean((gen_index <= (Microsoft.SmallBasic.Library.Primitive)500d))) {
                        break;
                    }
                    // Cleared at every step, so an inactive mark affects only the column of the
                    // step in which its front expired.
                    mark_inactive = Microsoft.SmallBasic.Library.Primitive.SetArrayValue((Microsoft.SmallBasic.Library.Primitive)"False", mark_inactive, gen_index);
                    gen_index += (Microsoft.SmallBasic.Library.Primitive)1d;
                }
                gen_index = (Microsoft.SmallBasic.Library.Primitive)1d;
                // The edge rows are forced to A after the commit. Rows 1..3 and 498..500 therefore
                // never act as F or W in the sweep, whatever next_prop_stat held for them.
                while (true) {
                    if (!Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean((gen_index <= (Microsoft.SmallBasic.Library.Primitive)3d))) {
                        break;
                    }
                    curr_prop_stat = Microsoft.SmallBasic.Library.Primitive.SetArrayValue((Microsoft.SmallBasic.Library.Primitive)"A", curr_prop_stat, gen_index);
                    gen_index += (Microsoft.SmallBasic.Library.Primitive)1d;
                }
                gen_index = (Microsoft.SmallBasic.Library.Primitive)498d;
                while (true) {
                    if (!Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean((gen_index <= (Microsoft.SmallBasic.Library.Primitive)500d))) {
                        break;
                    }
                    curr_prop_stat = Microsoft.SmallBasic.Library.Primitive.SetArrayValue((Microsoft.SmallBasic.Library.Primitive)"A", curr_prop_stat, gen_index);
                    gen_index += (Microsoft.SmallBasic.Library.Primitive)1d;
                }
                // Sweeps the generators from top to bottom and decides each one's next state from
                // its current state. A stays A. F expires, yields or keeps spreading. W keeps
                // waiting or tries to activate. Any other state value is left untouched.
                curr_generator = (Microsoft.SmallBasic.Library.Primitive)1d;
                while (true) {
                    if (!Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean((curr_generator <= (Microsoft.SmallBasic.Library.Primitive)500d))) {
                        break;
                    }
                    if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(Microsoft.SmallBasic.Library.Primitive.op_And((op_iteration > (Microsoft.SmallBasic.Library.Primitive)40d), curr_generator == (Microsoft.SmallBasic.Library.Primitive)52d))) {
                        where_to_check_expiration = Microsoft.SmallBasic.Library.Primitive.GetArrayValue(monitor_fire_expired, curr_generator);
                        mylastfirecycle = Microsoft.SmallBasic.Library.Primitive.GetArrayValue(last_fire_cycle, where_to_check_expiration);
                    }
                    // this_generator is the input of manage_reticulation, which runs for every
                    // generator before its state is examined.
                    this_generator = curr_generator;
                    manage_reticulation();
                    // In debug mode, shows the current step and generator through the shared
                    // message routine without waiting for a key.
                    if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(debug)) {
                        waitkey = (Microsoft.SmallBasic.Library.Primitive)"False";
                        message_00 = (Microsoft.SmallBasic.Library.Primitive)"Iteration " + op_iteration + (Microsoft.SmallBasic.Library.Primitive)", Generator " + curr_generator;
                        message_0_0_and_wait();
                        update_debug_line();
                    }
                    actstate = Microsoft.SmallBasic.Library.Primitive.GetArrayValue(curr_prop_stat, curr_generator);
                    // An A cell is inert: it copies itself into the next state and nothing else
                    // happens to it.
                    if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(actstate == (Microsoft.SmallBasic.Library.Primitive)"A")) {
                        next_prop_stat = Microsoft.SmallBasic.Library.Primitive.SetArrayValue((Microsoft.SmallBasic.Library.Primitive)"A", next_prop_stat, curr_generator);
                    }
                    else if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(actstate == (Microsoft.SmallBasic.Library.Primitive)"F")) {
                        // An F cell whose actcode is " " or "-" carries no front identity. Both of
                        // its states are reset, and the expiry and spreading handling below still
                        // runs for it afterwards.
                        if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(Microsoft.SmallBasic.Library.Primitive.op_Or(Microsoft.SmallBasic.Library.Primitive.GetArrayValue(actcode, curr_generator) == (Microsoft.SmallBasic.Library.Primitive)" ", Microsoft.SmallBasic.Library.Primitive.GetArrayValue(actcode, curr_generator) == (Microsoft.SmallBasic.Library.Primitive)"-"))) {
                            if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(debug)) {
                                Microsoft.SmallBasic.Library.Sound.PlayBellRing();
                                waitkey = (Microsoft.SmallBasic.Library.Primitive)"True";
                                message_00 = (Microsoft.SmallBasic.Library.Primitive)"Line 1119 - F GENERATOR WITH ActCode[" + curr_generator + (Microsoft.SmallBasic.Library.Primitive)"] = >" + Microsoft.SmallBasic.Library.Primitive.GetArrayValue(actcode, curr_generator) + (Microsoft.SmallBasic.Library.Primitive)"< !!!!!!!!!";
                                message_0_0_and_wait();
                            }
                            whichgen = curr_generator;
                            reset_curr_gen_state();
                            whichgen = curr_generator;
                            reset_next_gen_state();
                        }
                        propagate = (Microsoft.SmallBasic.Library.Primitive)"True";
                        // monitor_fire_expired[g] names the generator whose last_fire_cycle
                        // governs g's front. Seeding sets it to the seed's own index, so cells
                        // that share the index expire on the same step. For example, a seed at row
                        // 40 with last_fire_cycle 16 stops every cell pointing to 40 once
                        // op_iteration reaches 16.
                        where_to_check_expiration = Microsoft.SmallBasic.Library.Primitive.GetArrayValue(monitor_fire_expired, curr_generator);
                        mylastfirecycle = Microsoft.SmallBasic.Library.Primitive.GetArrayValue(last_fire_cycle, where_to_check_expiration);
                        // The front has reached its end. This cell resets both states and does not
                        // spread this step.
                        if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean((op_iteration >= mylastfirecycle))) {
                            if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(Microsoft.SmallBasic.Library.Primitive.op_And(debug, (curr_generator < (Microsoft.SmallBasic.Library.Primitive)76d)))) {
                                Microsoft.SmallBasic.Library.Sound.PlayClick();
                                waitkey = (Microsoft.SmallBasic.Library.Primitive)"True";
                                message_00 = (Microsoft.SmallBasic.Library.Primitive)"Line 1162 Gen " + curr_generator + (Microsoft.SmallBasic.Library.Primitive)" - Check exp Gen " + where_to_check_expiration + (Microsoft.SmallBasic.Library.Primitive)" - Found Last F_Cy " + mylastfirecycle + (Microsoft.SmallBasic.Library.Primitive)" reached at iteration " + op_iteration;
                                message_0_0_and_wait();
                            }
                            propagate = (Microsoft.SmallBasic.Library.Primitive)"False";
                            whichgen = curr_generator;
                            reset_curr_gen_state();
                            whichgen = curr_generator;
                            reset_next_gen_state();
                            // With mark_inact_front "Y", the expiring cell is flagged; whichgen
                            // still equals curr_generator here. The render step paints flagged
                            // rows as a single line-colored pixel, tracing where the front died.
                            if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(mark_inact_front == (Microsoft.SmallBasic.Library.Primitive)"Y")) {
                                mark_inactive = Microsoft.SmallBasic.Library.Primitive.SetArrayValue((Microsoft.SmallBasic.Library.Primitive)"True", mark_inactive, whichgen);
                            }
                        }
                        else {
                            // collision_check "Y" makes fronts end early instead of running their
                            // full fire length. Rows below 5 or above 496 count as touching the
                            // screen edge.
                            if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(collision_check == (Microsoft.SmallBasic.Library.Primitive)"Y")) {
                                if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(Microsoft.SmallBasic.Library.Primitive.op_Or((curr_generator < (Microsoft.SmallBasic.Library.Primitive)5d), (curr_generator > (Microsoft.SmallBasic.Library.Primitive)496d)))) {
                                    propagate = (Microsoft.SmallBasic.Library.Primitive)"False";
                                    // Setting the governing generator's last_fire_cycle to
                                    // op_iteration + 1 makes the whole front expire on the next
                                    // step, when op_iteration >= mylastfirecycle holds. At step 30
                                    // it becomes 31, and at step 31 every cell of that front
                                    // resets. This cell also stops spreading now.
                                    declare_expired = Microsoft.SmallBasic.Library.Primitive.GetArrayValue(monitor_fire_expired, curr_generator);
                                    last_fire_cycle = Microsoft.SmallBasic.Library.Primitive.SetArrayValue(op_iteration + (Microsoft.SmallBasic.Library.Primitive)1d, last_fire_cycle, declare_expired);
                                    if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(Microsoft.SmallBasic.Library.Primitive.op_And(debug, (curr_generator < (Microsoft.SmallBasic.Library.Primitive)76d)))) {
                                        waitkey = (Microsoft.SmallBasic.Library.Primitive)"True";
                                        message_00 = (Microsoft.SmallBasic.Library.Primitive)"COLLISION SCREEN TOP/BTM " + curr_generator + (Microsoft.SmallBasic.Library.Primitive)" Iter. " + op_iteration + (Microsoft.SmallBasic.Library.Primitive)" - Declared expir. fire of Generator " + declare_expired + (Microsoft.SmallBasic.Library.Primitive)" at " + (op_iteration + (Microsoft.SmallBasic.Library.Primitive)1d) + (Microsoft.SmallBasic.Library.Primitive)" cycles   ";
                                        message_0_0_and_wait();
                                    }
                                }
                                else {
                                    // Looks up to three rows below for another front. Three tests
                                    // run in order and a later match overrides an earlier one: F
                                    // three rows down behind two non-F rows, F two rows down
                                    // behind one non-F row, or F directly below with a different
                                    // actcode. For example, W, W, F gives position 3, and an F
                                    // with another code directly below gives 1.
                                    impending_collision = (Microsoft.SmallBasic.Library.Primitive)"False";
                                    position_below = (Microsoft.SmallBasic.Library.Primitive)0d;
                                    if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(Microsoft.SmallBasic.Library.Primitive.op_And(Microsoft.SmallBasic.Library.Primitive.GetArrayValue(curr_prop_stat, curr_generator + (Microsoft.SmallBasic.Library.Primitive)1d) != (Microsoft.SmallBasic.Library.Primitive)"F", Microsoft.SmallBasic.Library.Primitive.GetArrayValue(curr_prop_stat, curr_generator + (Microsoft.SmallBasic.Library.Primitive)2d) != (Microsoft.SmallBasic.Library.Primitive)"F"))) {
                                        if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(Microsoft.SmallBasic.Library.Primitive.GetArrayValue(curr_prop_stat, curr_generator + (Microsoft.SmallBasic.Library.Primitive)3d) == (Microsoft.SmallBasic.Library.Primitive)"F")) {
                                            impending_collision = (Microsoft.SmallBasic.Library.Primitive)"True";
                                            position_below = (Microsoft.SmallBasic.Library.Primitive)3d;
                                        }
                                    }
                                    if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(Microsoft.SmallBasic.Library.Primitive.op_And(Microsoft.SmallBasic.Library.Primitive.GetArrayValue(curr_prop_stat, curr_generator + (Microsoft.SmallBasic.Library.Primitive)1d) != (Microsoft.SmallBasic.Library.Primitive)"F", Microsoft.SmallBasic.Library.Primitive.GetArrayValue(curr_prop_stat, curr_generator + (Microsoft.SmallBasic.Library.Primitive)2d) == (Microsoft.SmallBasic.Library.Primitive)"F"))) {
                                        impending_collision = (Microsoft.SmallBasic.Library.Primitive)"True";
                                        position_below = (Microsoft.SmallBasic.Library.Primitive)2d;
                                    }
                                    if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(Microsoft.SmallBasic.Library.Primitive.op_And(Microsoft.SmallBasic.Library.Primitive.GetArrayValue(curr_prop_stat, curr_generator + (Microsoft.SmallBasic.Library.Primitive)1d) == (Microsoft.SmallBasic.Library.Primitive)"F", Microsoft.SmallBasic.Library.Primitive.GetArrayValue(actcode, curr_generator + (Microsoft.SmallBasic.Library.Primitive)1d) != Microsoft.SmallBasic.Library.Primitive.GetArrayValue(actcode, curr_generator)))) {
                                        impending_collision = (Microsoft.SmallBasic.Library.Primitive)"True";
                                        position_below = (Microsoft.SmallBasic.Library.Primitive)1d;
                                    }
                                    // A front that started later, or on the same step, wins. If
                                    // the neighbour's cycle_activated is >= this cell's, this
                                    // cell's front is cut short as at the edges. Neighbour 12
                                    // against own 10 means this front expires next step; neighbour
                                    // 8 changes nothing. propagate stays True, so the cell still
                                    // spreads this step.
                                    if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(Microsoft.SmallBasic.Library.Primitive.op_And(impending_collision == (Microsoft.SmallBasic.Library.Primitive)"True", (Microsoft.SmallBasic.Library.Primitive.GetArrayValue(cycle_activated, curr_generator + position_below) >= Microsoft.SmallBasic.Library.Primitive.GetArrayValue(cycle_activated, curr_generator))))) {
                                        declare_expired = Microsoft.SmallBasic.Library.Primitive.GetArrayValue(monitor_fire_expired, curr_generator);
                                        last_fire_cycle = Microsoft.SmallBasic.Library.Primitive.SetArrayValue(op_iteration + (Microsoft.SmallBasic.Library.Primitive)1d, last_fire_cycle, declare_expired);
                                        if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(Microsoft.SmallBasic.Library.Primitive.op_And(debug, (curr_generator < (Microsoft.SmallBasic.Library.Primitive)76d)))) {
                                            waitkey = (Microsoft.SmallBasic.Library.Primitive)"True";
                                            message_00 = (Microsoft.SmallBasic.Library.Primitive)"COLLISION BELOW " + curr_generator + (Microsoft.SmallBasic.Library.Primitive)" Iter. " + op_iteration + (Microsoft.SmallBasic.Library.Primitive)" - Declared expir. fire of Generator " + declare_expired + (Microsoft.SmallBasic.Library.Primitive)" at " + (op_iteration + (Microsoft.SmallBasic.Library.Primitive)1d) + (Microsoft.SmallBasic.Library.Primitive)" cycles   ";
                                            message_0_0_and_wait();
                                        }
                                    }
                                    // The same three-row search, mirrored upward, with
                                    // position_above taking the matching offset.
                                    impending_collision = (Microsoft.SmallBasic.Library.Primitive)"False";
                                    position_above = (Microsoft.SmallBasic.Library.Primitive)0d;
                                    if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(Microsoft.SmallBasic.Library.Primitive.op_And(Microsoft.SmallBasic.Library.Primitive.GetArrayValue(curr_prop_stat, curr_generator - (Microsoft.SmallBasic.Library.Primitive)1d) != (Microsoft.SmallBasic.Library.Primitive)"F", Microsoft.SmallBasic.Library.Primitive.GetArrayValue(curr_prop_stat, curr_generator - (Microsoft.SmallBasic.Library.Primitive)2d) != (Microsoft.SmallBasic.Library.Primitive)"F"))) {
                                        if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(Microsoft.SmallBasic.Library.Primitive.GetArrayValue(curr_prop_stat, curr_generator - (Microsoft.SmallBasic.Library.Primitive)3d) == (Microsoft.SmallBasic.Library.Primitive)"F")) {
                                            impending_collision = (Microsoft.SmallBasic.Library.Primitive)"True";
                                            position_above = (Microsoft.SmallBasic.Library.Primitive)3d;
                                        }
                                    }
                                    if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(Microsoft.SmallBasic.Library.Primitive.op_And(Microsoft.SmallBasic.Library.Primitive.GetArrayValue(curr_prop_stat, curr_generator - (Microsoft.SmallBasic.Library.Primitive)1d) != (Microsoft.SmallBasic.Library.Primitive)"F", Microsoft.SmallBasic.Library.Primitive.GetArrayValue(curr_prop_stat, curr_generator - (Microsoft.SmallBasic.Library.Primitive)2d) == (Microsoft.SmallBasic.Library.Primitive)"F"))) {
                                        impending_collision = (Microsoft.SmallBasic.Library.Primitive)"True";
                                        position_above = (Microsoft.SmallBasic.Library.Primitive)2d;
                                    }
                                    if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(Microsoft.SmallBasic.Library.Primitive.op_And(Microsoft.SmallBasic.Library.Primitive.GetArrayValue(curr_prop_stat, curr_generator - (Microsoft.SmallBasic.Library.Primitive)1d) == (Microsoft.SmallBasic.Library.Primitive)"F", Microsoft.SmallBasic.Library.Primitive.GetArrayValue(actcode, curr_generator - (Microsoft.SmallBasic.Library.Primitive)1d) != Microsoft.SmallBasic.Library.Primitive.GetArrayValue(actcode, curr_generator)))) {
                                        impending_collision = (Microsoft.SmallBasic.Library.Primitive)"True";
                                        position_above = (Microsoft.SmallBasic.Library.Primitive)1d;
                                    }
                                    // The same later-or-equal rule as below. Either direction
                                    // alone is enough to end this cell's front at the next step.
                                    if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(Microsoft.SmallBasic.Library.Primitive.op_And(impending_collision == (Microsoft.SmallBasic.Library.Primitive)"True", (Microsoft.SmallBasic.Library.Primitive.GetArrayValue(cycle_activated, curr_generator - position_above) >= Microsoft.SmallBasic.Library.Primitive.GetArrayValue(cycle_activated, curr_generator))))) {
                                        declare_expired = Microsoft.SmallBasic.Library.Primitive.GetArrayValue(monitor_fire_expired, curr_generator);
                                        last_fire_cycle = Microsoft.SmallBasic.Library.Primitive.SetArrayValue(op_iteration + (Microsoft.SmallBasic.Library.Primitive)1d, last_fire_cycle, declare_expired);
                                        if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(Microsoft.SmallBasic.Library.Primitive.op_And(debug, (curr_generator < (Microsoft.SmallBasic.Library.Primitive)76d)))) {
                                            waitkey = (Microsoft.SmallBasic.Library.Primitive)"True";
                                            message_00 = (Microsoft.SmallBasic.Library.Primitive)"COLLISION ABOVE " + curr_generator + (Microsoft.SmallBasic.Library.Primitive)" Iter. " + op_iteration + (Microsoft.SmallBasic.Library.Primitive)" - Declared expir. fire of Generator " + declare_expired + (Microsoft.SmallBasic.Library.Primitive)" at " + (op_iteration + (Microsoft.SmallBasic.Library.Primitive)1d) + (Microsoft.SmallBasic.Library.Primitive)" cycles   ";
                                            message_0_0_and_wait();
                                        }
                                    }
                                }
                            }
                            else {
                                // Without collision checks, meeting fronts merge instead. A cell
                                // adopts a neighbouring front that activated strictly later,
                                // taking its actcode, cycle_activated and monitor_fire_expired,
                                // and from then on it expires with that front. Both cells need a
                                // real code, not "-".
                                if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(Microsoft.SmallBasic.Library.Primitive.op_And(Microsoft.SmallBasic.Library.Primitive.GetArrayValue(actcode, curr_generator - (Microsoft.SmallBasic.Library.Primitive)1d) != (Microsoft.SmallBasic.Library.Primitive)"-", Microsoft.SmallBasic.Library.Primitive.GetArrayValue(actcode, curr_generator) != (Microsoft.SmallBasic.Library.Primitive)"-"))) {
                                    if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(Microsoft.SmallBasic.Library.Primitive.op_And(Microsoft.SmallBasic.Library.Primitive.GetArrayValue(curr_prop_stat, curr_generator - (Microsoft.SmallBasic.Library.Primitive)1d) == (Microsoft.SmallBasic.Library.Primitive)"F", Microsoft.SmallBasic.Library.Primitive.GetArrayValue(actcode, curr_generator - (Microsoft.SmallBasic.Library.Primitive)1d) != Microsoft.SmallBasic.Library.Primitive.GetArrayValue(actcode, curr_generator)))) {
                                        if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean((Microsoft.SmallBasic.Library.Primitive.GetArrayValue(cycle_activated, curr_generator - (Microsoft.SmallBasic.Library.Primitive)1d) > Microsoft.SmallBasic.Library.Primitive.GetArrayValue(cycle_activated, curr_generator)))) {
                                            // Adopting from above happens only on every second
                                            // qualifying match. justchangedup is one shared field,
                                            // not one per generator: the first match anywhere sets
                                            // it, and the next match anywhere performs the copy
                                            // and clears it. It is never reset in this method, so
                                            // its value carries across steps and passes.
                                            if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(justchangedup == (Microsoft.SmallBasic.Library.Primitive)"True")) {
                                                actcode = Microsoft.SmallBasic.Library.Primitive.SetArrayValue(Microsoft.SmallBasic.Library.Primitive.GetArrayValue(actcode, curr_generator - (Microsoft.SmallBasic.Library.Primitive)1d), actcode, curr_generator);
                                                cycle_activated = Microsoft.SmallBasic.Library.Primitive.SetArrayValue(Microsoft.SmallBasic.Library.Primitive.GetArrayValue(cycle_activated, curr_generator - (Microsoft.SmallBasic.Library.Primitive)1d), cycle_activated, curr_generator);
                                                monitor_fire_expired = Microsoft.SmallBasic.Library.Primitive.SetArrayValue(Microsoft.SmallBasic.Library.Primitive.GetArrayValue(monitor_fire_expired, curr_generator - (Microsoft.SmallBasic.Library.Primitive)1d), monitor_fire_expired, curr_generator);
                                                justchangedup = (Microsoft.SmallBasic.Library.Primitive)"False";
                                            }
                                            else {
                                                justchangedup = (Microsoft.SmallBasic.Library.Primitive)"True";
                                            }
                                        }
                                    }
                                }
                                // Adopting from the front below has no toggle and happens on every
                                // match. It runs after the check above, so when both match, the
                                // front below wins.
                                if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(Microsoft.SmallBasic.Library.Primitive.op_And(Microsoft.SmallBasic.Library.Primitive.GetArrayValue(actcode, curr_generator + (Microsoft.SmallBasic.Library.Primitive)1d) != (Microsoft.SmallBasic.Library.Primitive)"-", Microsoft.SmallBasic.Library.Primitive.GetArrayValue(actcode, curr_generator) != (Microsoft.SmallBasic.Library.Primitive)"-"))) {
                                    if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(Microsoft.SmallBasic.Library.Primitive.op_And(Microsoft.SmallBasic.Library.Primitive.GetArrayValue(curr_prop_stat, curr_generator + (Microsoft.SmallBasic.Library.Primitive)1d) == (Microsoft.SmallBasic.Library.Primitive)"F", Microsoft.SmallBasic.Library.Primitive.GetArrayValue(actcode, curr_generator + (Microsoft.SmallBasic.Library.Primitive)1d) != Microsoft.SmallBasic.Library.Primitive.GetArrayValue(actcode, curr_generator)))) {
                                        if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean((Microsoft.SmallBasic.Library.Primitive.GetArrayValue(cycle_activated, curr_generator + (Microsoft.SmallBasic.Library.Primitive)1d) > Microsoft.SmallBasic.Library.Primitive.GetArrayValue(cycle_activated, curr_generator)))) {
                                            actcode = Microsoft.SmallBasic.Library.Primitive.SetArrayValue(Microsoft.SmallBasic.Library.Primitive.GetArrayValue(actcode, curr_generator + (Microsoft.SmallBasic.Library.Primitive)1d), actcode, curr_generator);
                                            cycle_activated = Microsoft.SmallBasic.Library.Primitive.SetArrayValue(Microsoft.SmallBasic.Library.Primitive.GetArrayValue(cycle_activated, curr_generator + (Microsoft.SmallBasic.Library.Primitive)1d), cycle_activated, curr_generator);
                                            monitor_fire_expired = Microsoft.SmallBasic.Library.Primitive.SetArrayValue(Microsoft.SmallBasic.Library.Primitive.GetArrayValue(monitor_fire_expired, curr_generator + (Microsoft.SmallBasic.Library.Primitive)1d), monitor_fire_expired, curr_generator);
                                        }
                                    }
                                }
                            }
                            // Spreading runs after all the checks, so it uses any actcode or
                            // expiry index just adopted. It is skipped only when this cell expired
                            // or touched the screen edge.
                            if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(propagate == (Microsoft.SmallBasic.Library.Primitive)"True")) {
                                whichgen = curr_generator;
                                propagate_f_state();
                            }
                        }
                    }
                    else if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(actstate == (Microsoft.SmallBasic.Library.Primitive)"W")) {
                        // An irreversible W never activates by itself. It stays W unless
                        // next_prop_stat already holds F, which keeps an F written earlier in this
                        // sweep from being overwritten.
                        if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(Microsoft.SmallBasic.Library.Primitive.GetArrayValue(irreversible_w, curr_generator) == (Microsoft.SmallBasic.Library.Primitive)"True")) {
                            if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(Microsoft.SmallBasic.Library.Primitive.GetArrayValue(next_prop_stat, curr_generator) != (Microsoft.SmallBasic.Library.Primitive)"F")) {
                                next_prop_stat = Microsoft.SmallBasic.Library.Primitive.SetArrayValue((Microsoft.SmallBasic.Library.Primitive)"W", next_prop_stat, curr_generator);
                            }
                        }
                        else if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean((op_iteration < Microsoft.SmallBasic.Library.Primitive.GetArrayValue(last_wait_cycle, curr_generator)))) {
                            if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(Microsoft.SmallBasic.Library.Primitive.GetArrayValue(next_prop_stat, curr_generator) != (Microsoft.SmallBasic.Library.Primitive)"F")) {
                                next_prop_stat = Microsoft.SmallBasic.Library.Primitive.SetArrayValue((Microsoft.SmallBasic.Library.Primitive)"W", next_prop_stat, curr_generator);
                            }
                        }
                        else {
                            // Activation test. Rows 4 and 497, the first rows inside the forced-A
                            // edges, are never allowed to activate. Any F in next_prop_stat within
                            // range_inhib rows on either side also blocks activation, and the
                            // upward scan includes the cell itself. For example, range_inhib 3 at
                            // row 100 checks rows 97..103.
                            all_ok_for_activation = (Microsoft.SmallBasic.Library.Primitive)"OK";
                            if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(Microsoft.SmallBasic.Library.Primitive.op_Or(curr_generator == (Microsoft.SmallBasic.Library.Primitive)4d, curr_generator == (Microsoft.SmallBasic.Library.Primitive)497d))) {
                                all_ok_for_activation = (Microsoft.SmallBasic.Library.Primitive)"KO";
                            }
                            check_position = curr_generator;
                            while (true) {
                                if (!Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean((check_position >= curr_generator - range_inhib))) {
                                    break;
                                }
                                if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(Microsoft.SmallBasic.Library.Primitive.GetArrayValue(next_prop_stat, check_position) == (Microsoft.SmallBasic.Library.Primitive)"F")) {
                                    all_ok_for_activation = (Microsoft.SmallBasic.Library.Primitive)"KO";
                                }
                                check_position += -(Microsoft.SmallBasic.Library.Primitive)1d;
                            }
                            check_position = curr_generator + (Microsoft.SmallBasic.Library.Primitive)1d;
                            while (true) {
                                if (!Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean((check_position <= curr_generator + range_inhib))) {
                                    break;
                                }
                                if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(Microsoft.SmallBasic.Library.Primitive.GetArrayValue(next_prop_stat, check_position) == (Microsoft.SmallBasic.Library.Primitive)"F")) {
                                    all_ok_for_activation = (Microsoft.SmallBasic.Library.Primitive)"KO";
                                }
                                check_position += (Microsoft.SmallBasic.Library.Primitive)1d;
                            }
                            // Activation goes through activate() with whichgen. A blocked cell
                            // resets its states unless its next state is already F, in which case
                            // nothing() is called and the F is kept.
                            if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(all_ok_for_activation == (Microsoft.SmallBasic.Library.Primitive)"OK")) {
                                whichgen = curr_generator;
                                activate();
                            }
                            else if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(Microsoft.SmallBasic.Library.Primitive.GetArrayValue(next_prop_stat, curr_generator) != (Microsoft.SmallBasic.Library.Primitive)"F")) {
                                whichgen = curr_generator;
                                reset_next_gen_state();
                                whichgen = curr_generator;
                                reset_curr_gen_state();
                            }
                            else {
                                nothing();
                            }
                        }
                    }
                    curr_generator += (Microsoft.SmallBasic.Library.Primitive)1d;
                }
                if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(Microsoft.SmallBasic.Library.Primitive.op_Or((curr_generator < (Microsoft.SmallBasic.Library.Primitive)4d), (curr_generator > (Microsoft.SmallBasic.Library.Primitive)496d)))) {
                    whichgen = curr_generator;
                    reset_curr_gen_state();
                    whichgen = curr_generator;
                    reset_next_gen_state();
                }
                // Paints this step's column. The tests run in order: inactive mark or F cell, then
                // gray for A, then the F outline, then reticulation. A later test paints over an
                // earlier one on the same pixel.
                pixeldraw = (Microsoft.SmallBasic.Library.Primitive)1d;
                while (true) {
                    if (!Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean((pixeldraw <= (Microsoft.SmallBasic.Library.Primitive)500d))) {
                        break;
                    }
                    // An inactive mark paints one line-colored pixel. Within this method,
                    // whichcolor is set to the line color only at the start of a pass, so a match
                    // here is the row's first F of the pass; it is painted in the line color only
                    // when chevsurv is "N". Otherwise the row is painted in the fill color.
                    if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(Microsoft.SmallBasic.Library.Primitive.op_Or(Microsoft.SmallBasic.Library.Primitive.GetArrayValue(curr_prop_stat, pixeldraw) == (Microsoft.SmallBasic.Library.Primitive)"F", Microsoft.SmallBasic.Library.Primitive.GetArrayValue(mark_inactive, pixeldraw) == (Microsoft.SmallBasic.Library.Primitive)"True"))) {
                        if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(Microsoft.SmallBasic.Library.Primitive.GetArrayValue(mark_inactive, pixeldraw) == (Microsoft.SmallBasic.Library.Primitive)"True")) {
                            Microsoft.SmallBasic.Library.GraphicsWindow.SetPixel(x - iteration, y + pixeldraw, flammule_line_color);
                        }
                        else if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(Microsoft.SmallBasic.Library.Primitive.GetArrayValue(whichcolor, pixeldraw) == flammule_line_color)) {
                            if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(chevsurv == (Microsoft.SmallBasic.Library.Primitive)"N")) {
                                Microsoft.SmallBasic.Library.GraphicsWindow.SetPixel(x - iteration, y + pixeldraw, Microsoft.SmallBasic.Library.Primitive.GetArrayValue(whichcolor, pixeldraw));
                                Microsoft.SmallBasic.Library.GraphicsWindow.SetPixel(x - iteration - (Microsoft.SmallBasic.Library.Primitive)1d, y + pixeldraw, Microsoft.SmallBasic.Library.Primitive.GetArrayValue(whichcolor, pixeldraw));
                            }
                        }
                        else {
                            Microsoft.SmallBasic.Library.GraphicsWindow.SetPixel(x - iteration, y + pixeldraw, Microsoft.SmallBasic.Library.Primitive.GetArrayValue(whichcolor, pixeldraw));
                            Microsoft.SmallBasic.Library.GraphicsWindow.SetPixel(x - iteration - (Microsoft.SmallBasic.Library.Primitive)1d, y + pixeldraw, Microsoft.SmallBasic.Library.Primitive.GetArrayValue(whichcolor, pixeldraw));
                        }
                        // After any F or inactive paint, the row switches to the fill color, so
                        // later F cells in that row are painted with flammule_bkg_color.
                        whichcolor = Microsoft.SmallBasic.Library.Primitive.SetArrayValue(flammule_bkg_color, whichcolor, pixeldraw);
                    }
                    // A cells are painted gray only when an unresponsive band is set. The edge
                    // rows 1..3 and 498..500, which are A at every step, are then gray as well.
                    if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(Microsoft.SmallBasic.Library.Primitive.op_And(Microsoft.SmallBasic.Library.Primitive.GetArrayValue(curr_prop_stat, pixeldraw) == (Microsoft.SmallBasic.Library.Primitive)"A", (unresponsive_band > (Microsoft.SmallBasic.Library.Primitive)0d)))) {
                        Microsoft.SmallBasic.Library.GraphicsWindow.SetPixel(x - iteration, y + pixeldraw, (Microsoft.SmallBasic.Library.Primitive)"Gray");
                        Microsoft.SmallBasic.Library.GraphicsWindow.SetPixel(x - iteration - (Microsoft.SmallBasic.Library.Primitive)1d, y + pixeldraw, (Microsoft.SmallBasic.Library.Primitive)"Gray");
                    }
                    // Outlines a fire region. An F row that has already switched to the fill color
                    // is repainted in the line color when the row above or the row below is not F.
                    // With chevsurv "Y", no outline is painted here.
                    if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(Microsoft.SmallBasic.Library.Primitive.op_And(Microsoft.SmallBasic.Library.Primitive.GetArrayValue(curr_prop_stat, pixeldraw) == (Microsoft.SmallBasic.Library.Primitive)"F", chevsurv == (Microsoft.SmallBasic.Library.Primitive)"N"))) {
                        if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(Microsoft.SmallBasic.Library.Primitive.GetArrayValue(whichcolor, pixeldraw) != flammule_line_color)) {
                            if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(Microsoft.SmallBasic.Library.Primitive.op_Or(Microsoft.SmallBasic.Library.Primitive.GetArrayValue(curr_prop_stat, pixeldraw - (Microsoft.SmallBasic.Library.Primitive)1d) != (Microsoft.SmallBasic.Library.Primitive)"F", Microsoft.SmallBasic.Library.Primitive.GetArrayValue(curr_prop_stat, pixeldraw + (Microsoft.SmallBasic.Library.Primitive)1d) != (Microsoft.SmallBasic.Library.Primitive)"F"))) {
                                Microsoft.SmallBasic.Library.GraphicsWindow.SetPixel(x - iteration, y + pixeldraw, flammule_line_color);
                                Microsoft.SmallBasic.Library.GraphicsWindow.SetPixel(x - iteration - (Microsoft.SmallBasic.Library.Primitive)1d, y + pixeldraw, flammule_line_color);
                            }
                        }
                    }
                    // Reticulation paints a line pixel for any row whose previous-step border
                    // state is not "*", over whatever was painted above.
                    if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(reticulation == (Microsoft.SmallBasic.Library.Primitive)"Y")) {
                        if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(Microsoft.SmallBasic.Library.Primitive.GetArrayValue(lastborderstate, pixeldraw) != (Microsoft.SmallBasic.Library.Primitive)"*")) {
                            Microsoft.SmallBasic.Library.GraphicsWindow.SetPixel(x - iteration, y + pixeldraw, flammule_line_color);
                            Microsoft.SmallBasic.Library.GraphicsWindow.SetPixel(x - iteration - (Microsoft.SmallBasic.Library.Primitive)1d, y + pixeldraw, flammule_line_color);
                        }
                    }
                    pixeldraw += (Microsoft.SmallBasic.Library.Primitive)1d;
                }
                // Advancing by 2 keeps the two-pixel columns touching, with no gaps between steps.
                iteration += (Microsoft.SmallBasic.Library.Primitive)2d;
            }
            // Passes run while passes <= max_passes. With max_passes 3, passes 1, 2 and 3 render,
            // and the increment to 4 exits. Each new pass reuses the same arrays, re-initialised
            // at the top, and is shifted left by offset.
            passes += (Microsoft.SmallBasic.Library.Primitive)1d;
            cycle_offset += offset;
            if (!Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean((passes <= max_passes))) {
                break;
            }
            // Picks the fill color for the next pass. fillflam "N" still replaces it at the top of
            // the loop.
            flammule_bkg_color = Microsoft.SmallBasic.Library.Primitive.GetArrayValue(bkgcolor, passes);
        }
        // ShowMessage waits for OK before the controls come back, so nothing can be changed until
        // the user acknowledges the finished picture.
        Microsoft.SmallBasic.Library.GraphicsWindow.ShowMessage((Microsoft.SmallBasic.Library.Primitive)"Rendering complete, click OK to restart", (Microsoft.SmallBasic.Library.Primitive)"RENDERING COMPLETE!");
        reset_and_show_controls();
    }
}
