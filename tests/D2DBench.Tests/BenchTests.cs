/*
 * xUnit tests for the benchmark program. They check the fill-area arithmetic and the rows Form1
 * writes for a full run. They also check that the hardware name lists can be read, and that each
 * benchmark completes one frame on a shown control with each renderer and antialias combination.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace D2DBench.Tests
{
	public class BenchTests
	{
		[Fact]
		public void FillAreaIsImageAreaTimesLoopCount()
		{
			var image = D2DBench.Properties.Resources.image;
			var bench = new Method3 { loopCount = 7 };
			// Method3's fill per frame is one image area per shape. With 7 shapes, that is width ×
			// height × 7.
			Assert.Equal(image.Width * image.Height * 7, bench.fillAreaSize);
		}

		[Fact]
		public void StartFillsARowPerBenchmark()
		{
			using (var form = new Form1())
			{
				// The form is shown so the render panel has a live window for the renderers to
				// draw into.
				form.Show();
				((ComboBox)form.Controls["methodComboBox"]).SelectedIndex = 1;
				((Button)form.Controls["startButton"]).PerformClick();
				// Rows appear in the order of the benchmark array in startButton_Click.
				var rows = ((ListView)form.Controls["resultListView"]).Items.Cast<ListViewItem>().ToList();
				Assert.Equal(new[] { "文字列", "四角形", "塗りつぶし", "BitBlt", "円", "四角形2", "GDIBitBlt" }, rows.Select(row => row.Text));
				// The fill rate is shown only where fillAreaSize is above 0.
				Assert.Equal(new[] { false, false, true, true, false, false, true }, rows.Select(row => row.SubItems[3].Text != ""));
			}
		}

		[Fact]
		public void HWInfoListsProcessorAndVideoControllers()
		{
			var processors = HWInfo.processorNames.ToList();
			Assert.NotEmpty(processors);
			Assert.All(processors, name => Assert.False(string.IsNullOrWhiteSpace(name)));
			// Only the enumeration is checked, since a machine may report no video controller at
			// all.
			HWInfo.vgaNames.ToList();
		}

		/// <summary>
		/// Each of Method1 through Method6 runs three times: GDI without antialias, then Direct2D
		/// with and without it. Method8 runs only on GDI without antialias, for 19 cases in all.
		/// </summary>
		public static IEnumerable<object[]> Runs()
		{
			foreach (Type bench in new[] { typeof(Method1), typeof(Method2), typeof(Method3), typeof(Method4), typeof(Method5), typeof(Method6) })
			{
				yield return new object[] { bench, false, false };
				yield return new object[] { bench, true, true };
				yield return new object[] { bench, true, false };
			}
			yield return new object[] { typeof(Method8), false, false };
		}

		[Theory]
		[MemberData(nameof(Runs))]
		public void BenchRunsOnShownControl(Type benchType, bool direct2D, bool antialias)
		{
			using (var form = new Form())
			{
				var area = new Panel { Dock = DockStyle.Fill };
				form.Controls.Add(area);
				form.Show();
				var bench = (IBench)Activator.CreateInstance(benchType);
				bench.loopCount = 10;
				bench.Init(area, antialias, direct2D ? RenderMethod.Direct2D : RenderMethod.GDI);
				// One frame is enough to exercise Init, Exec and Dispose together.
				bench.Exec();
				bench.Dispose();
			}
		}
	}
}
