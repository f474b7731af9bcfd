/*
 * Fills the shared colour list objColor with a fixed palette of 200 System.Drawing colours, one
 * Add call per entry, in a set order. Colours repeat throughout, so the same colour sits at
 * several positions. If objColor starts empty, an entry's index equals its line number minus 16.
 * The method doesn't clear objColor first, and nothing here stops a second call, so each call
 * appends another 200 entries after whatever the list already holds.
 */
using System.Drawing;
using System.Windows.Forms;
using Xceed.Chart.Core;
using Xceed.Chart.Standard;
using Xceed.Chart.DataManipulation;
using System.ServiceModel;
using Xceed.Chart.Utilities;

namespace SoldeVo
{
    public partial class ClsStackMultipleInOneMultipleIntervalMore
    {
        /// <summary>
        /// Takes no input and returns nothing; its only effect is the 200 appends to objColor. Code
        /// that reads objColor by position must run after this method, because the positions below
        /// exist only once these appends have happened. Entries are added strictly in written
        /// order, so moving, inserting or deleting a line shifts the index of every colour after
        /// it.
        /// </summary>
        private void SetColor()
        {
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
            // YellowGreen also recurs inside the first block, at index 15 as well as index 0.
            // Colours within one block are not all distinct.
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
            // Lime is the last entry, at index 199 if the list started empty, which brings the
            // total appended by one call to 200: 60 + 60 + 42 + 25 + 13.
            objColor.Add(Color.Lime);
        }
    }
}
