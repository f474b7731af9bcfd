// Stand-in for the Xceed Chart component (a chart renderer that can't be had), written from the callers
// in SoldeVo: chart labels, label frames, value formats, the AVERAGE function and the namespaces
// that SoldeVo imports without using a type from them.
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Xceed.Chart.Core;
using Xceed.Chart.GraphicsCore;

namespace Xceed.Chart.Standard
{
	public class ChartLabel
	{
		public string Text { get; set; }
		public TextProperties TextProps { get; } = new TextProperties();
		// Position of the label in percent of the control.
		public float HorizontalMargin { get; set; }
		public float VerticalMargin { get; set; }
		internal bool IsHeader { get; set; }
	}

	// The callers keep a label frame in locals of each of these types, so each is a base of the next.
	public class LegendItemEffectProperties { }
	public class SolidFill : LegendItemEffectProperties { }
	public class BackplaneFrame : SolidFill { }
	public class StandardLabelFrame : BackplaneFrame { }
	public class StandardFrame : StandardLabelFrame { public LineProperties Border { get; } = new LineProperties(); }
}

namespace Xceed.Chart.Utilities
{
	public enum ValueFormat { Currency, Custom, CustomDateTime, CustomFormat, DateTime, DateTimeCustom, DefaultFormat, FormatNumber, FormatPercent, FormatSimple, FormatXFactor, Number, Numeric, Percent, PercentNumber, Percentage, PlainNumber, PreciseNumber }
}

namespace Xceed.Chart.DataManipulation
{
	// Evaluates "AVERAGE(name;n)": the mean of each full block of n values of the named argument.
	public class FunctionCalculator
	{
		public List<DataSeries> Arguments { get; } = new List<DataSeries>();
		public string Expression { get; set; }

		public DataSeries Calculate()
		{
			Match m = Regex.Match(Expression ?? "", @"^\s*AVERAGE\(\s*(.*?)\s*;\s*(\d+)\s*\)\s*$", RegexOptions.IgnoreCase);
			if (!m.Success) throw new NotSupportedException("Expression not supported: " + Expression);
			DataSeries source = Arguments.Find(a => a.Name == m.Groups[1].Value) ?? throw new ArgumentException("No argument named " + m.Groups[1].Value);
			int n = int.Parse(m.Groups[2].Value);
			DataSeries result = new DataSeries(DataSeriesType.Double, source.Name, DataSeriesMask.Values);
			double sum = 0;
			for (int i = 0; i < source.Count; i++)
			{
				sum += DataSeries.ToDouble(source[i]) ?? 0;
				if ((i + 1) % n == 0) { result.Add(sum / n); sum = 0; }
			}
			return result;
		}
	}
}

// Namespaces that SoldeVo imports but takes no type from; a type in each lets the import resolve.
namespace Xceed.Chart.Core.Enums { internal class NamespaceMarker { } }
namespace Xceed.Chart.Core.EventArgs { internal class NamespaceMarker { } }
namespace Xceed.Chart.Core.Models.Labels { internal class NamespaceMarker { } }
namespace Xceed.Chart.Core.Models.VisualAttributes { internal class NamespaceMarker { } }
namespace Xceed.Chart.Core.Options { internal class NamespaceMarker { } }
namespace Xceed.Chart.Standard.Axis { internal class NamespaceMarker { } }
namespace Xceed.Chart.Standard.DrawingAttributes { internal class NamespaceMarker { } }
namespace Xceed.Chart.Standard.RenderingHelpers { internal class NamespaceMarker { } }
namespace Xceed.Chart.Standard.Series { internal class NamespaceMarker { } }
namespace Xceed.Chart.Data { internal class NamespaceMarker { } }
namespace Xceed.Chart.HtmlText { internal class NamespaceMarker { } }
namespace Xceed.Chart.Labels.Annotations.Layout { internal class NamespaceMarker { } }
namespace Xceed.Chart.Legends { internal class NamespaceMarker { } }
