// Stand-in for the Xceed Chart component (a chart renderer that can't be had), written from the callers
// in SoldeVo: only the types and members they use. The control draws itself through ChartRenderer.
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Xceed.Chart
{
	using Xceed.Chart.Core;
	using Xceed.Chart.GraphicsCore;
	using Xceed.Chart.Standard;

	public static class Licenser
	{
		public static string LicenseKey { get; set; }
	}

	public class ChartControl : Control
	{
		public List<Chart> Charts { get; } = new List<Chart> { new Chart() };
		public List<Legend> Legends { get; } = new List<Legend> { new Legend() };
		public ChartLabelCollection Labels { get; } = new ChartLabelCollection();
		public ChartBackground Background { get; } = new ChartBackground();
		public ChartSettings Settings { get; } = new ChartSettings();
		public ImageExporter ImageExport { get; }

		public ChartControl() { ImageExport = new ImageExporter(this); }

		// Empties the control: its labels and every chart's series.
		public void Clear()
		{
			Labels.Clear();
			foreach (Chart chart in Charts) chart.Series.Clear();
		}

		protected override void OnPaint(PaintEventArgs e) { ChartRenderer.Draw(this, e.Graphics, ClientRectangle); }
	}

	public class ChartLabelCollection : ArrayList
	{
		public ChartLabel AddHeader(string text)
		{
			ChartLabel label = new ChartLabel { Text = text, IsHeader = true };
			Add(label);
			return label;
		}
	}

	public class ChartBackground { public FillEffect FillEffect { get; } = new FillEffect(Color.White); }

	public class ChartSettings { public RenderDevice RenderDevice { get; set; } }

	public class ImageExporter
	{
		private readonly ChartControl control;
		internal ImageExporter(ChartControl control) { this.control = control; }

		public void RenderToBitmap(Bitmap bitmap)
		{
			using (Graphics g = Graphics.FromImage(bitmap)) ChartRenderer.Draw(control, g, new Rectangle(0, 0, bitmap.Width, bitmap.Height));
		}
	}
}
