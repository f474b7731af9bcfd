// Stand-in for the Xceed Chart component (a chart renderer that can't be had), written from the callers
// in SoldeVo: fill, line and text properties and the drawing enums.
using System.Drawing;
using Xceed.Chart.Standard;

namespace Xceed.Chart.GraphicsCore
{
	public enum BackplaneStyle { Bubble, FadedOut, Flat, RaisedInner, Rectangular, Round, Rounded, Solid, Square, Standard }
	public enum GradientStyle { BackwardDiagonal, Cylindrical, DiagonalUp, DownDiagonal, FromCenter, Horizontal, InwardRight, Linear, Rectangle, RightDiagonal, Solid, VertLeft, Vertical, VerticalCenter, WideDiagonalRight }
	public enum GradientVariant { ForwardDiagonal, GradientVariant1, GradientVariant3, One, Three, Variant0, Variant0Color0, Variant1, Variant2, Variant3 }
	public enum HorzAlign { Center, Far, FarRight, Left, Near, Right }
	public enum VertAlign { Bottom, Center, Far, Near, Top }
	public enum LinePattern { Solid, Dash, DashDotDotLarge, Dot, Dotted }
	public enum MarginMode { Auto, Automatic, ChartLeftTopRightBottom, EnableMargins, Explicit, InnerEnabled, Margins, MarginsRectangle, Percentage, Plot, Proportion, Relative, Stretch, UserDefined }
	public enum RenderDevice { GDI, Gdi, GDIPlus, GdiPlus, Image, InternalGDI }
	public enum TextType { Advanced, Advanced_Text_Rendering, Bitmap, Dot, Formatted, Graphics, Html, Label, Markup, Normal, StyledText, TextNoEffects, TypeTrueType, Vector, XMLFormatted }

	public class FillEffect
	{
		internal FillEffect(Color color) { Color = color; BeginColor = color; EndColor = color; }

		public Color Color { get; set; }
		public Color BeginColor { get; set; }
		public Color EndColor { get; set; }
		internal bool Gradient { get; private set; }
		internal float TransparencyPercent { get; private set; }

		public void SetSolidColor(Color color) { Color = color; Gradient = false; }

		/// <summary>
		/// The style and variant are dropped here, so ChartRenderer always fills a gradient from
		/// top to bottom, whereas Xceed Chart draws the gradient style it is given.
		/// </summary>
		public void SetGradient(GradientStyle style, GradientVariant variant, Color begin, Color end)
		{
			Color = begin; BeginColor = begin; EndColor = end; Gradient = true;
		}

		public void SetTransparencyPercent(float percent) { TransparencyPercent = percent; }

		// A colour with the transparency applied.
		internal Color Apply(Color color) { return Color.FromArgb((int)(color.A * (100f - TransparencyPercent) / 100f), color); }
	}

	public class LineProperties
	{
		public Color Color { get; set; } = Color.Black;
		public LinePattern Pattern { get; set; }
		public int Width { get; set; } = 1;
		public int Factor { get; set; }
	}

	public class TextProperties
	{
		public FillEffect FillEffect { get; } = new FillEffect(Color.Black);
		public TextType TextType { get; set; }
		public HorzAlign HorzAlign { get; set; }
		public VertAlign VertAlign { get; set; }
		public DataLabelsBackplane Backplane { get; } = new DataLabelsBackplane();
		public Font Font { get; set; }
		public float Orientation { get; set; }
	}

	public class DataLabelsBackplane
	{
		public bool Visible { get; set; } = true;
		public BackplaneStyle Style { get; set; }
		public SizeF Inflate { get; set; }
		public FillEffect FillEffect { get; } = new FillEffect(Color.White);
		public StandardFrame StandardFrame { get; } = new StandardFrame();
	}
}
