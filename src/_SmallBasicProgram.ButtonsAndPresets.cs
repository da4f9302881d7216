/*
 * Drives the button interface of a Small Basic program, with all state held in static fields of
 * the partial class. checkbuttons compares the caption of the clicked button, held in buttoncap,
 * against fixed strings and routes to a help box, parameter input, generation, preset loading, an
 * example or program end. A preset load hides the controls and blanks the window, writes one of
 * six fixed parameter sets into shared fields, restores the controls, then draws the chosen values
 * in green beside their buttons. assign_gen_code separately fills the gencode lookup array.
 */
using Microsoft.SmallBasic.Library;

internal sealed partial class _SmallBasicProgram
{
    // ---------- generation code table: 500 entries cycling through the 56 symbols, every 57th is 9 ----------
    internal static void assign_gen_code(){
        // This string has 56 characters, so the remainder by 57 below walks positions 1 to 56 and
        // then hits 0 once per cycle.
        origin_char_id = "BCDEGHIJKLMNOPQRSTUVXYZbcdeghijklmnopqrstuvwxyz0123456789";
        // i is a shared field, not a local, so after this call it holds 501.
        for(i = 1; i <= 500; i = i + 1){
            // pos runs 0 to 56. For example, i=1 gives pos 1, 'B'; i=56 gives the last character,
            // '9'; i=57 gives pos 0; i=58 starts again at 'B'.
            Primitive pos = Math.Remainder(i, 57);
            // Text.GetSubText counts from 1, so pos 0 names no character; that slot stores the
            // number 9 instead.
            if(pos == 0) gencode = Primitive.SetArrayValue(9, gencode, i);
            else         gencode = Primitive.SetArrayValue(Text.GetSubText(origin_char_id, pos, 1), gencode, i);
        }
    }

    // ---------- help message boxes ----------
    private static void show_help(Primitive text){
        // The text is also kept in curr_text, and the clicked caption becomes the message box
        // title.
        curr_text = text;
        GraphicsWindow.ShowMessage(curr_text, buttoncap);
    }

    /// <summary>
    /// choose_preset reads only preferred_preset to pick its values, so this field must be set
    /// before the call.
    /// </summary>
    private static void pick_preset(Primitive number){
        preferred_preset = number;
        choose_preset();
    }

    /// <summary>
    /// show_example reads these three shared fields, so they are all set before it runs; number
    /// indexes the name_example and descr_example arrays (1 to 6).
    /// </summary>
    private static void show_example_number(Primitive number, Primitive image){
        imagename = image;
        imgmsgtitle = Primitive.GetArrayValue(name_example, number);
        imgmsgtext = Primitive.GetArrayValue(descr_example, number);
        show_example();
    }

    private static void show_description(Primitive number){
        // Shows the same title and text as show_example_number, but only as a plain message box
        // with no image.
        GraphicsWindow.ShowMessage(Primitive.GetArrayValue(descr_example, number), Primitive.GetArrayValue(name_example, number));
    }

    // ---------- button dispatcher ----------
    internal static void checkbuttons(){
        // Each branch needs the caption to equal the button text exactly; a caption that matches
        // none of them does nothing. The help branches pass the caption on as the box title
        // through show_help.
        if(buttoncap == "DISCLAIMER & LICENSE") show_help(disclaimer);
        else if(buttoncap == "THE CHEVRON PARADIGM") show_help(paradigm);
        else if(buttoncap == "HOW TO USE") show_help(explanations);
        else if(buttoncap == "Wait Cycles") show_help(expl_wait);
        else if(buttoncap == "Fire Cycles") show_help(expl_fire);
        else if(buttoncap == "Generators Step") show_help(expl_step);
        else if(buttoncap == "Even/Random Init. + HS Delay") show_help(expl_supervised);
        else if(buttoncap == "Border Line") show_help(expl_border);
        else if(buttoncap == "Flammule Filling") show_help(expl_fifla);
        else if(buttoncap == "Collision Control") show_help(expl_collision);
        else if(buttoncap == "Reticulation") show_help(expl_retic);
        else if(buttoncap == "Unresponsive Band") show_help(expl_unresponsive);
        else if(buttoncap == "Inhibition Range") show_help(expl_rainh);
        else if(buttoncap == "Chevron Survival") show_help(expl_chsur);
        else if(buttoncap == "N° Renderings") show_help(expl_mxpss);
        else if(buttoncap == "Offset Rend.") show_help(expl_offrn);
        else if(buttoncap == "1) INPUT PARAMETERS (OR SELECT PRESET)") ask_parameters();
        else if(buttoncap == "2) GENERATE") generate();
        else if(buttoncap == "CLOSE PROGRAM") Program.End();
        else if(buttoncap == "Select 1") pick_preset(1);
        else if(buttoncap == "Select 2") pick_preset(2);
        else if(buttoncap == "Select 3") pick_preset(3);
        else if(buttoncap == "Select 4") pick_preset(4);
        else if(buttoncap == "Select 5") pick_preset(5);
        else if(buttoncap == "Select 6") pick_preset(6);
        else if(buttoncap == "SHOW EXAMPLE 1") show_example_number(1, imagename1);
        else if(buttoncap == "SHOW EXAMPLE 2") show_example_number(2, imagename2);
        else if(buttoncap == "SHOW EXAMPLE 3") show_example_number(3, imagename3);
        else if(buttoncap == "SHOW EXAMPLE 4") show_example_number(4, imagename4);
        else if(buttoncap == "SHOW EXAMPLE 5") show_example_number(5, imagename5);
        else if(buttoncap == "SHOW EXAMPLE 6") show_example_number(6, imagename6);
        else if(buttoncap == "Descr. 1") show_description(1);
        else if(buttoncap == "Descr. 2") show_description(2);
        else if(buttoncap == "Descr. 3") show_description(3);
        else if(buttoncap == "Descr. 4") show_description(4);
        else if(buttoncap == "Descr. 5") show_description(5);
        else if(buttoncap == "Descr. 6") show_description(6);
    }

    // ---------- presets ----------
    internal static void choose_preset(){
        // The screen is cleared before the values change. If preferred_preset is not 1 to 6, no
        // parameter is touched and the values it already holds are redrawn below.
        clear_and_hide_controls();
        if(preferred_preset == 1){
            // Each preset sets the same fields, so switching presets leaves nothing from the
            // earlier one. unresponsive_band is 0 in all six.
            min_wait_cycles = 18;  max_wait_cycles = 24;
            min_fire_cycles = 18;  max_fire_cycles = 35;
            step_size_px = 45;
            evenness = "R";        halfstep_delay = "N";
            range_inhib = 8;
            mark_inact_front = "Y";
            fillflam = "Y";
            collision_check = "Y";
            reticulation = "N";
            chevsurv = "N";
            unresponsive_band = 0;
            max_passes = 3;
        }else if(preferred_preset == 2){
            min_wait_cycles = 30;  max_wait_cycles = 40;
            min_fire_cycles = 10;  max_fire_cycles = 20;
            step_size_px = 60;
            evenness = "E";        halfstep_delay = "Y";
            range_inhib = 2;
            mark_inact_front = "N";
            fillflam = "N";
            collision_check = "N";
            reticulation = "Y";
            chevsurv = "Y";
            unresponsive_band = 0;
            max_passes = 1;
        }else if(preferred_preset == 3){
            min_wait_cycles = 20;  max_wait_cycles = 35;
            min_fire_cycles = 20;  max_fire_cycles = 30;
            step_size_px = 60;
            evenness = "R";        halfstep_delay = "N";
            range_inhib = 8;
            mark_inact_front = "N";
            fillflam = "N";
            collision_check = "Y";
            reticulation = "N";
            chevsurv = "N";
            unresponsive_band = 0;
            max_passes = 1;
        }else if(preferred_preset == 4){
            min_wait_cycles = 10;  max_wait_cycles = 25;
            min_fire_cycles = 8;   max_fire_cycles = 18;
            step_size_px = 40;
            evenness = "R";        halfstep_delay = "N";
            range_inhib = 2;
            mark_inact_front = "Y";
            fillflam = "Y";
            collision_check = "N";
            reticulation = "N";
            chevsurv = "N";
            unresponsive_band = 0;
            max_passes = 1;
        }else if(preferred_preset == 5){
            min_wait_cycles = 16;  max_wait_cycles = 30;
            min_fire_cycles = 18;  max_fire_cycles = 24;
            step_size_px = 60;
            evenness = "R";        halfstep_delay = "N";
            range_inhib = 2;
            mark_inact_front = "Y";
            fillflam = "Y";
            collision_check = "N";
            reticulation = "Y";
            chevsurv = "N";
            unresponsive_band = 0;
            max_passes = 1;
        }else if(preferred_preset == 6){
            min_wait_cycles = 10;  max_wait_cycles = 30;
            min_fire_cycles = 24;  max_fire_cycles = 30;
            step_size_px = 50;
            evenness = "E";        halfstep_delay = "Y";
            range_inhib = 2;
            mark_inact_front = "Y";
            fillflam = "Y";
            collision_check = "N";
            reticulation = "N";
            chevsurv = "N";
            unresponsive_band = 0;
            max_passes = 1;
        }
        // The controls come back before any drawing, so the values below sit beside visible
        // buttons.
        reset_and_show_controls();

        // ----- show the chosen values next to their buttons -----
        GraphicsWindow.BrushColor = GraphicsWindow.BackgroundColor;
        // Paints a 25-pixel-wide strip from x 538 and y 170 to 670 in the background colour,
        // blanking the value column before new text goes in.
        GraphicsWindow.FillRectangle(538, 170, 25, 500);
        GraphicsWindow.BrushColor = "Green";
        GraphicsWindow.FontSize = 16;
        // Each y matches the row of the matching parameter button, from 175 for the minimum wait
        // down to 690 for the offset.
        GraphicsWindow.DrawText(540, 175, min_wait_cycles);
        GraphicsWindow.DrawText(540, 201, max_wait_cycles);
        GraphicsWindow.DrawText(540, 230, min_fire_cycles);
        GraphicsWindow.DrawText(540, 256, max_fire_cycles);
        GraphicsWindow.DrawText(540, 290, step_size_px);
        GraphicsWindow.DrawText(540, 330, evenness);
        // evenness and halfstep_delay share one button, so the second letter is drawn 15 pixels to
        // the right on the same row.
        GraphicsWindow.DrawText(555, 330, halfstep_delay);
        GraphicsWindow.DrawText(540, 370, mark_inact_front);
        GraphicsWindow.DrawText(540, 410, fillflam);
        GraphicsWindow.DrawText(540, 450, collision_check);
        GraphicsWindow.DrawText(540, 490, reticulation);
        GraphicsWindow.DrawText(540, 530, unresponsive_band);
        GraphicsWindow.DrawText(540, 570, range_inhib);
        GraphicsWindow.DrawText(540, 610, chevsurv);
        GraphicsWindow.DrawText(540, 650, max_passes);
        // No preset assigns offset, so this shows whatever value it held before.
        GraphicsWindow.DrawText(540, 690, offset);
        GraphicsWindow.DrawText(275, 650, "NUMBER OF RENDERINGS");
        // The generate button is shown only here, after a preset has filled every parameter that
        // generate needs.
        Controls.ShowControl(genrt);
    }

    // ---------- hide every button and blank the window ----------
    internal static void clear_and_hide_controls(){
        // Every button that checkbuttons can react to is hidden, so none of them can be clicked
        // while the window is redrawn.
        Controls.HideControl(discl);
        Controls.HideControl(chevr);
        Controls.HideControl(howto);
        Controls.HideControl(waitc);
        Controls.HideControl(firec);
        Controls.HideControl(gstep);
        Controls.HideControl(evenr);
        Controls.HideControl(brdrl);
        Controls.HideControl(fifla);
        Controls.HideControl(collc);
        Controls.HideControl(retic);
        Controls.HideControl(unreb);
        Controls.HideControl(rainh);
        Controls.HideControl(chsur);
        Controls.HideControl(mxpss);
        Controls.HideControl(offrn);
        Controls.HideControl(input);
        Controls.HideControl(close);
        Controls.HideControl(genrt);
        Controls.HideControl(selct1);
        Controls.HideControl(selct2);
        Controls.HideControl(selct3);
        Controls.HideControl(selct4);
        Controls.HideControl(selct5);
        Controls.HideControl(selct6);
        Controls.HideControl(descr1);
        Controls.HideControl(descr2);
        Controls.HideControl(descr3);
        Controls.HideControl(descr4);
        Controls.HideControl(descr5);
        Controls.HideControl(descr6);
        Controls.HideControl(showex1);
        Controls.HideControl(showex2);
        Controls.HideControl(showex3);
        Controls.HideControl(showex4);
        Controls.HideControl(showex5);
        Controls.HideControl(showex6);
        GraphicsWindow.BrushColor = GraphicsWindow.BackgroundColor;
        // Painting a 1400 by 800 rectangle in the background colour erases earlier text and
        // drawings; the controls were hidden above because shapes drawn here do not cover them.
        GraphicsWindow.FillRectangle(0, 0, 1400, 800);
    }
}
