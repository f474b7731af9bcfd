/*
 * Fills the shared objColor collection with a fixed sequence of 200 named System.Drawing colors.
 * SetColor takes no input and only calls objColor.Add, so the order of those calls alone decides
 * which color sits at which position. objColor is never created or cleared here: it must already
 * exist when SetColor runs, or the first Add throws a NullReferenceException, and anything it held
 * before stays in front of these entries.
 */
using Xceed.Chart.Core;
using System.Drawing;
using System.Windows.Forms;
using Xceed.Chart.Utilities;

namespace SoldeVo
{
    public partial class ClsStackMultipleInOneMultiple
    {
        /// <summary>
        /// Builds the palette by position. Entries 0–59 (YellowGreen through Magenta) form a base
        /// sequence, and the method appends it again in full. It then adds three partial runs of
        /// that same base, for 60+60+42+25+13 = 200 Add calls. Colors repeat both across runs and
        /// inside the base itself, so two positions holding the same color is expected here and
        /// does not mean an entry is missing.
        /// </summary>
        private void SetColor()
        {
            //Set dan mau
            objColor.Add(Color.YellowGreen);
            objColor.Add(Color.Violet);
            // Tomato at base position 2 appears again at position 13 further down. Sienna
            // (positions 7 and 19) and Purple (9 and 20) also repeat within the base, so
            // neighbouring positions are not guaranteed to get distinct colors.
            objColor.Add(Color.Tomato);
            objColor.Add(Color.Teal);
            objColor.Add(Color.SteelBlue);
            objColor.Add(Color.SpringGreen);
            objColor.Add(Color.SlateGray);
            objColor.Add(Color.Sienna);
            objColor.Add(Color.Red);
            objColor.Add(Color.Purple);
            objColor.Add(Color.Plum);
            objColor.Add(Color.Pink);
            objColor.Add(Color.MidnightBlue);
            objColor.Add(Color.Tomato);
            objColor.Add(Color.PaleTurquoise);
            objColor.Add(Color.YellowGreen);
            objColor.Add(Color.OrangeRed);
            objColor.Add(Color.Orange);
            objColor.Add(Color.OliveDrab);
            objColor.Add(Color.Sienna);
            objColor.Add(Color.Purple);
            objColor.Add(Color.SlateGray);
            objColor.Add(Color.MidnightBlue);
            objColor.Add(Color.MediumTurquoise);
            objColor.Add(Color.Magenta);
            objColor.Add(Color.Lime);
            objColor.Add(Color.Goldenrod);
            objColor.Add(Color.DarkSlateBlue);
            objColor.Add(Color.DarkViolet);
            objColor.Add(Color.HotPink);
            objColor.Add(Color.Chocolate);
            objColor.Add(Color.Red);
            objColor.Add(Color.YellowGreen);
            objColor.Add(Color.Violet);
            objColor.Add(Color.Tomato);
            objColor.Add(Color.Teal);
            objColor.Add(Color.SpringGreen);
            objColor.Add(Color.SlateBlue);
            objColor.Add(Color.Sienna);
            objColor.Add(Color.SaddleBrown);
            objColor.Add(Color.RosyBrown);
            objColor.Add(Color.Purple);
            objColor.Add(Color.PowderBlue);
            objColor.Add(Color.Peru);
            objColor.Add(Color.PapayaWhip);
            objColor.Add(Color.PaleTurquoise);
            objColor.Add(Color.PaleGreen);
            objColor.Add(Color.PaleGoldenrod);
            objColor.Add(Color.Orchid);
            objColor.Add(Color.Orange);
            objColor.Add(Color.Olive);
            objColor.Add(Color.Navy);
            objColor.Add(Color.Moccasin);
            objColor.Add(Color.NavajoWhite);
            objColor.Add(Color.MistyRose);
            objColor.Add(Color.MediumTurquoise);
            objColor.Add(Color.MediumSlateBlue);
            objColor.Add(Color.MediumPurple);
            objColor.Add(Color.MediumBlue);
            objColor.Add(Color.Magenta);
            // The second run starts at position 60 and copies positions 0–59 entry for entry. Here
            // position n and n+60 always hold the same color: 60 and 0 are both YellowGreen, and
            // 73 and 13 are both Tomato.
            objColor.Add(Color.YellowGreen);
            objColor.Add(Color.Violet);
            objColor.Add(Color.Tomato);
            objColor.Add(Color.Teal);
            objColor.Add(Color.SteelBlue);
            objColor.Add(Color.SpringGreen);
            objColor.Add(Color.SlateGray);
            objColor.Add(Color.Sienna);
            objColor.Add(Color.Red);
            objColor.Add(Color.Purple);
            objColor.Add(Color.Plum);
            objColor.Add(Color.Pink);
            objColor.Add(Color.MidnightBlue);
            objColor.Add(Color.Tomato);
            objColor.Add(Color.PaleTurquoise);
            objColor.Add(Color.YellowGreen);
            objColor.Add(Color.OrangeRed);
            objColor.Add(Color.Orange);
            objColor.Add(Color.OliveDrab);
            objColor.Add(Color.Sienna);
            objColor.Add(Color.Purple);
            objColor.Add(Color.SlateGray);
            objColor.Add(Color.MidnightBlue);
            objColor.Add(Color.MediumTurquoise);
            objColor.Add(Color.Magenta);
            objColor.Add(Color.Lime);
            objColor.Add(Color.Goldenrod);
            objColor.Add(Color.DarkSlateBlue);
            objColor.Add(Color.DarkViolet);
            objColor.Add(Color.HotPink);
            objColor.Add(Color.Chocolate);
            objColor.Add(Color.Red);
            objColor.Add(Color.YellowGreen);
            objColor.Add(Color.Violet);
            objColor.Add(Color.Tomato);
            objColor.Add(Color.Teal);
            objColor.Add(Color.SpringGreen);
            objColor.Add(Color.SlateBlue);
            objColor.Add(Color.Sienna);
            objColor.Add(Color.SaddleBrown);
            objColor.Add(Color.RosyBrown);
            objColor.Add(Color.Purple);
            objColor.Add(Color.PowderBlue);
            objColor.Add(Color.Peru);
            objColor.Add(Color.PapayaWhip);
            objColor.Add(Color.PaleTurquoise);
            objColor.Add(Color.PaleGreen);
            objColor.Add(Color.PaleGoldenrod);
            objColor.Add(Color.Orchid);
            objColor.Add(Color.Orange);
            objColor.Add(Color.Olive);
            objColor.Add(Color.Navy);
            objColor.Add(Color.Moccasin);
            objColor.Add(Color.NavajoWhite);
            objColor.Add(Color.MistyRose);
            objColor.Add(Color.MediumTurquoise);
            objColor.Add(Color.MediumSlateBlue);
            objColor.Add(Color.MediumPurple);
            objColor.Add(Color.MediumBlue);
            objColor.Add(Color.Magenta);
            // The third run starts at position 120 and matches the base for 42 entries, up to
            // Purple at position 161 (base position 41). Editing the base block without making the
            // same edit here makes these runs drift apart.
            objColor.Add(Color.YellowGreen);
            objColor.Add(Color.Violet);
            objColor.Add(Color.Tomato);
            objColor.Add(Color.Teal);
            objColor.Add(Color.SteelBlue);
            objColor.Add(Color.SpringGreen);
            objColor.Add(Color.SlateGray);
            objColor.Add(Color.Sienna);
            objColor.Add(Color.Red);
            objColor.Add(Color.Purple);
            objColor.Add(Color.Plum);
            objColor.Add(Color.Pink);
            objColor.Add(Color.MidnightBlue);
            objColor.Add(Color.Tomato);
            objColor.Add(Color.PaleTurquoise);
            objColor.Add(Color.YellowGreen);
            objColor.Add(Color.OrangeRed);
            objColor.Add(Color.Orange);
            objColor.Add(Color.OliveDrab);
            objColor.Add(Color.Sienna);
            objColor.Add(Color.Purple);
            objColor.Add(Color.SlateGray);
            objColor.Add(Color.MidnightBlue);
            objColor.Add(Color.MediumTurquoise);
            objColor.Add(Color.Magenta);
            objColor.Add(Color.Lime);
            objColor.Add(Color.Goldenrod);
            objColor.Add(Color.DarkSlateBlue);
            objColor.Add(Color.DarkViolet);
            objColor.Add(Color.HotPink);
            objColor.Add(Color.Chocolate);
            objColor.Add(Color.Red);
            objColor.Add(Color.YellowGreen);
            objColor.Add(Color.Violet);
            objColor.Add(Color.Tomato);
            objColor.Add(Color.Teal);
            objColor.Add(Color.SpringGreen);
            objColor.Add(Color.SlateBlue);
            objColor.Add(Color.Sienna);
            objColor.Add(Color.SaddleBrown);
            objColor.Add(Color.RosyBrown);
            objColor.Add(Color.Purple);
            // From position 162 the sequence jumps back into the base at Teal, base position 3,
            // instead of continuing with PowderBlue at base position 42. It then follows the base
            // for 25 entries, through DarkSlateBlue at position 186 (base position 27).
            objColor.Add(Color.Teal);
            objColor.Add(Color.SteelBlue);
            objColor.Add(Color.SpringGreen);
            objColor.Add(Color.SlateGray);
            objColor.Add(Color.Sienna);
            objColor.Add(Color.Red);
            objColor.Add(Color.Purple);
            objColor.Add(Color.Plum);
            objColor.Add(Color.Pink);
            objColor.Add(Color.MidnightBlue);
            objColor.Add(Color.Tomato);
            objColor.Add(Color.PaleTurquoise);
            objColor.Add(Color.YellowGreen);
            objColor.Add(Color.OrangeRed);
            objColor.Add(Color.Orange);
            objColor.Add(Color.OliveDrab);
            objColor.Add(Color.Sienna);
            objColor.Add(Color.Purple);
            objColor.Add(Color.SlateGray);
            objColor.Add(Color.MidnightBlue);
            objColor.Add(Color.MediumTurquoise);
            objColor.Add(Color.Magenta);
            objColor.Add(Color.Lime);
            objColor.Add(Color.Goldenrod);
            objColor.Add(Color.DarkSlateBlue);
            // The last run restarts at Tomato, base position 13, and copies 13 entries through
            // Lime, base position 25. These fill positions 187–199, so position 187 is Tomato and
            // position 199 is Lime.
            objColor.Add(Color.Tomato);
            objColor.Add(Color.PaleTurquoise);
            objColor.Add(Color.YellowGreen);
            objColor.Add(Color.OrangeRed);
            objColor.Add(Color.Orange);
            objColor.Add(Color.OliveDrab);
            objColor.Add(Color.Sienna);
            objColor.Add(Color.Purple);
            objColor.Add(Color.SlateGray);
            objColor.Add(Color.MidnightBlue);
            objColor.Add(Color.MediumTurquoise);
            objColor.Add(Color.Magenta);
            // Lime is the 200th and final color added. Inserting or removing a line anywhere above
            // shifts the position of every later color. To extend the palette without changing
            // which color existing positions receive, append new Add calls after this line.
            objColor.Add(Color.Lime);
        }
    }
}
