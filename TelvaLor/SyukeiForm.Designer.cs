namespace TelvaLor
{
    partial class SyukeiForm
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SyukeiForm));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.comboBoxMonth = new System.Windows.Forms.ComboBox();
            this.buttonSyukei = new System.Windows.Forms.Button();
            this.checkBoxTotalOnly = new System.Windows.Forms.CheckBox();
            this.checkBoxBunrui = new System.Windows.Forms.CheckBox();
            this.comboBoxYear = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.dataGridViewResult = new System.Windows.Forms.DataGridView();
            this.buttonClose = new System.Windows.Forms.Button();
            this.buttonCopy = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.checkBoxColTitle = new System.Windows.Forms.CheckBox();
            this.checkBoxHeader = new System.Windows.Forms.CheckBox();
            this.textBoxSyukeiResult = new System.Windows.Forms.TextBox();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewResult)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.comboBoxMonth);
            this.groupBox1.Controls.Add(this.buttonSyukei);
            this.groupBox1.Controls.Add(this.checkBoxTotalOnly);
            this.groupBox1.Controls.Add(this.checkBoxBunrui);
            this.groupBox1.Controls.Add(this.comboBoxYear);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.radioButton2);
            this.groupBox1.Controls.Add(this.radioButton1);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(544, 74);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "集計範囲設定";
            // 
            // comboBoxMonth
            // 
            this.comboBoxMonth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMonth.FormattingEnabled = true;
            this.comboBoxMonth.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10",
            "11",
            "12"});
            this.comboBoxMonth.Location = new System.Drawing.Point(174, 28);
            this.comboBoxMonth.MaxDropDownItems = 12;
            this.comboBoxMonth.Name = "comboBoxMonth";
            this.comboBoxMonth.Size = new System.Drawing.Size(40, 20);
            this.comboBoxMonth.TabIndex = 4;
            // 
            // buttonSyukei
            // 
            this.buttonSyukei.Image = global::TelvaLor.Properties.Resources.Syukei;
            this.buttonSyukei.Location = new System.Drawing.Point(439, 17);
            this.buttonSyukei.Name = "buttonSyukei";
            this.buttonSyukei.Size = new System.Drawing.Size(80, 39);
            this.buttonSyukei.TabIndex = 7;
            this.buttonSyukei.Text = "集計";
            this.buttonSyukei.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonSyukei.UseVisualStyleBackColor = true;
            this.buttonSyukei.Click += new System.EventHandler(this.buttonSyukei_Click);
            // 
            // checkBoxTotalOnly
            // 
            this.checkBoxTotalOnly.AutoSize = true;
            this.checkBoxTotalOnly.Enabled = false;
            this.checkBoxTotalOnly.Location = new System.Drawing.Point(302, 40);
            this.checkBoxTotalOnly.Name = "checkBoxTotalOnly";
            this.checkBoxTotalOnly.Size = new System.Drawing.Size(81, 16);
            this.checkBoxTotalOnly.TabIndex = 6;
            this.checkBoxTotalOnly.Text = "計のみ集計";
            this.checkBoxTotalOnly.UseVisualStyleBackColor = true;
            // 
            // checkBoxBunrui
            // 
            this.checkBoxBunrui.AutoSize = true;
            this.checkBoxBunrui.Location = new System.Drawing.Point(282, 19);
            this.checkBoxBunrui.Name = "checkBoxBunrui";
            this.checkBoxBunrui.Size = new System.Drawing.Size(117, 16);
            this.checkBoxBunrui.TabIndex = 6;
            this.checkBoxBunrui.Text = "分類ごとに集計する";
            this.checkBoxBunrui.UseVisualStyleBackColor = true;
            this.checkBoxBunrui.CheckedChanged += new System.EventHandler(this.checkBoxBunrui_CheckedChanged);
            // 
            // comboBoxYear
            // 
            this.comboBoxYear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxYear.FormattingEnabled = true;
            this.comboBoxYear.Items.AddRange(new object[] {
            "2001",
            "2002",
            "2003",
            "2004",
            "2005",
            "2006",
            "2007",
            "2008",
            "2009",
            "2010",
            "2011",
            "2012",
            "2013",
            "2014",
            "2015",
            "2016",
            "2017",
            "2018",
            "2019",
            "2020",
            "2021",
            "2022",
            "2023",
            "2024",
            "2025",
            "2026",
            "2027",
            "2028",
            "2029",
            "2030"});
            this.comboBoxYear.Location = new System.Drawing.Point(85, 28);
            this.comboBoxYear.MaxDropDownItems = 10;
            this.comboBoxYear.Name = "comboBoxYear";
            this.comboBoxYear.Size = new System.Drawing.Size(60, 20);
            this.comboBoxYear.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(220, 31);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(17, 12);
            this.label3.TabIndex = 5;
            this.label3.Text = "月";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(151, 31);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(17, 12);
            this.label2.TabIndex = 3;
            this.label2.Text = "年";
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.Location = new System.Drawing.Point(19, 40);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(47, 16);
            this.radioButton2.TabIndex = 1;
            this.radioButton2.TabStop = true;
            this.radioButton2.Text = "年月";
            this.radioButton2.UseVisualStyleBackColor = true;
            this.radioButton2.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Location = new System.Drawing.Point(19, 18);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(35, 16);
            this.radioButton1.TabIndex = 0;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "年";
            this.radioButton1.UseVisualStyleBackColor = true;
            this.radioButton1.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // dataGridViewResult
            // 
            this.dataGridViewResult.AllowUserToAddRows = false;
            this.dataGridViewResult.AllowUserToDeleteRows = false;
            this.dataGridViewResult.AllowUserToResizeRows = false;
            this.dataGridViewResult.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewResult.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewResult.EnableHeadersVisualStyles = false;
            this.dataGridViewResult.Location = new System.Drawing.Point(12, 110);
            this.dataGridViewResult.MultiSelect = false;
            this.dataGridViewResult.Name = "dataGridViewResult";
            this.dataGridViewResult.ReadOnly = true;
            this.dataGridViewResult.RowHeadersVisible = false;
            this.dataGridViewResult.RowTemplate.Height = 21;
            this.dataGridViewResult.Size = new System.Drawing.Size(918, 544);
            this.dataGridViewResult.TabIndex = 3;
            // 
            // buttonClose
            // 
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonClose.Location = new System.Drawing.Point(850, 35);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(80, 25);
            this.buttonClose.TabIndex = 2;
            this.buttonClose.Text = "閉じる";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // buttonCopy
            // 
            this.buttonCopy.Location = new System.Drawing.Point(16, 18);
            this.buttonCopy.Name = "buttonCopy";
            this.buttonCopy.Size = new System.Drawing.Size(194, 26);
            this.buttonCopy.TabIndex = 1;
            this.buttonCopy.Text = "集計結果をクリップボードにコピー";
            this.buttonCopy.UseVisualStyleBackColor = true;
            this.buttonCopy.Click += new System.EventHandler(this.buttonCopy_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.buttonCopy);
            this.groupBox2.Controls.Add(this.checkBoxColTitle);
            this.groupBox2.Controls.Add(this.checkBoxHeader);
            this.groupBox2.Location = new System.Drawing.Point(563, 13);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(228, 73);
            this.groupBox2.TabIndex = 4;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "クリップボードにコピー";
            // 
            // checkBoxColTitle
            // 
            this.checkBoxColTitle.AutoSize = true;
            this.checkBoxColTitle.Location = new System.Drawing.Point(96, 50);
            this.checkBoxColTitle.Name = "checkBoxColTitle";
            this.checkBoxColTitle.Size = new System.Drawing.Size(71, 16);
            this.checkBoxColTitle.TabIndex = 6;
            this.checkBoxColTitle.Text = "列タイトル";
            this.checkBoxColTitle.UseVisualStyleBackColor = true;
            // 
            // checkBoxHeader
            // 
            this.checkBoxHeader.AutoSize = true;
            this.checkBoxHeader.Location = new System.Drawing.Point(18, 50);
            this.checkBoxHeader.Name = "checkBoxHeader";
            this.checkBoxHeader.Size = new System.Drawing.Size(72, 16);
            this.checkBoxHeader.TabIndex = 6;
            this.checkBoxHeader.Text = "集計条件";
            this.checkBoxHeader.UseVisualStyleBackColor = true;
            // 
            // textBoxSyukeiResult
            // 
            this.textBoxSyukeiResult.Location = new System.Drawing.Point(12, 88);
            this.textBoxSyukeiResult.Name = "textBoxSyukeiResult";
            this.textBoxSyukeiResult.ReadOnly = true;
            this.textBoxSyukeiResult.Size = new System.Drawing.Size(544, 19);
            this.textBoxSyukeiResult.TabIndex = 5;
            // 
            // SyukeiForm
            // 
            this.AcceptButton = this.buttonSyukei;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonClose;
            this.ClientSize = new System.Drawing.Size(944, 666);
            this.Controls.Add(this.textBoxSyukeiResult);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.dataGridViewResult);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.groupBox1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "SyukeiForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "集計表";
            this.Load += new System.EventHandler(this.SyukeiForm_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewResult)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.CheckBox checkBoxBunrui;
        private System.Windows.Forms.ComboBox comboBoxMonth;
        private System.Windows.Forms.ComboBox comboBoxYear;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DataGridView dataGridViewResult;
        private System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.Button buttonSyukei;
        private System.Windows.Forms.Button buttonCopy;
        private System.Windows.Forms.CheckBox checkBoxTotalOnly;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.CheckBox checkBoxColTitle;
        private System.Windows.Forms.CheckBox checkBoxHeader;
        private System.Windows.Forms.TextBox textBoxSyukeiResult;
    }
}
