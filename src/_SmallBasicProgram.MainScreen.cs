/*
 * Builds the main screen of the pattern generator: graph_win_caps draws the fixed title, hints and
 * parameter labels, and initcontrols creates every button. The button handles go into static
 * fields of the partial class, where the rest of the program can check which button was clicked.
 * Both methods draw onto GraphicsWindow, whose brush colour and font size stay set from one call
 * to the next.
 */
using System;
using Microsoft.SmallBasic.Library;

    internal sealed partial class _SmallBasicProgram
    {
        internal static void graph_win_caps() {
            // Drawn text takes the current BrushColor and FontSize, so each group of DrawText
            // calls sets them first.
            GraphicsWindow.BrushColor = "Red";
            GraphicsWindow.FontSize = 26;
            // The title appends the class-level version value, which this method reads but never
            // sets.
            GraphicsWindow.DrawText(280, 5, ("FLAMMULATE PATTERN GENERATOR - " + version));
            GraphicsWindow.BrushColor = "Black";
            GraphicsWindow.FontSize = 14;
            GraphicsWindow.DrawText(50, 30, "CLICK BUTTONS BELOW");
            GraphicsWindow.DrawText(55, 45, " FOR EXPLANATIONS ");
            GraphicsWindow.FontSize = 14;
            // Label y values line up with the buttons made in initcontrols. Wait Cycles is 170 to
            // 220 high, so the min and max labels at 175 and 201 sit in its top and bottom halves;
            // Fire Cycles (225 to 275) gets 230 and 256 the same way. Single rows sit 10 pixels
            // below their button top, for example 290 for the button at 280.
            GraphicsWindow.DrawText(275, 175, "MINIMUM NUMBER OF WAIT CYCLES");
            GraphicsWindow.DrawText(275, 201, "MAXIMUM NUMBER OF WAIT CYCLES");
            GraphicsWindow.DrawText(275, 230, "MINIMUM NUMBER OF FIRE CYCLES");
            GraphicsWindow.DrawText(275, 256, "MAXIMUM NUMBER OF FIRE CYCLES");
            GraphicsWindow.DrawText(275, 290, "STEP BETWEEN ACTIVE GENERATORS");
            GraphicsWindow.DrawText(275, 330, "EVENNESS (E/R) + HS DELAY");
            GraphicsWindow.DrawText(275, 370, "BORDER LINE (Y/N)");
            GraphicsWindow.DrawText(275, 410, "FLAMMULE FILL (Y/N)");
            GraphicsWindow.DrawText(275, 450, "COLLISION CHECK (Y/N)");
            GraphicsWindow.DrawText(275, 490, "RETICULATION (Y/N)");
            GraphicsWindow.DrawText(275, 530, "UNRESPONSIVE BAND WIDTH");
            GraphicsWindow.DrawText(275, 570, "RANGE OF INHIBITION (2-4-8-16)");
            GraphicsWindow.DrawText(275, 610, "CHEVRON SURVIVAL (Y/N)");
            GraphicsWindow.DrawText(275, 650, "NUMBER OF RENDERINGS");
            GraphicsWindow.DrawText(275, 690, "OFFSET BETWEEN RENDERINGS");
            GraphicsWindow.FontSize = 20;
            GraphicsWindow.DrawText(700, 85, "AVAILABLE PRESETS");
            // Font size 16 stays in effect after this method returns.
            GraphicsWindow.FontSize = 16;
            GraphicsWindow.DrawText(670, 110, "CLICK BUTTONS HERE UNDER TO");
            GraphicsWindow.DrawText(650, 130, "SELECT     DESCRIBE     SHOW EXAMPLE");
        }
        /// <summary>
        /// Creates every button and stores its handle in a class field. A new button takes its text
        /// colour from BrushColor and its font from the current FontSize. No font size is set
        /// before the first buttons, so they use whatever size is in effect, for example 16 if
        /// graph_win_caps ran just before.
        /// </summary>
        internal static void initcontrols() {
            GraphicsWindow.BrushColor = "Green";
            input = Controls.AddButton("1) INPUT PARAMETERS (OR SELECT PRESET)", 275, 70);
            Controls.SetSize(input, 300, 85);
            GraphicsWindow.BrushColor = "Red";
            discl = Controls.AddButton("DISCLAIMER & LICENSE", 10, 70);
            chevr = Controls.AddButton("THE CHEVRON PARADIGM", 10, 100);
            howto = Controls.AddButton("HOW TO USE", 10, 130);
            Controls.SetSize(discl, 250, 25);
            Controls.SetSize(chevr, 250, 25);
            Controls.SetSize(howto, 250, 25);
            GraphicsWindow.BrushColor = "SlateGray";
            // The two 50-pixel-high parameter buttons (wait, fire) each cover a min/max pair of
            // labels. The rest are 35 high, placed 40 apart with 5-pixel gaps.
            waitc = Controls.AddButton("Wait Cycles", 10, 170);
            firec = Controls.AddButton("Fire Cycles", 10, 225);
            gstep = Controls.AddButton("Generators Step", 10, 280);
            evenr = Controls.AddButton("Even/Random Init. + HS Delay", 10, 320);
            brdrl = Controls.AddButton("Border Line", 10, 360);
            fifla = Controls.AddButton("Flammule Filling", 10, 400);
            collc = Controls.AddButton("Collision Control", 10, 440);
            retic = Controls.AddButton("Reticulation", 10, 480);
            unreb = Controls.AddButton("Unresponsive Band", 10, 520);
            rainh = Controls.AddButton("Inhibition Range", 10, 560);
            chsur = Controls.AddButton("Chevron Survival", 10, 600);
            mxpss = Controls.AddButton("N° Renderings", 10, 640);
            offrn = Controls.AddButton("Offset Rend.", 10, 680);
            Controls.SetSize(waitc, 250, 50);
            Controls.SetSize(firec, 250, 50);
            Controls.SetSize(gstep, 250, 35);
            Controls.SetSize(evenr, 250, 35);
            Controls.SetSize(brdrl, 250, 35);
            Controls.SetSize(fifla, 250, 35);
            Controls.SetSize(collc, 250, 35);
            Controls.SetSize(retic, 250, 35);
            Controls.SetSize(unreb, 250, 35);
            Controls.SetSize(rainh, 250, 35);
            Controls.SetSize(chsur, 250, 35);
            Controls.SetSize(mxpss, 250, 35);
            Controls.SetSize(offrn, 250, 35);
            GraphicsWindow.BrushColor = "GREEN";
            GraphicsWindow.FontSize = 30;
            // FontSize 30 is still in effect for the CLOSE PROGRAM button below.
            genrt = Controls.AddButton("2) GENERATE", 635, 380);
            Controls.SetSize(genrt, 330, 100);
            // GENERATE is created hidden and stays invisible until shown with
            // Controls.ShowControl.
            Controls.HideControl(genrt);
            GraphicsWindow.BrushColor = "Red";
            close = Controls.AddButton("CLOSE PROGRAM", 635, 490);
            Controls.SetSize(close, 330, 140);
            GraphicsWindow.BrushColor = "GREEN";
            GraphicsWindow.FontSize = 16;
            // The preset buttons form a grid of six rows and three columns. Rows start at y 155
            // and step by 35, so 30-pixel-high buttons leave 5-pixel gaps. The columns at x 635,
            // 720 and 805 leave a 5-pixel gap after each 80-pixel-wide button.
            selct1 = Controls.AddButton("Select 1", 635, 155);
            selct2 = Controls.AddButton("Select 2", 635, 190);
            selct3 = Controls.AddButton("Select 3", 635, 225);
            selct4 = Controls.AddButton("Select 4", 635, 260);
            selct5 = Controls.AddButton("Select 5", 635, 295);
            selct6 = Controls.AddButton("Select 6", 635, 330);
            Controls.SetSize(selct1, 80, 30);
            Controls.SetSize(selct2, 80, 30);
            Controls.SetSize(selct3, 80, 30);
            Controls.SetSize(selct4, 80, 30);
            Controls.SetSize(selct5, 80, 30);
            Controls.SetSize(selct6, 80, 30);
            descr1 = Controls.AddButton("Descr. 1", 720, 155);
            descr2 = Controls.AddButton("Descr. 2", 720, 190);
            descr3 = Controls.AddButton("Descr. 3", 720, 225);
            descr4 = Controls.AddButton("Descr. 4", 720, 260);
            descr5 = Controls.AddButton("Descr. 5", 720, 295);
            descr6 = Controls.AddButton("Descr. 6", 720, 330);
            Controls.SetSize(descr1, 80, 30);
            Controls.SetSize(descr2, 80, 30);
            Controls.SetSize(descr3, 80, 30);
            Controls.SetSize(descr4, 80, 30);
            Controls.SetSize(descr5, 80, 30);
            Controls.SetSize(descr6, 80, 30);
            showex1 = Controls.AddButton("SHOW EXAMPLE 1", 805, 155);
            showex2 = Controls.AddButton("SHOW EXAMPLE 2", 805, 190);
            showex3 = Controls.AddButton("SHOW EXAMPLE 3", 805, 225);
            showex4 = Controls.AddButton("SHOW EXAMPLE 4", 805, 260);
            showex5 = Controls.AddButton("SHOW EXAMPLE 5", 805, 295);
            showex6 = Controls.AddButton("SHOW EXAMPLE 6", 805, 330);
            Controls.SetSize(showex1, 160, 30);
            Controls.SetSize(showex2, 160, 30);
            Controls.SetSize(showex3, 160, 30);
            Controls.SetSize(showex4, 160, 30);
            Controls.SetSize(showex5, 160, 30);
            Controls.SetSize(showex6, 160, 30);
        }
    }
