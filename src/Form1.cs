/*
 * Runs every benchmark in turn with the chosen renderer, antialias setting and shape count, then
 * adds one result row per benchmark. Each benchmark is initialized, timed over frameCount calls to
 * Exec, and disposed. Only the Exec loop is timed. Frames per second and fill rate are both
 * derived from that one elapsed time.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace D2DBench
{
	public partial class Form1 : Form
	{
		/// <summary>
		/// ベンチマーク1つで描くフレーム数
		/// </summary>
		private const int frameCount = 100;

		public Form1()
		{
			InitializeComponent();
			// 並びはRenderMethodと同じ
			methodComboBox.SelectedIndex = 0;
			cpuLabel.Text = "CPU: " + string.Join(", ", HWInfo.processorNames);
			gpuLabel.Text = "GPU: " + string.Join(", ", HWInfo.vgaNames);
		}

		/// <summary>
		/// 全部のベンチマークを順に実行して、結果を1行ずつ出す
		/// </summary>
		private void startButton_Click(object sender, EventArgs e)
		{
			RenderMethod method = (RenderMethod)methodComboBox.SelectedIndex;
			resultListView.Items.Clear();

			// Seven benchmarks run in this fixed order, and each one gets a new instance.
			foreach (IBench bench in new IBench[] { new Method1(), new Method2(), new Method3(), new Method4(), new Method5(), new Method6(), new Method8() })
			{
				bench.loopCount = (int)loopCountUpDown.Value;
				bench.Init(renderArea, antialiasCheckBox.Checked, method);
				Stopwatch watch = Stopwatch.StartNew();
				for (int i = 0; i < frameCount; i++)
				{
					bench.Exec();
				}
				watch.Stop();
				// Dispose, like Init, runs outside the timed span.
				bench.Dispose();

				double seconds = watch.Elapsed.TotalSeconds;
				ListViewItem item = resultListView.Items.Add(bench.methodName);
				item.SubItems.Add(watch.ElapsedMilliseconds.ToString());
				// For example, 100 frames in 2.5 s gives "40.0". A fillAreaSize of 10,000 pixels
				// in the same time gives 10,000 * 100 / 2.5 = 400,000 pixels per second.
				item.SubItems.Add((frameCount / seconds).ToString("F1"));
				// fillAreaSizeは1フレーム分
				item.SubItems.Add(bench.fillAreaSize > 0 ? ((double)bench.fillAreaSize * frameCount / seconds).ToString("N0") : "");
			}
		}
	}
}
