// Stand-in for the Xceed Chart component (a chart renderer that can't be had), written from the callers
// in SoldeVo. Draws plainly what a ChartControl holds, with System.Drawing only: the background, each
// chart's visible series scaled into its plot area (lines, filled areas, bars or points), the Y range,
// the legend and the labels.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Net;
using System.Text.RegularExpressions;

namespace Xceed.Chart
{
	using Xceed.Chart.Core;
	using Xceed.Chart.GraphicsCore;
	using Xceed.Chart.Standard;

	internal static class ChartRenderer
	{
		private static readonly Font DefaultFont = new Font(FontFamily.GenericSansSerif, 9f);
		private static readonly Font HeaderFont = new Font(FontFamily.GenericSansSerif, 12f, FontStyle.Bold);

		internal static void Draw(ChartControl control, Graphics g, Rectangle bounds)
		{
			if (bounds.Width <= 0 || bounds.Height <= 0) return;
			g.SmoothingMode = SmoothingMode.AntiAlias;
			using (Brush background = FillBrush(control.Background.FillEffect, bounds)) g.FillRectangle(background, bounds);
			foreach (Chart chart in control.Charts) if (chart != null) DrawChart(chart, g, bounds);
			if (control.Legends.Count > 0 && control.Legends[0] != null) DrawLegend(control, control.Legends[0], g, bounds);
			foreach (object label in control.Labels) if (label is ChartLabel chartLabel) DrawLabel(chartLabel, g, bounds);
		}

		private static Brush FillBrush(FillEffect fill, RectangleF area)
		{
			if (fill.Gradient) return new LinearGradientBrush(area, fill.Apply(fill.BeginColor), fill.Apply(fill.EndColor), LinearGradientMode.Vertical);
			return new SolidBrush(fill.Apply(fill.Color));
		}

		private static Pen LinePen(LineProperties line)
		{
			Pen pen = new Pen(line.Color, Math.Max(line.Width, 1));
			if (line.Pattern == LinePattern.Dash) pen.DashStyle = DashStyle.Dash;
			else if (line.Pattern == LinePattern.Dot || line.Pattern == LinePattern.Dotted) pen.DashStyle = DashStyle.Dot;
			else if (line.Pattern == LinePattern.DashDotDotLarge) pen.DashStyle = DashStyle.DashDotDot;
			return pen;
		}

		// The colour that stands for a series in the legend.
		private static Color MarkColor(Series series) { return series is LineSeries ? series.Border.Color : series.Fill.Color; }

		private static void DrawChart(Chart chart, Graphics g, Rectangle bounds)
		{
			RectangleF m = chart.Margins;
			RectangleF plot = new RectangleF(bounds.X + bounds.Width * m.X / 100f, bounds.Y + bounds.Height * m.Y / 100f, bounds.Width * m.Width / 100f, bounds.Height * m.Height / 100f);
			using (Pen frame = new Pen(Color.Gray)) g.DrawRectangle(frame, plot.X, plot.Y, plot.Width, plot.Height);

			// Each visible series' points: X from XValues where the series uses them, else the index.
			List<(Series series, List<(double x, double y)> points)> plotted = new List<(Series, List<(double, double)>)>();
			double x0 = double.MaxValue, x1 = double.MinValue, y0 = 0, y1 = double.MinValue;
			bool bars = false;
			foreach (SeriesBase item in chart.Series)
			{
				if (!(item is Series series) || !series.Visible) continue;
				XYScatterSeries xy = series as XYScatterSeries;
				bool useX = xy != null && xy.UseXValues;
				List<(double x, double y)> points = new List<(double, double)>();
				for (int i = 0; i < series.Values.Count; i++)
				{
					double? y = DataSeries.ToDouble(series.Values[i]);
					double? x = !useX ? i : i < xy.XValues.Count ? DataSeries.ToDouble(xy.XValues[i]) : null;
					if (x == null || y == null) continue;
					points.Add((x.Value, y.Value));
					x0 = Math.Min(x0, x.Value); x1 = Math.Max(x1, x.Value);
					y0 = Math.Min(y0, y.Value); y1 = Math.Max(y1, y.Value);
				}
				bars |= series is BarSeries;
				plotted.Add((series, points));
			}
			if (x0 > x1) return;
			if (bars) { x0 -= 0.5; x1 += 0.5; }
			if (x1 <= x0) { x0 -= 1; x1 += 1; }
			if (y1 <= y0) y1 = y0 + 1;
			PointF Map(double x, double y) => new PointF((float)(plot.Left + (x - x0) / (x1 - x0) * plot.Width), (float)(plot.Bottom - (y - y0) / (y1 - y0) * plot.Height));
			double baseY = Math.Min(0, y1);

			using (StringFormat right = new StringFormat { Alignment = StringAlignment.Far, LineAlignment = StringAlignment.Center })
			{
				// Only the two end values of the Y range are written, from 0 or the lowest value
				// up to the highest. No axis line, tick, grid line or custom format is drawn, and
				// no axis setting is read. Xceed Chart draws its axes with ticks and labels from
				// those settings.
				g.DrawString(y1.ToString("G6"), DefaultFont, Brushes.Black, plot.Left - 3, plot.Top, right);
				g.DrawString(y0.ToString("G6"), DefaultFont, Brushes.Black, plot.Left - 3, plot.Bottom, right);
			}
			foreach ((Series series, List<(double x, double y)> points) in plotted)
			{
				if (points.Count == 0) continue;
				PointF[] p = points.ConvertAll(q => Map(q.x, q.y)).ToArray();
				using (Pen pen = LinePen(series.Border))
				using (Brush fill = new SolidBrush(series.Fill.Apply(series.Fill.Color)))
				{
					if (series is AreaSeries)
					{
						List<PointF> area = new List<PointF>(p) { Map(points[points.Count - 1].x, baseY), Map(points[0].x, baseY) };
						g.FillPolygon(fill, area.ToArray());
						if (p.Length > 1) g.DrawLines(pen, p);
					}
					else if (series is BarSeries)
					{
						float half = (float)(plot.Width / (x1 - x0) * 0.4);
						foreach ((double x, double y) in points)
						{
							PointF top = Map(x, Math.Max(y, baseY)), bottom = Map(x, Math.Min(y, baseY));
							g.FillRectangle(fill, top.X - half, top.Y, 2 * half, bottom.Y - top.Y);
							g.DrawRectangle(pen, top.X - half, top.Y, 2 * half, bottom.Y - top.Y);
						}
					}
					else if (series is PointSeries pointSeries)
					{
						float r = 2f + 2f * pointSeries.Size;
						foreach (PointF q in p) { g.FillEllipse(fill, q.X - r, q.Y - r, 2 * r, 2 * r); g.DrawEllipse(pen, q.X - r, q.Y - r, 2 * r, 2 * r); }
					}
					else if (p.Length > 1) g.DrawLines(pen, p);
					else g.FillEllipse(fill, p[0].X - 2, p[0].Y - 2, 4, 4);
				}
			}
		}

		// The legend lists its own items, then every visible named series, right-aligned at its margins.
		private static void DrawLegend(ChartControl control, Legend legend, Graphics g, Rectangle bounds)
		{
			if (legend.Mode == LegendMode.None) return;
			List<(string text, Color color)> entries = new List<(string, Color)>();
			foreach (LegendDataItem item in legend.Data.Items) if (item != null) entries.Add((item.Text, item.MarkFillEffect.Color));
			foreach (Chart chart in control.Charts)
				if (chart != null)
					foreach (SeriesBase item in chart.Series)
						if (item is Series series && series.Visible && !string.IsNullOrEmpty(series.Name)) entries.Add((series.Name, MarkColor(series)));
			if (entries.Count == 0) return;
			Font font = legend.Data.TextProps.Font ?? DefaultFont;
			float line = font.GetHeight(g) + 2, width = 0;
			foreach ((string text, Color color) in entries) width = Math.Max(width, g.MeasureString(text, font).Width);
			width += line + 4;
			float x = Math.Max(bounds.X, Math.Min(bounds.Right - width, bounds.X + bounds.Width * legend.HorizontalMargin / 100f - width));
			float y = bounds.Y + bounds.Height * legend.VerticalMargin / 100f;
			using (Brush textBrush = new SolidBrush(legend.Data.TextProps.FillEffect.Color))
				foreach ((string text, Color color) in entries)
				{
					using (Brush mark = new SolidBrush(color)) g.FillRectangle(mark, x, y + 2, line - 4, line - 4);
					g.DrawString(text, font, textBrush, x + line, y);
					y += line;
				}
		}

		// A header runs centred across the top; other labels sit at their margins, aligned by their text
		// properties, and turned upright when their orientation is 90 degrees.
		private static void DrawLabel(ChartLabel label, Graphics g, Rectangle bounds)
		{
			if (string.IsNullOrEmpty(label.Text)) return;
			string text = WebUtility.HtmlDecode(Regex.Replace(label.Text, @"<br\s*/?>", "\n", RegexOptions.IgnoreCase));
			TextProperties props = label.TextProps;
			Font font = props.Font ?? (label.IsHeader ? HeaderFont : DefaultFont);
			using (Brush brush = new SolidBrush(props.FillEffect.Apply(props.FillEffect.Color)))
			{
				if (label.IsHeader)
				{
					RectangleF area = new RectangleF(bounds.X + 10, bounds.Y + bounds.Height * label.VerticalMargin / 100f, bounds.Width - 20, bounds.Height);
					using (StringFormat centre = new StringFormat { Alignment = StringAlignment.Center }) g.DrawString(text, font, brush, area, centre);
					return;
				}
				SizeF size = g.MeasureString(text, font);
				bool upright = Math.Abs(props.Orientation) % 180 == 90;
				float w = upright ? size.Height : size.Width, h = upright ? size.Width : size.Height;
				float ax = props.HorzAlign == HorzAlign.Center ? 0.5f : props.HorzAlign == HorzAlign.Left || props.HorzAlign == HorzAlign.Near ? 0f : 1f;
				float ay = props.VertAlign == VertAlign.Center ? 0.5f : props.VertAlign == VertAlign.Top || props.VertAlign == VertAlign.Near ? 0f : 1f;
				float x = Math.Max(bounds.X, Math.Min(bounds.Right - w, bounds.X + bounds.Width * label.HorizontalMargin / 100f - w * ax));
				float y = Math.Max(bounds.Y, Math.Min(bounds.Bottom - h, bounds.Y + bounds.Height * label.VerticalMargin / 100f - h * ay));
				if (!upright) { g.DrawString(text, font, brush, x, y); return; }
				GraphicsState state = g.Save();
				g.TranslateTransform(x, y + h);
				g.RotateTransform(-90f);
				g.DrawString(text, font, brush, 0, 0);
				g.Restore(state);
			}
		}
	}
}
