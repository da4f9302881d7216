/*
 * Sets up a wide drawing window and a ten-entry table of background colours, prepares generator
 * codes, sample images, controls and messages, and then shows an opening message box. Control then
 * stays in an endless loop that checks the shared button field every 100 ms and hands any pending
 * press to checkbuttons. The activate routine arms the generator whose index is held in whichgen,
 * copying its code and recording the cycle window in which it fires, all in per-generator tables
 * keyed by that index.
 */
using Microsoft.SmallBasic.Library;
using Microsoft.SmallBasic.Library.Internal;

internal sealed partial class _SmallBasicProgram
{
  private static Primitive version;

  /// <summary>
  /// Holds the text "False"; activate tests it as a boolean, so setting it to "True" turns on the
  /// step-by-step debug message.
  /// </summary>
  private static Primitive debug;

  private static Primitive generalbackgroundcolor;

  private static Primitive flammule_line_color;

  /// <summary>
  /// Indexed 1 to 10; the four colours repeat in the same order, so entries 1, 5 and 9 are all
  /// White.
  /// </summary>
  private static Primitive bkgcolor;

  private static Primitive cur_wait_cycles;

  /// <summary>
  /// Carriage return followed by line feed, built in _Main before initmessages runs.
  /// </summary>
  private static Primitive crlf;

  private static Primitive curr_text;

  private static Primitive opening;

  /// <summary>
  /// A non-empty value means a press is waiting; the main loop clears it after handling.
  /// </summary>
  private static Primitive button;

  private static Primitive buttoncap;

  private static Primitive next_prop_stat;

  /// <summary>
  /// Index of the generator that activate works on; it must be set before activate is called.
  /// </summary>
  private static Primitive whichgen;

  private static Primitive actcode;

  private static Primitive gencode;

  private static Primitive nextborderstate;

  private static Primitive cycle_activated;

  private static Primitive op_iteration;

  /// <summary>
  /// Per generator, the cycle at which firing is due to end, computed in activate.
  /// </summary>
  private static Primitive last_fire_cycle;

  private static Primitive required_fire_cycles;

  /// <summary>
  /// activate stores each generator's own index here, marking it as one whose firing is being
  /// watched.
  /// </summary>
  private static Primitive monitor_fire_expired;

  private static Primitive waitkey;

  private static Primitive message_00;

  private static Primitive line_above;

  private static Primitive c;

  private static Primitive line_below;

  private static Primitive min_wait_cycles;

  private static Primitive max_wait_cycles;

  private static Primitive min_fire_cycles;

  private static Primitive max_fire_cycles;

  private static Primitive step_size_px;

  private static Primitive evenness;

  private static Primitive halfstep_delay;

  private static Primitive range_inhib;

  private static Primitive mark_inact_front;

  private static Primitive fillflam;

  private static Primitive collision_check;

  private static Primitive reticulation;

  private static Primitive chevsurv;

  private static Primitive unresponsive_band;

  private static Primitive max_passes;

  private static Primitive offset;

  private static Primitive genrt;

  private static Primitive origin_char_id;

  private static Primitive i;

  private static Primitive disclaimer;

  private static Primitive paradigm;

  private static Primitive explanations;

  private static Primitive expl_wait;

  private static Primitive expl_fire;

  private static Primitive expl_step;

  private static Primitive expl_supervised;

  private static Primitive expl_border;

  private static Primitive expl_fifla;

  private static Primitive expl_collision;

  private static Primitive expl_retic;

  private static Primitive expl_unresponsive;

  private static Primitive expl_rainh;

  private static Primitive expl_chsur;

  private static Primitive expl_mxpss;

  private static Primitive expl_offrn;

  private static Primitive preferred_preset;

  private static Primitive imagename;

  private static Primitive imagename1;

  private static Primitive imgmsgtitle;

  private static Primitive name_example;

  private static Primitive imgmsgtext;

  private static Primitive descr_example;

  private static Primitive imagename2;

  private static Primitive imagename3;

  private static Primitive imagename4;

  private static Primitive imagename5;

  private static Primitive imagename6;

  private static Primitive discl;

  private static Primitive chevr;

  private static Primitive howto;

  private static Primitive waitc;

  private static Primitive firec;

  private static Primitive gstep;

  private static Primitive evenr;

  private static Primitive brdrl;

  private static Primitive fifla;

  private static Primitive collc;

  private static Primitive retic;

  private static Primitive unreb;

  private static Primitive rainh;

  private static Primitive chsur;

  private static Primitive mxpss;

  private static Primitive offrn;

  private static Primitive input;

  private static Primitive close;

  private static Primitive selct1;

  private static Primitive selct2;

  private static Primitive selct3;

  private static Primitive selct4;

  private static Primitive selct5;

  private static Primitive selct6;

  private static Primitive descr1;

  private static Primitive descr2;

  private static Primitive descr3;

  private static Primitive descr4;

  private static Primitive descr5;

  private static Primitive descr6;

  private static Primitive showex1;

  private static Primitive showex2;

  private static Primitive showex3;

  private static Primitive showex4;

  private static Primitive showex5;

  private static Primitive showex6;

  private static Primitive passes;

  private static Primitive cycle_offset;

  private static Primitive flammule_bkg_color;

  private static Primitive last_wait_cycle;

  private static Primitive required_wait_cycles;

  private static Primitive whichcolor;

  private static Primitive lastborderstate;

  private static Primitive curr_prop_stat;

  private static Primitive irreversible_w;

  private static Primitive newposition;

  private static Primitive initial_wait;

  private static Primitive newstep;

  private static Primitive j;

  private static Primitive start_from;

  private static Primitive delete_generator;

  private static Primitive x;

  private static Primitive y;

  private static Primitive pixeldraw;

  private static Primitive act_num;

  private static Primitive iteration;

  private static Primitive gen_index;

  private static Primitive mark_inactive;

  private static Primitive curr_generator;

  private static Primitive where_to_check_expiration;

  private static Primitive mylastfirecycle;

  private static Primitive this_generator;

  private static Primitive actstate;

  private static Primitive propagate;

  private static Primitive declare_expired;

  private static Primitive impending_collision;

  private static Primitive position_below;

  private static Primitive position_above;

  private static Primitive justchangedup;

  private static Primitive all_ok_for_activation;

  private static Primitive check_position;

  private static Primitive currdir;

  private static Primitive low_range;

  private static Primitive high_range;

  private static Primitive curwaitcyclesthisgen;

  private static Primitive cur_fire_cycles;

  private static Primitive firecyclesthispix;

  private static Primitive waitcyclesthispix;

  private static Primitive imagewidth;

  private static Primitive imageheight;

  private static Primitive line;

  internal static void _Main()
  {
    // Starts the Small Basic runtime before any window or control is touched.
    SmallBasicApplication.BeginProgram();
    version = "5.82 Retrograde";
    debug = "False";
    generalbackgroundcolor = "Wheat";
    flammule_line_color = "FireBrick";
    GraphicsWindow.BackgroundColor = generalbackgroundcolor;
    GraphicsWindow.BrushColor = "Black";
    GraphicsWindow.CanResize = "True";
    GraphicsWindow.FontName = "Roboto";
    GraphicsWindow.FontSize = 14;
    GraphicsWindow.Height = 750;
    GraphicsWindow.Left = 0;
    GraphicsWindow.Title = "Flammulate Pattern Generator";
    GraphicsWindow.Top = 0;
    GraphicsWindow.Width = 1200;
    bkgcolor[1] = "White";
    bkgcolor[2] = "Seashell";
    bkgcolor[3] = "LightYellow";
    bkgcolor[4] = "Ivory";
    bkgcolor[5] = "White";
    bkgcolor[6] = "Seashell";
    bkgcolor[7] = "LightYellow";
    bkgcolor[8] = "Ivory";
    bkgcolor[9] = "White";
    bkgcolor[10] = "Seashell";
    // These three set-up steps run before the click handler is attached, so a click can't reach
    // code whose tables are not yet filled.
    assign_gen_code();
    load_image_samples();
    initcontrols();
    Controls.ButtonClicked += onbuttonclick;
    // Built before initmessages is called.
    crlf = Text.GetCharacter(13) + Text.GetCharacter(10);
    initmessages();
    curr_text = opening;
    // ShowMessage blocks until the user closes the box, so captions and parameters are only set up
    // afterwards.
    GraphicsWindow.ShowMessage(curr_text, "Oliva Shell Pattern Generator 5.82r");
    graph_win_caps();
    parameters_initialize();
    // Presses are only recorded elsewhere and acted on here, one per loop pass.
    while (true)
    {
      if (button != "")
      {
        checkbuttons();
        // Both fields are cleared after checkbuttons returns, so the same press is not handled
        // again on the next pass.
        button = "";
        buttoncap = "";
      }
      // The 100 ms pause keeps the polling loop from spinning, and sets the delay before a press
      // is noticed to at most about a tenth of a second.
      Program.Delay(100);
    }
  }

  internal static void activate()
  {
    // Marks the generator to be in the F state on its next propagation step.
    next_prop_stat[whichgen] = "F";
    // The active code starts as a copy of the generator's assigned code, so later changes to
    // actcode leave gencode as the reference.
    actcode[whichgen] = gencode[whichgen];
    nextborderstate[whichgen] = "B";
    // Records the iteration at which this generator became active.
    cycle_activated[whichgen] = op_iteration;
    // The firing window ends required_fire_cycles after now; for example, op_iteration 40 with
    // required_fire_cycles 12 gives last_fire_cycle 52.
    last_fire_cycle[whichgen] = op_iteration + required_fire_cycles[whichgen];
    monitor_fire_expired[whichgen] = whichgen;
    // In debug mode, waitkey is set to "True" before the message is built, and
    // message_0_0_and_wait is then called with a message that reports the generator index, its new
    // active code and its source code.
    if (debug)
    {
      waitkey = "True";
      message_00 = "Line 1993 - Just activated new F generator with - ActCode [" + whichgen + "] = >" + actcode[whichgen] + "< from GenCode " + gencode[whichgen];
      message_0_0_and_wait();
    }
  }
}
