namespace D2DBench
{
	partial class Form1
	{
		/// <summary>
		/// 必要なデザイナー変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows フォーム デザイナーで生成されたコード

		/// <summary>
		/// デザイナー サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディターで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.renderArea = new System.Windows.Forms.Panel();
			this.methodLabel = new System.Windows.Forms.Label();
			this.methodComboBox = new System.Windows.Forms.ComboBox();
			this.antialiasCheckBox = new System.Windows.Forms.CheckBox();
			this.loopCountLabel = new System.Windows.Forms.Label();
			this.loopCountUpDown = new System.Windows.Forms.NumericUpDown();
			this.startButton = new System.Windows.Forms.Button();
			this.cpuLabel = new System.Windows.Forms.Label();
			this.gpuLabel = new System.Windows.Forms.Label();
			this.resultListView = new System.Windows.Forms.ListView();
			this.nameColumn = new System.Windows.Forms.ColumnHeader();
			this.timeColumn = new System.Windows.Forms.ColumnHeader();
			this.fpsColumn = new System.Windows.Forms.ColumnHeader();
			this.fillColumn = new System.Windows.Forms.ColumnHeader();
			((System.ComponentModel.ISupportInitialize)(this.loopCountUpDown)).BeginInit();
			this.SuspendLayout();
			// 
			// renderArea
			// 
			this.renderArea.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.renderArea.Location = new System.Drawing.Point(12, 12);
			this.renderArea.Name = "renderArea";
			this.renderArea.Size = new System.Drawing.Size(500, 400);
			this.renderArea.TabIndex = 0;
			// 
			// methodLabel
			// 
			this.methodLabel.AutoSize = true;
			this.methodLabel.Location = new System.Drawing.Point(530, 15);
			this.methodLabel.Name = "methodLabel";
			this.methodLabel.Text = "描画方法";
			// 
			// methodComboBox
			// 
			this.methodComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.methodComboBox.Items.AddRange(new object[] {
			"GDI",
			"Direct2D"});
			this.methodComboBox.Location = new System.Drawing.Point(620, 12);
			this.methodComboBox.Name = "methodComboBox";
			this.methodComboBox.Size = new System.Drawing.Size(150, 20);
			this.methodComboBox.TabIndex = 1;
			// 
			// antialiasCheckBox
			// 
			this.antialiasCheckBox.AutoSize = true;
			this.antialiasCheckBox.Location = new System.Drawing.Point(530, 45);
			this.antialiasCheckBox.Name = "antialiasCheckBox";
			this.antialiasCheckBox.TabIndex = 2;
			this.antialiasCheckBox.Text = "アンチエイリアス";
			// 
			// loopCountLabel
			// 
			this.loopCountLabel.AutoSize = true;
			this.loopCountLabel.Location = new System.Drawing.Point(530, 78);
			this.loopCountLabel.Name = "loopCountLabel";
			this.loopCountLabel.Text = "図形の数";
			// 
			// loopCountUpDown
			// 
			this.loopCountUpDown.Location = new System.Drawing.Point(620, 76);
			this.loopCountUpDown.Maximum = new decimal(new int[] {
			10000,
			0,
			0,
			0});
			this.loopCountUpDown.Minimum = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this.loopCountUpDown.Name = "loopCountUpDown";
			this.loopCountUpDown.Size = new System.Drawing.Size(150, 19);
			this.loopCountUpDown.TabIndex = 3;
			this.loopCountUpDown.Value = new decimal(new int[] {
			100,
			0,
			0,
			0});
			// 
			// startButton
			// 
			this.startButton.Location = new System.Drawing.Point(530, 110);
			this.startButton.Name = "startButton";
			this.startButton.Size = new System.Drawing.Size(240, 30);
			this.startButton.TabIndex = 4;
			this.startButton.Text = "開始";
			this.startButton.Click += new System.EventHandler(this.startButton_Click);
			// 
			// cpuLabel
			// 
			this.cpuLabel.AutoSize = true;
			this.cpuLabel.Location = new System.Drawing.Point(530, 160);
			this.cpuLabel.Name = "cpuLabel";
			// 
			// gpuLabel
			// 
			this.gpuLabel.AutoSize = true;
			this.gpuLabel.Location = new System.Drawing.Point(530, 185);
			this.gpuLabel.Name = "gpuLabel";
			// 
			// resultListView
			// 
			this.resultListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.nameColumn,
			this.timeColumn,
			this.fpsColumn,
			this.fillColumn});
			this.resultListView.Location = new System.Drawing.Point(12, 420);
			this.resultListView.Name = "resultListView";
			this.resultListView.Size = new System.Drawing.Size(776, 170);
			this.resultListView.TabIndex = 5;
			this.resultListView.View = System.Windows.Forms.View.Details;
			// 
			// nameColumn
			// 
			this.nameColumn.Text = "手法";
			this.nameColumn.Width = 150;
			// 
			// timeColumn
			// 
			this.timeColumn.Text = "時間(ms)";
			this.timeColumn.Width = 100;
			// 
			// fpsColumn
			// 
			this.fpsColumn.Text = "FPS";
			this.fpsColumn.Width = 100;
			// 
			// fillColumn
			// 
			this.fillColumn.Text = "塗りつぶし(ピクセル/秒)";
			this.fillColumn.Width = 200;
			// 
			// Form1
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(800, 600);
			this.Controls.Add(this.renderArea);
			this.Controls.Add(this.methodLabel);
			this.Controls.Add(this.methodComboBox);
			this.Controls.Add(this.antialiasCheckBox);
			this.Controls.Add(this.loopCountLabel);
			this.Controls.Add(this.loopCountUpDown);
			this.Controls.Add(this.startButton);
			this.Controls.Add(this.cpuLabel);
			this.Controls.Add(this.gpuLabel);
			this.Controls.Add(this.resultListView);
			this.Name = "Form1";
			this.Text = "D2DBench";
			((System.ComponentModel.ISupportInitialize)(this.loopCountUpDown)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.Panel renderArea;
		private System.Windows.Forms.Label methodLabel;
		private System.Windows.Forms.ComboBox methodComboBox;
		private System.Windows.Forms.CheckBox antialiasCheckBox;
		private System.Windows.Forms.Label loopCountLabel;
		private System.Windows.Forms.NumericUpDown loopCountUpDown;
		private System.Windows.Forms.Button startButton;
		private System.Windows.Forms.Label cpuLabel;
		private System.Windows.Forms.Label gpuLabel;
		private System.Windows.Forms.ListView resultListView;
		private System.Windows.Forms.ColumnHeader nameColumn;
		private System.Windows.Forms.ColumnHeader timeColumn;
		private System.Windows.Forms.ColumnHeader fpsColumn;
		private System.Windows.Forms.ColumnHeader fillColumn;
	}
}
