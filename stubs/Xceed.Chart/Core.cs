// Stand-in for the Xceed Chart component (a chart renderer that can't be had), written from the callers
// in SoldeVo: charts, axes, scales, series, data series and legends, holding what the callers set
// so that ChartRenderer can draw it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using Xceed.Chart.GraphicsCore;
using Xceed.Chart.Utilities;

namespace Xceed.Chart.Core
{
	public enum StandardAxis { PrimaryX, PrimaryY, PrimaryZ, Bottom, Left, Right, Depth, DepthZ, X, XAxis, XPrimary, Y, YAxis, YPrimary, Z }
	public enum ChartWallType { Back, BackWall, Bottom, Depth, Down, Floor, FloorPlane, Front, Left, LeftWall, Primary, Right, Secondary, Side, Top, Up, Xy, Yz, Zx }
	public enum SeriesType { Line, Area, Bar, Point, Points }
	public enum AxisScaleMode { Custom, CustomStep, DateTime, DateTimeScaleManual, Dimension, EvenStepInside, Manual, MinMax, NoAutoLabelWidthSize, Normal, Numeric, Sides, Staggered3D, Ticks, TimeScale, Value, View }
	public enum DataLabelsMode { None, Value, Values, Subset, Every, Empty }
	[Flags] public enum DataSeriesMask { None = 0, Values = 1, XValues = 2, Labels = 4, Colors = 8, Custom1 = 16, DateTime = 32, Float32 = 64, Float64 = 128, Id = 256, Misc = 512, NumberOfValues = 1024, Point = 2048, SegmentColorIndices = 4096, TagObject = 8192, TagText = 16384, X = 32768, XY = 65536, Y = 131072, YValues = 262144 }
	public enum DataSeriesType { Double }
	public enum LegendMode { Series, DataPoints, None }
	public enum LineSeriesStyle { Lines, Line, Straight, Auto, Normal }
	public enum MajorTickModeDateTime { Custom, CustomStep, Month, Months, MonthsStep, OnRound, UseCustomStep }
	public enum MajorTickModeNumeric { AutoStepAndMajorUnit, AutomaticCustomStep, AutomaticFill, Custom, CustomStep, EqualDivisions, Step, StepNoOfTicks }
	public enum MultiAreaMode { Clustered, Independent, None, Overlaid, Overlap, OverlappedSeries, Percent, Series, Side, Stack, StackPercentage, Stacked, Stacked100, Stacked100Square, StackedGroup, StackedPercent, StackedPercentOfTotal, Weave }
	public enum MultiLineMode { Clustered, Independent, None, Overlap, Percent, Series, Side, SingleLine, Stack100, StackGroup, StackOver, StackPercentage, Stacked, Stacked100, Stacked100Square, StackedPercent, Weave, Zigzag }
	public enum MultiBarMode { Series, Clustered }
	public enum SeriesLegendMode { ByPoint, DataPoints, Default, LegendValue, OneItem, Series, SeriesName, SeriesType, UseSeriesFill, UseSeriesName }
	public enum PointStyle { Cross, Cylinder, Diamond, DownTriangle, Ellipse, Hexagon, HorizontalDash, Pentagon, Rectangle, Rhombus, Sphere, Star, Star6, Trapezium, Triangle, TriangleWithCallout, UpTriangle, VerticalDash }

	public class Chart
	{
		private readonly Dictionary<StandardAxis, Axis> axes = new Dictionary<StandardAxis, Axis>();
		private readonly Dictionary<ChartWallType, ChartWall> walls = new Dictionary<ChartWallType, ChartWall>();

		public SeriesCollection Series { get; } = new SeriesCollection();
		public MarginMode MarginMode { get; set; }
		// Left, top, width and height of the plot area in percent of the control.
		public RectangleF Margins { get; set; } = new RectangleF(10f, 15f, 70f, 70f);

		public Axis Axis(StandardAxis axis) { return axes.TryGetValue(axis, out Axis a) ? a : axes[axis] = new Axis(); }
		public ChartWall Wall(ChartWallType wall) { return walls.TryGetValue(wall, out ChartWall w) ? w : walls[wall] = new ChartWall(); }
	}

	public class ChartWall { public FillEffect FillEffect { get; } = new FillEffect(Color.White); }

	/// <summary>
	/// The renderer reads nothing of an axis. Visibility, scale modes, ranges, ticks, labels, grid
	/// lines and formatting set here change nothing drawn, whereas in Xceed Chart they shape the
	/// axes it draws.
	/// </summary>
	public class Axis
	{
		public bool Visible { get; set; } = true;
		public AxisScaleMode ScaleMode { get; set; }
		public bool StaggerTexts { get; set; }
		public float OuterTickLength { get; set; }
		public float MinorTickLength { get; set; }
		public float InnerTickLength { get; set; }
		public AxisScaleDateTime DateTimeScale { get; } = new AxisScaleDateTime();
		public AxisScaleNumeric NumericScale { get; } = new AxisScaleNumeric();
		public AxisScaleDimension DimensionScale { get; } = new AxisScaleDimension();
		public TextProperties Text { get; } = new TextProperties();
		public LineProperties MajorGridLine { get; } = new LineProperties();
		public LineProperties OuterTickLine { get; } = new LineProperties();
		public AxisValueFormatting ValueFormatting { get; } = new AxisValueFormatting();
		public List<string> Labels { get; } = new List<string>();

		// The plain renderer draws no walls, so which walls show the grid does not change the picture.
		public void SetMajorShowAtWall(ChartWallType wall, bool show) { }
	}

	public class AxisScale { public int MinorTickCount { get; set; } }

	public class AxisScaleValue : AxisScale
	{
		public double Min { get; set; }
		public double Max { get; set; }
		public bool AutoMin { get; set; } = true;
		public bool AutoMax { get; set; } = true;
		public bool RoundToTickMax { get; set; }
	}

	public class AxisScaleDateTime : AxisScaleValue
	{
		public MajorTickModeDateTime MajorTickMode { get; set; }
		public TimeSpan CustomStep { get; set; }
		public int MonthsStep { get; set; }
	}

	public class AxisScaleNumeric : AxisScaleValue
	{
		public MajorTickModeNumeric MajorTickMode { get; set; }
		public double CustomStep { get; set; }
		public int MaxTickCount { get; set; }
	}

	public class AxisScaleDimension { public bool AutoLabels { get; set; } = true; }

	public class AxisValueFormatting
	{
		public ValueFormat Format { get; set; }
		public string CustomFormat { get; set; }
	}

	public class SeriesCollection : List<SeriesBase>
	{
		private static readonly Color[] palette = { Color.SteelBlue, Color.DarkOrange, Color.ForestGreen, Color.Firebrick, Color.MediumPurple, Color.SaddleBrown };

		public SeriesBase Add(SeriesType type)
		{
			Series series;
			switch (type)
			{
				case SeriesType.Line: series = new LineSeries(); break;
				case SeriesType.Area: series = new AreaSeries(); break;
				case SeriesType.Bar: series = new BarSeries(); break;
				default: series = new PointSeries(); break;
			}
			Color color = palette[Count % palette.Length];
			series.Fill.SetSolidColor(color);
			series.Border.Color = color;
			Add(series);
			return series;
		}
	}

	public class SeriesBase
	{
		public string Name { get; set; }
		public bool Visible { get; set; } = true;

		// Nothing in the callers reads a result; the data stays in Values and XValues.
		public void GetDataSeries(DataSeriesMask mask, DataSeriesMask used, bool labels) { }
	}

	public class Series : SeriesBase
	{
		public DataSeries Values { get; set; } = new DataSeries(DataSeriesType.Double, "Values", DataSeriesMask.Values);
		public SeriesDataLabels DataLabels { get; } = new SeriesDataLabels();
		public SeriesLegend Legend { get; } = new SeriesLegend();
		public SeriesAppearance Appearance { get; } = new SeriesAppearance();
		public bool InflateMargins { get; set; }

		// The fill and border the renderer draws the series with.
		internal virtual FillEffect Fill => Appearance.DefaultFillEffect;
		internal virtual LineProperties Border { get; } = new LineProperties();
	}

	public class XYScatterSeries : Series
	{
		public DataSeries XValues { get; set; } = new DataSeries(DataSeriesType.Double, "XValues", DataSeriesMask.XValues);
		public bool UseXValues { get; set; }
	}

	public class LineSeries : XYScatterSeries
	{
		public LineProperties LineBorder { get; } = new LineProperties();
		public FillEffect LineFillEffect { get; } = new FillEffect(Color.Black);
		public float LineWidth { get; set; } = 1f;
		public LineSeriesStyle LineStyle { get; set; }
		public MultiLineMode MultiLineMode { get; set; }
		public SeriesMarkers Markers { get; } = new SeriesMarkers();
		public int DepthPercent { get; set; }
		internal override FillEffect Fill => LineFillEffect;
		internal override LineProperties Border => LineBorder;
	}

	public class AreaSeries : XYScatterSeries
	{
		public LineProperties AreaBorder { get; } = new LineProperties();
		public FillEffect AreaFillEffect { get; } = new FillEffect(Color.Black);
		public MultiAreaMode MultiAreaMode { get; set; }
		public SeriesMarkers Markers { get; } = new SeriesMarkers();
		public int DepthPercent { get; set; }
		internal override FillEffect Fill => AreaFillEffect;
		internal override LineProperties Border => AreaBorder;
	}

	public class PointSeries : XYScatterSeries
	{
		public LineProperties PointBorder { get; } = new LineProperties();
		public FillEffect PointFillEffect { get; } = new FillEffect(Color.Black);
		public PointStyle PointStyle { get; set; }
		public float Size { get; set; } = 1f;
		internal override FillEffect Fill => PointFillEffect;
		internal override LineProperties Border => PointBorder;
	}

	public class BarSeries : Series
	{
		public LineProperties BarBorder { get; } = new LineProperties();
		public FillEffect BarFillEffect { get; } = new FillEffect(Color.Black);
		public MultiBarMode MultiBarMode { get; set; }
		public void Add(double value) { Values.Add(value); }
		internal override FillEffect Fill => BarFillEffect;
		internal override LineProperties Border => BarBorder;
	}

	public class SeriesLegend
	{
		public SeriesLegendMode Mode { get; set; }
		public string Format { get; set; }
	}

	public class SeriesAppearance { public FillEffect DefaultFillEffect { get; } = new FillEffect(Color.Black); }

	public class SeriesMarkers
	{
		public FillEffect FillEffect { get; } = new FillEffect(Color.Black);
		public LineProperties Border { get; } = new LineProperties();
		public float Width { get; set; }
		public PointStyle Style { get; set; }
		public bool Visible { get; set; }
	}

	public class SeriesDataLabels
	{
		public DataLabelsMode Mode { get; set; }
		public TextProperties Text { get; } = new TextProperties();
		public LineProperties ArrowLine { get; } = new LineProperties();
		public float ArrowLength { get; set; }
		public DataSubset Subset { get; } = new DataSubset();
	}

	// The indices of the data points whose labels are shown.
	public class DataSubset
	{
		private readonly List<int> indices = new List<int>();
		public void AddIndex(int index) { if (!indices.Contains(index)) indices.Add(index); }
		public void RemoveIndex(int index) { indices.Remove(index); }
		public bool Contains(int index) { return indices.Contains(index); }
	}

	// The values of one dimension of a series: double, int or long, DBNull where a point is empty.
	public class DataSeries : ArrayList
	{
		public string Name { get; }

		public DataSeries(DataSeriesType type, string name, DataSeriesMask mask) { Name = name; }

		// The index of the largest value, or -1 when there is none.
		public int FindMaxValue()
		{
			int found = -1;
			double max = double.MinValue;
			for (int i = 0; i < Count; i++)
				if (ToDouble(this[i]) is double v && (found < 0 || v > max)) { found = i; max = v; }
			return found;
		}

		internal static double? ToDouble(object value)
		{
			if (value == null || value is DBNull) return null;
			if (value is DateTime d) return d.ToOADate();
			return Convert.ToDouble(value, System.Globalization.CultureInfo.InvariantCulture);
		}
	}

	public class Legend
	{
		public LegendMode Mode { get; set; }
		// Right edge and top of the legend in percent of the control.
		public float HorizontalMargin { get; set; } = 98f;
		public float VerticalMargin { get; set; } = 15f;
		public LegendData Data { get; } = new LegendData();
	}

	public class LegendData
	{
		public TextProperties TextProps { get; } = new TextProperties();
		public List<LegendDataItem> Items { get; } = new List<LegendDataItem>();
		public int InflateCellHeight { get; set; }
	}

	public class LegendDataItem
	{
		public string Text { get; set; }
		public FillEffect MarkFillEffect { get; } = new FillEffect(Color.Black);
		public LineProperties MarkLineProps { get; } = new LineProperties();
	}
}
