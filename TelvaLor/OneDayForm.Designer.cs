namespace TelvaLor
{
	partial class OneDayForm
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OneDayForm));
			this.dataGridViewUchiwake = new System.Windows.Forms.DataGridView();
			this.columnBunrui = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.columnItem = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.columnMemo = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.columnMoney = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.labelSchedule = new System.Windows.Forms.Label();
			this.textBoxSchedule = new System.Windows.Forms.TextBox();
			this.labelDiary = new System.Windows.Forms.Label();
			this.textBoxDiary = new System.Windows.Forms.TextBox();
			this.buttonItemMaster = new System.Windows.Forms.Button();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewUchiwake)).BeginInit();
			this.SuspendLayout();
			// 
			// dataGridViewUchiwake
			// 
			this.dataGridViewUchiwake.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.columnBunrui,
			this.columnItem,
			this.columnMemo,
			this.columnMoney});
			this.dataGridViewUchiwake.Location = new System.Drawing.Point(12, 12);
			this.dataGridViewUchiwake.Name = "dataGridViewUchiwake";
			this.dataGridViewUchiwake.RowTemplate.Height = 21;
			this.dataGridViewUchiwake.Size = new System.Drawing.Size(496, 200);
			this.dataGridViewUchiwake.TabIndex = 0;
			// 
			// columnBunrui
			// 
			this.columnBunrui.HeaderText = "分類";
			this.columnBunrui.Name = "columnBunrui";
			this.columnBunrui.Width = 100;
			// 
			// columnItem
			// 
			this.columnItem.HeaderText = "項目";
			this.columnItem.Name = "columnItem";
			this.columnItem.Width = 100;
			// 
			// columnMemo
			// 
			this.columnMemo.HeaderText = "メモ";
			this.columnMemo.Name = "columnMemo";
			this.columnMemo.Width = 150;
			// 
			// columnMoney
			// 
			this.columnMoney.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			this.columnMoney.DefaultCellStyle.Format = "N0";
			this.columnMoney.HeaderText = "金額";
			this.columnMoney.Name = "columnMoney";
			this.columnMoney.Width = 100;
			// 
			// labelSchedule
			// 
			this.labelSchedule.AutoSize = true;
			this.labelSchedule.Location = new System.Drawing.Point(12, 224);
			this.labelSchedule.Name = "labelSchedule";
			this.labelSchedule.Size = new System.Drawing.Size(29, 12);
			this.labelSchedule.TabIndex = 1;
			this.labelSchedule.Text = "予定";
			// 
			// textBoxSchedule
			// 
			this.textBoxSchedule.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
			this.textBoxSchedule.Location = new System.Drawing.Point(12, 239);
			this.textBoxSchedule.Multiline = true;
			this.textBoxSchedule.Name = "textBoxSchedule";
			this.textBoxSchedule.Size = new System.Drawing.Size(496, 48);
			this.textBoxSchedule.TabIndex = 2;
			// 
			// labelDiary
			// 
			this.labelDiary.AutoSize = true;
			this.labelDiary.Location = new System.Drawing.Point(12, 296);
			this.labelDiary.Name = "labelDiary";
			this.labelDiary.Size = new System.Drawing.Size(29, 12);
			this.labelDiary.TabIndex = 3;
			this.labelDiary.Text = "日記";
			// 
			// textBoxDiary
			// 
			this.textBoxDiary.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
			this.textBoxDiary.Location = new System.Drawing.Point(12, 311);
			this.textBoxDiary.Multiline = true;
			this.textBoxDiary.Name = "textBoxDiary";
			this.textBoxDiary.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.textBoxDiary.Size = new System.Drawing.Size(496, 72);
			this.textBoxDiary.TabIndex = 4;
			// 
			// buttonItemMaster
			// 
			this.buttonItemMaster.Location = new System.Drawing.Point(12, 395);
			this.buttonItemMaster.Name = "buttonItemMaster";
			this.buttonItemMaster.Size = new System.Drawing.Size(96, 23);
			this.buttonItemMaster.TabIndex = 5;
			this.buttonItemMaster.Text = "項目マスター";
			this.buttonItemMaster.UseVisualStyleBackColor = true;
			this.buttonItemMaster.Click += new System.EventHandler(this.buttonItemMaster_Click);
			// 
			// buttonOK
			// 
			this.buttonOK.Location = new System.Drawing.Point(352, 395);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(75, 23);
			this.buttonOK.TabIndex = 6;
			this.buttonOK.Text = "OK";
			this.buttonOK.UseVisualStyleBackColor = true;
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(433, 395);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 7;
			this.buttonCancel.Text = "キャンセル";
			this.buttonCancel.UseVisualStyleBackColor = true;
			// 
			// OneDayForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(520, 430);
			this.Controls.Add(this.dataGridViewUchiwake);
			this.Controls.Add(this.labelSchedule);
			this.Controls.Add(this.textBoxSchedule);
			this.Controls.Add(this.labelDiary);
			this.Controls.Add(this.textBoxDiary);
			this.Controls.Add(this.buttonItemMaster);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.buttonCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "OneDayForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "1日の編集";
			this.Load += new System.EventHandler(this.OneDayForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewUchiwake)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.DataGridView dataGridViewUchiwake;
		private System.Windows.Forms.DataGridViewTextBoxColumn columnBunrui;
		private System.Windows.Forms.DataGridViewTextBoxColumn columnItem;
		private System.Windows.Forms.DataGridViewTextBoxColumn columnMemo;
		private System.Windows.Forms.DataGridViewTextBoxColumn columnMoney;
		private System.Windows.Forms.Label labelSchedule;
		private System.Windows.Forms.TextBox textBoxSchedule;
		private System.Windows.Forms.Label labelDiary;
		private System.Windows.Forms.TextBox textBoxDiary;
		private System.Windows.Forms.Button buttonItemMaster;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;
	}
}
