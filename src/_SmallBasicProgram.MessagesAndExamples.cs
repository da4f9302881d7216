/*
 * Fills the program's shared static text fields with the help, warning and disclaimer prose, then
 * loads six example images with a name and a description for each. initmessages only assigns
 * strings, built from literals, crlf and the double-quote character, so it needs no other state to
 * run. Every field is first assigned and then appended to, so running it again rebuilds each text
 * instead of doubling it. load_image_samples resolves each image file against the program
 * directory and stores the returned image names in imagename1 to imagename6. It fills name_example
 * and descr_example under indices 1 to 6, the same numbers used in the image variable and file
 * names.
 */
using Microsoft.SmallBasic.Library;

internal sealed partial class _SmallBasicProgram
{
	/// <summary>
	/// Builds each text by assigning its first fragment to the field and then appending further
	/// fragments with +, so every call replaces the previous contents. If the first assignment of a
	/// field were turned into an append, a second call would double that text. Fragments that need
	/// a break end with crlf; the others run straight into the next fragment, so any spacing
	/// between sentences has to be carried inside the literals themselves.
	/// </summary>
	internal static void initmessages()
	{
		// opening is reset here and the assignments below chain onto it in order, so moving a line
		// moves its sentence within the final text.
		opening = "This badly over-engineered piece of software failed miserably in its declared purpose - ";
		opening = opening + "delivering ornamental patterns similar to those of Oliva shells. Its main sin: taking too seriuosly the similitude between flammule and geometric triangles (there is much more...)." + crlf;
		opening = opening + "Its only possible merit is taking to the limit the «wavefront approach» avocated, among others, by Bernard Tursch & Dietmar Greifeneder in their book «Oliva Shells - The genus Oliva and the species problem» ";
		opening = opening + "- L'Informatore Piceno (Italy), 2001. The incomparably better results provided by the software by Hans Meinhardt, «The Algorithmic Beauty of Seashells» - Springer, 1995 ";
		opening = opening + "are obtained with an entirely different approach. " + crlf;
		opening = opening + "This program is aimed at providing a linear array of pixel generators that 'extrudes' the pattern on its entire length: ";
		opening = opening + "just in that respect, it may reflect its natural model, the shell growing edge." + crlf;
		// Joining an empty literal with crlf adds only crlf, so this line and the one after the
		// WARNING banner set the banner apart; the banner's leading spaces are literal padding
		// inside the string.
		opening = opening + "" + crlf;
		opening = opening + "                                                      WARNING !!! " + crlf;
		opening = opening + "" + crlf;
		// The last fragment of opening has no trailing crlf, so the text ends on this sentence
		// with no final break.
		opening = opening + "While taking advantage of some of the best virtues of Small Basic, this program takes also its worst defect - slowness. The generation of a whole screen may take several minutes.";
		disclaimer = "This software is not designed to generate pixel-perfect nor life-like renditions of the ";
		disclaimer = disclaimer + "ornamental patterns of seashells, but rather to elucidate algorithmically the mechanism underlying the generation of chevron patterns and flammules." + crlf;
		disclaimer = disclaimer + "The design was inspired by books including: Bernard Tursch & Dietmar Greifeneder, «Oliva Shells - The genus Oliva and the species problem» " + crlf;
		disclaimer = disclaimer + "- L'Informatore Piceno (Italy), 2001 and Hans Meinhardt, «The Algorithmic Beauty of Seashells» - Springer, 1995" + crlf;
		disclaimer = disclaimer + "The Microsoft Small Basic source code is provided for anybody to try and enhance the current release. ";
		disclaimer = disclaimer + "Compromises accepted to limit the complexity of software developement include the following:" + crlf;
		disclaimer = disclaimer + " - especially when collision control is inactivated, intersecting flammules, particularly ";
		disclaimer = disclaimer + "in regular patterns, may show a small constriction whenever a flammule is pinched ";
		disclaimer = disclaimer + "between similar elements." + crlf;
		disclaimer = disclaimer + "The interventions needed to minimize that effect, would ";
		disclaimer = disclaimer + "in turn disrupt the efficacy of collision control. " + crlf;
		disclaimer = disclaimer + "A major software re-engineering would be needed to overcome the undesired effects ";
		disclaimer = disclaimer + "of such compromises." + crlf;
		disclaimer = disclaimer + "The software is provided under MIT License." + crlf;
		// Text.GetCharacter(34) yields the double-quote character, used here instead of an escaped
		// quote inside the literal; the two calls put AS IS in quotation marks.
		disclaimer = disclaimer + "THE SOFTWARE IS PROVIDED " + Text.GetCharacter(34) + "AS IS" + Text.GetCharacter(34) + ", WITHOUT WARRANTY OF ";
		disclaimer = disclaimer + "ANY KIND, EXPRESS OR IMPLIED, INCLUDING BUT NOT LIMITED TO THE WARRANTIES OF MERCHANTABILITY, FITNESS ";
		disclaimer = disclaimer + "FOR A PARTICULAR PURPOSE AND NONINFRINGEMENT. IN NO EVENT SHALL THE AUTHORS OR COPYRIGHT HOLDERS BE ";
		disclaimer = disclaimer + "LIABLE FOR ANY CLAIM, DAMAGES OR OTHER LIABILITY, WHETHER IN AN ACTION OF CONTRACT, TORT OR OTHERWISE, ";
		disclaimer = disclaimer + "ARISING FROM, OUT OF OR IN CONNECTION WITH THE SOFTWARE OR THE USE OR OTHER DEALINGS IN THE SOFTWARE.";
		// paradigm describes the generator states W and F, their latencies, activation waves and
		// collision resets. Its fragments are joined with no separator added, so the spacing
		// between them comes only from the literals.
		paradigm = "Patterns are generated by a 500px linear, vertical «Generator array», working cyclically in a fashion similar";
		paradigm = paradigm + "to a loom: the pattern unfolds one line per program cycle, and the line shows one point for each ON Generator.";
		paradigm = paradigm + "This setup is a simplification of Meinhardt's reaction-diffusion model and of the chevron paradigm as described";
		paradigm = paradigm + "by Tursch & Greifeneder. The setup is meant to approximate the growing edge of the living animal." + crlf;
		paradigm = paradigm + "Starting from each ON Generator, Activation propagates up and down the array in «activation cascades» that";
		// Two crlf in a row end the introductory paragraph with an empty line before the
		// description of the states; the same pair follows the spontaneous-activation sentence.
		paradigm = paradigm + "may be described as «activation waves». " + crlf + crlf;
		paradigm = paradigm + "Generators cycle through the 2 states described below: each state";
		paradigm = paradigm + "is assigned its LATENCY - a number of inactive cycles after which the state changes." + crlf;
		paradigm = paradigm + "     «W» (WAIT) - the waiting Generator hasn't enough charge to FIRE on his own, but can propagate activation waves, ";
		paradigm = paradigm + "in other words, can change to state «F» as soon as it intercepts an «activation wave». Unless the ";
		paradigm = paradigm + "Generator is activated by oncoming waves, latency count is increased until the required number of ";
		paradigm = paradigm + "WAIT cycles is reached then, at the next cycle, the Generator will enter state «F»;" + crlf;
		paradigm = paradigm + "     «F» (FIRE) - the charged Generator FIRES on his own, and generates an an «activation wave» that involves both ";
		paradigm = paradigm + "the adjacent generators (above and below). Unless inactivated by COLLISION, latency count is ";
		paradigm = paradigm + "increased until the required number of FIRE cycles is reached then, at the next cycle, the Generator ";
		paradigm = paradigm + "will enter state «W» - at the same time, the whole propagation front (see below) is reset;" + crlf;
		paradigm = paradigm + "The term «spontaneous activation» refers to the «W»/«F» transition." + crlf + crlf;
		paradigm = paradigm + "When two activations waves collide, in other words, when a Generator in state «F» is detected in  proximity of the";
		paradigm = paradigm + "current sensor also in state «F», all the sensors in the propagation front (group of adjacent sensors in state «F»)";
		paradigm = paradigm + "are reset to «W» (a situation that generates a «flammule base».)" + crlf;
		paradigm = paradigm + "The propagation is inactivated in exactly the same way, whenever the required fire cycles of its originating generator expire." + crlf;
		// The quotation marks around FLAMMULES also come from Text.GetCharacter(34), and the next
		// assignment begins with one more such character before its text.
		paradigm = paradigm + "The states and events described above result in triangular elements (" + Text.GetCharacter(34) + "FLAMMULES" + Text.GetCharacter(34) + ")";
		paradigm = paradigm + Text.GetCharacter(34) + " arranged in more or less regular patterns.";
		// explanations is the general usage text. It refers to the buttons marked 1) and 2 -
		// GENERATE and states that MAXIMUM latency must not be below MINIMUM; this method only
		// describes that rule and does not check it.
		explanations = "User will start by providing the parameters governing the generation of a pattern, pressing one ";
		explanations = explanations + "of the two buttons marked with «1)», thus choosing between:" + crlf;
		explanations = explanations + " - Typing the needed values in a text box, or... " + crlf;
		explanations = explanations + " - Choosing preset values from a few alternative setups." + crlf;
		explanations = explanations + "As soon as valid values are provided, the button «2 - GENERATE» can be clicked." + crlf;
		explanations = explanations + "Parameters allow the user toopt for a fully supervised simulation, in which no kind of randomization occurs and the latency of ";
		explanations = explanations + "each state is fixed at its MINIMUM LATENCY value. Otherwise, each Generator is assigned random latency for wait ";
		explanations = explanations + "and fire, by random extraction of a value between the MINIMUM and MAXIMUM LATENCY values input by user (MAXIMUM ";
		explanations = explanations + "must not be lower than the corresponding MINIMUM value)." + crlf;
		explanations = explanations + "The program enforces limits for input values values, chosen for a clearer depiction of the patterns. ";
		explanations = explanations + "A separate button provides more detailed explanations for each kind of parameter.";
		// Each expl_ field holds the help for one parameter: wait and fire latency, step,
		// supervised mode with half-step delay, border, fill, collision, reticulation,
		// unresponsive band, inhibition range, chevron survival and number of passes. Each is
		// built separately with the same assign-then-append pattern.
		expl_wait = "Generators at the growth edge do not fire continuously: they need a «W» (wait) period to recharge." + crlf;
		expl_wait = expl_wait + "Depending from the number of cycles spent in state «W», activations will be more or less frequent." + crlf;
		expl_wait = expl_wait + "User is required to input a MINIMUM and a MAXIMUM number of wait cycles." + crlf;
		expl_wait = expl_wait + "If SUPERVISED (non-randomic) settings are chosen, each Generator will be assigned the MINMUM number of wait cycles, ";
		expl_wait = expl_wait + "otherwise each Generator will be assigned a random number of wait cycles, between the minimum and the maximum value.";
		expl_fire = "After entering the «F» state, the Generator does not keep on firing indefinitely: it will stop firing end re-enter «W» state after a given number of cycles." + crlf;
		expl_fire = expl_fire + "Depending from the number of cycles spent in state «F», flammules may be longer or shorter." + crlf;
		expl_fire = expl_fire + "User is required to input a MINIMUM and a MAXIMUM number of fire cycles." + crlf;
		expl_fire = expl_fire + "If SUPERVISED (non-randomic) settings are chosen, each Generator will be assigned the MINMUM number of fire cycles, ";
		expl_fire = expl_fire + "otherwise each Generator will be assigned a random number of fire cycles, between the minimum and the maximum value.";
		// expl_step describes the STEP spacing. In random mode it states an offset of up to 15% of
		// the step, so with a step of 40 a generator may sit up to 6 positions from its nominal
		// place.
		expl_step = "To enable the generation of a realistic pattern, active Generators need to be more or less spaced along the the array: the lower the step, ";
		expl_step = expl_step + "the finer the pattern that will be generated (depending also on wait cycles)." + crlf;
		expl_step = expl_step + "User is required to input a value for the STEP parameter." + crlf;
		expl_step = expl_step + "If SUPERVISED (non-randomic) settings are chosen, for the initial iterations a Generator will be positioned exactly at each step and half-step, ";
		expl_step = expl_step + "otherwise a Generator will be positioned approximately (with a randomic offset up to 15% of the step).";
		// The first line of expl_supervised is a capitalised heading followed by crlf. A second
		// heading, HALF STEP (HS) DELAY, comes after the empty line appended below, so this one
		// field carries the help for two settings.
		expl_supervised = "EVEN (SUPERVISED) OR RANDOM INITIALIZATION" + crlf;
		expl_supervised = expl_supervised + "User can opt for non-randomic («SUPERVISED») or randomic initialization." + crlf;
		expl_supervised = expl_supervised + "The RANDOM scenario will include..." + crlf;
		expl_supervised = expl_supervised + "... Random initial position of some «F» Generators (roughly positioned at a more or less fixed step)," + crlf;
		expl_supervised = expl_supervised + "... Random required wait cycles (between minimum and maximum value input by user)," + crlf;
		expl_supervised = expl_supervised + "... Random required fire cycles (between minimum and maximum value input by user)," + crlf;
		expl_supervised = expl_supervised + "... spontaneous activation enabled for all the Generators," + crlf;
		expl_supervised = expl_supervised + "The SUPERVISED scenario will include..." + crlf;
		expl_supervised = expl_supervised + "... Fixed state of the Generators = «W» (Wait)," + crlf;
		expl_supervised = expl_supervised + "... Fixed initial position of some «F» Generators (exactly positioned at a fixed step)," + crlf;
		expl_supervised = expl_supervised + "... Fixed initial wait cycles of those Generators = minimum value input by user, thus ";
		expl_supervised = expl_supervised + "allowing a simultaneous activation of the Generators," + crlf;
		expl_supervised = expl_supervised + "... Fixed required wait cycles = minimum value input by user," + crlf;
		expl_supervised = expl_supervised + "... Fixed required fire cycles = minimum value input by user," + crlf;
		expl_supervised = expl_supervised + "... spontaneous activation enabled only for the regularly spaced, initial generators" + crlf;
		// Appending crlf alone after a fragment that already ended with crlf leaves an empty line
		// between the two sections of this text.
		expl_supervised = expl_supervised + crlf;
		expl_supervised = expl_supervised + "HALF STEP (HS) DELAY" + crlf;
		expl_supervised = expl_supervised + "In supervised renderings, half of the generators are immediately active and, at each half-step, a generator ";
		expl_supervised = expl_supervised + "in state «W» is placed, so that a more interesting pattern is generated." + crlf;
		expl_supervised = expl_supervised + "User can opt for an immediate activation of all the generators, that will all start simultaneously." + crlf;
		expl_border = "The user will be asked whether, whenever propagation is interrupted, a continuous line should mark the inactivated front. ";
		expl_border = expl_border + "If affirmative..." + crlf;
		expl_border = expl_border + "... the whole perimetre of each flammule will be marked by a contrasting line," + crlf;
		expl_border = expl_border + " if negative..." + crlf;
		expl_border = expl_border + "... the contrasting line will mark just the sides of the flammule ( = the chevron)." + crlf;
		expl_fifla = "The flammules may be filled with a contrasting background, as usually observed in actual ornamentation. If filled flammules are chosen..." + crlf;
		expl_fifla = expl_fifla + "... the area inside the flammule will be colored," + crlf;
		expl_fifla = expl_fifla + "Otherwise..." + crlf;
		expl_fifla = expl_fifla + "... the area inside the flammule will be filled with the background color." + crlf;
		// expl_collision contrasts the two ways a front stops. With collision control on,
		// flammules do not overlap; with it off, they stop only when the required fire cycles are
		// reached.
		expl_collision = "According to the Gierer-Meinhardt model, converging activation waves are subjected ";
		expl_collision = expl_collision + "to mutual elision. Apart from exhaustion of «F» cycles, mutual elision on collision ";
		expl_collision = expl_collision + "is an easily observed phenomenon in shell ornamentation." + crlf;
		expl_collision = expl_collision + "Collision control generates well-separated flammules, by inhibiting overlapping." + crlf;
		expl_collision = expl_collision + "If collision control is enabled..." + crlf;
		expl_collision = expl_collision + "... flammules will not overlap," + crlf;
		expl_collision = expl_collision + "if disabled..." + crlf;
		expl_collision = expl_collision + "... the generation of flammules will be stopped only when required FIRE cycles are reached. ";
		expl_collision = expl_collision + "As a consequence, flammules may overlap and coalesce in blotches or bands." + crlf;
		// expl_retic applies only when collision control is off, as its first sentence states.
		// Together with expl_collision and expl_chsur it describes how propagation fronts end.
		expl_retic = "If collision control is OFF, the encounter of activation waves may be managed in two ways:" + crlf;
		expl_retic = expl_retic + "if RETICULATION is enabled, ..." + crlf;
		expl_retic = expl_retic + "... the chevron lines (lateral borders of the flammule) continue to be visible until limit number of fire cycles is reached ";
		expl_retic = expl_retic + "thus generating a criss-cross or reticulate pattern." + crlf;
		expl_retic = expl_retic + "if RETICULATION is disabled, ..." + crlf;
		expl_retic = expl_retic + "... the chevron lines (lateral borders of the flammule) disappear after the collision." + crlf;
		expl_unresponsive = "User can choose whether the rendering should include an UNRESPONSIVE BAND at the center of the rendering, ";
		expl_unresponsive = expl_unresponsive + "to simulate an often-observed feature appearing whenever a set of contiguous ";
		expl_unresponsive = expl_unresponsive + "permanently activated or permanently inactive generators affect the pattern with an even band ";
		expl_unresponsive = expl_unresponsive + "of contrasting color." + crlf;
		expl_unresponsive = expl_unresponsive + "The Generators in the unresponsive band..." + crlf;
		expl_unresponsive = expl_unresponsive + "... will never activate," + crlf;
		expl_unresponsive = expl_unresponsive + "... will appear as a grey line in the rendering." + crlf;
		expl_unresponsive = expl_unresponsive + "The UNRESPONSIVE BAND will appear horizontally at the center of the rendering." + crlf;
		// expl_rainh names four inhibition diameters, 2, 4, 8 and 16, each double the one before.
		// The list is fixed text here and is not tied to any variable.
		expl_rainh = "To provide a more realistic rendering, spontaneous activation cannot occur in the immediate vicinities ";
		expl_rainh = expl_rainh + "of a propagating generator. User can opt for one of four diameters of the «range of inhibition»:" + crlf;
		expl_rainh = expl_rainh + "2, 4, 8 or 16 positions." + crlf;
		expl_rainh = expl_rainh + "Ranges higher than 2 will progressively obliterate the smallest flammules." + crlf;
		expl_chsur = "Usually, as soon as the number of fire cycles of a propagation front expires, both the flammula and the chevron, ";
		expl_chsur = expl_chsur + "including reticulation, are truncated. User can opt for a «chevron survive the propagation front» option." + crlf;
		expl_chsur = expl_chsur + " If affirmative..." + crlf;
		expl_chsur = expl_chsur + "... the reticulation will continue even after expiration of a propagation wave." + crlf;
		expl_chsur = expl_chsur + "Otherwise..." + crlf;
		expl_chsur = expl_chsur + "... as soon as a propagation front expires, both its side lines, and any line overlapping the flammule, will be truncated." + crlf;
		expl_chsur = expl_chsur + "Note: if COLLISION CHECK is ON, the only surviving chevrons will be the ones from the fronts undergoing spontaneous inactivation ";
		expl_chsur = expl_chsur + "after reaching their expected fire cycles.";
		// expl_mxpss and expl_offrn both describe running several full renderings but give
		// different upper counts, ten and four. Each is its own string, so the limit a user reads
		// depends on which text is shown.
		expl_mxpss = "User can decide to execute more than one (up to ten) full image generation cycles." + crlf;
		expl_mxpss = expl_mxpss + "If more than one cycle is chosen..." + crlf;
		expl_mxpss = expl_mxpss + "... once the first full rendering is complete, another rendering will begin, overlaid above the previous rendering," + crlf;
		expl_mxpss = expl_mxpss + "... successive rendering will be slightly offset to the right, to generate more complex patterns.";
		// expl_offrn asks for a pixel offset between renderings and gives 30 or 60 as example
		// values; nothing in this method enforces them.
		expl_offrn = "User can decide to execute more than one (up to four) full image generation cycles." + crlf;
		expl_offrn = expl_offrn + "If more than one cycle is chosen, an offset in pixel between successive renderings should be specified (e.g. 30 or 60 pixel).";
	}
	/// <summary>
	/// Loads the six example images and fills name_example and descr_example for indices 1 to 6.
	/// Each image path joins the program directory, a backslash and a fixed file name, so the PNG
	/// files must sit in the same folder as the program.
	/// </summary>
	internal static void load_image_samples()
	{
		// Program.Directory gives the folder of the running program rather than the current
		// working directory, so the examples are found wherever the program is launched from.
		currdir = Program.Directory;
		// ImageList.LoadImage returns a name for the loaded image, and that name, not the file
		// path, is what gets stored. Small Basic drawing calls take this name to display the
		// image.
		imagename1 = ImageList.LoadImage(currdir + "\\Example_1.png");
		imagename2 = ImageList.LoadImage(currdir + "\\Example_2.png");
		imagename3 = ImageList.LoadImage(currdir + "\\Example_3.png");
		imagename4 = ImageList.LoadImage(currdir + "\\Example_4.png");
		imagename5 = ImageList.LoadImage(currdir + "\\Example_5.png");
		imagename6 = ImageList.LoadImage(currdir + "\\Example_6.png");
		// Primitive.SetArrayValue returns a new array with the given index set, so its result must
		// be assigned back to name_example; a call without the assignment would leave the array
		// unchanged. Indices run from 1 to 6, matching the numbers in the image variables and file
		// names.
		name_example = Primitive.SetArrayValue("TRIPLE PASS, COLLISION CONTROL ON, MEDIUM SIZE, INH8", name_example, 1);
		// Each description is split across two literals and stored in two steps; this first call
		// stores the opening part at index 1.
		descr_example = Primitive.SetArrayValue("Three Renderings, Random, Full Perimeter, Medium Size Filled Flammules, ", descr_example, 1);
		// Primitive.GetArrayValue reads back the part stored just above, and the second fragment
		// is appended to it. This line must follow the first assignment; if the two were swapped,
		// the later first-fragment assignment would overwrite the combined text and leave only the
		// opening part.
		descr_example = Primitive.SetArrayValue(Primitive.GetArrayValue(descr_example, 1) + "Inhibition at 8 step away, Collision Check ON", descr_example, 1);
		// The remaining five examples repeat the pattern of one name and a two-part description
		// per index. Each description pair must use the same index in both SetArrayValue calls and
		// in the GetArrayValue call, or the second half lands on another example.
		name_example = Primitive.SetArrayValue("EMERGING STABLE RETICULATION (FINE MESH)", name_example, 2);
		descr_example = Primitive.SetArrayValue("One Rendering, Supervised, Chevrons Only (Open Flammules), No Fill, Reticulation Enabled, ", descr_example, 2);
		descr_example = Primitive.SetArrayValue(Primitive.GetArrayValue(descr_example, 2) + "Chevron Survival ON, Collision check OFF", descr_example, 2);
		name_example = Primitive.SetArrayValue("OPEN FLAMMULES, NO FILL, MEDIUM COLLISION RATE", name_example, 3);
		descr_example = Primitive.SetArrayValue("One Rendering, Random, Chevrons Only (Open Flammules), No Fill, Reticulation Disabled, ", descr_example, 3);
		descr_example = Primitive.SetArrayValue(Primitive.GetArrayValue(descr_example, 3) + "Collision check ON", descr_example, 3);
		name_example = Primitive.SetArrayValue("COALESCENT BANDS, HIGH COLLISION RATE, COLLISION CONTROL OFF", name_example, 4);
		descr_example = Primitive.SetArrayValue("One Rendering, Random, Small Filled Flammules, Collision Check OFF, Reticulation ", descr_example, 4);
		descr_example = Primitive.SetArrayValue(Primitive.GetArrayValue(descr_example, 4) + "Disabled, Coalescent Bands Emerging", descr_example, 4);
		name_example = Primitive.SetArrayValue("RETICULATE AND COALESCENT BANDS, MEDIUM COLLISION RATE, COLLISION CONTROL OFF", name_example, 5);
		descr_example = Primitive.SetArrayValue("One Rendering, Random, Medium Filled Flammules, Collision Check OFF, Reticulation ", descr_example, 5);
		descr_example = Primitive.SetArrayValue(Primitive.GetArrayValue(descr_example, 5) + "Enabled, Reticulate Coalescent Bands Emerging", descr_example, 5);
		// Index 6 is the last entry this method fills. It matches Example_6.png loaded above, and
		// no later indices are set here.
		name_example = Primitive.SetArrayValue("SUPERVISED, COLLIDING, COLLISION CONTROL OFF", name_example, 6);
		descr_example = Primitive.SetArrayValue("One Rendering, Supervised, Filled Flammules, Collision Check OFF, Reticulation ", descr_example, 6);
		descr_example = Primitive.SetArrayValue(Primitive.GetArrayValue(descr_example, 6) + "Disabled, Regular Pattern Emerging", descr_example, 6);
	}
}
