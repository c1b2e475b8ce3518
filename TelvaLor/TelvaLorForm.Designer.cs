namespace TelvaLor
{
	partial class TelvaLorForm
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
			this.menuStrip1 = new System.Windows.Forms.MenuStrip();
			this.menuOneDay = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemMaster = new System.Windows.Forms.ToolStripMenuItem();
			this.menuSyukei = new System.Windows.Forms.ToolStripMenuItem();
			this.menuReplaceItem = new System.Windows.Forms.ToolStripMenuItem();
			this.menuFlag = new System.Windows.Forms.ToolStripMenuItem();
			this.menuToday = new System.Windows.Forms.ToolStripMenuItem();
			this.calendar = new FenriRix.Calendar();
			this.menuStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// menuStrip1
			// 
			this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.menuOneDay,
			this.menuItemMaster,
			this.menuSyukei,
			this.menuReplaceItem,
			this.menuFlag,
			this.menuToday});
			this.menuStrip1.Location = new System.Drawing.Point(0, 0);
			this.menuStrip1.Name = "menuStrip1";
			this.menuStrip1.Size = new System.Drawing.Size(792, 24);
			this.menuStrip1.TabIndex = 0;
			// 
			// menuOneDay
			// 
			this.menuOneDay.Name = "menuOneDay";
			this.menuOneDay.Text = "1日の編集(&E)";
			this.menuOneDay.Click += new System.EventHandler(this.menuOneDay_Click);
			// 
			// menuItemMaster
			// 
			this.menuItemMaster.Name = "menuItemMaster";
			this.menuItemMaster.Text = "項目マスター(&M)";
			this.menuItemMaster.Click += new System.EventHandler(this.menuItemMaster_Click);
			// 
			// menuSyukei
			// 
			this.menuSyukei.Name = "menuSyukei";
			this.menuSyukei.Text = "集計表(&S)";
			this.menuSyukei.Click += new System.EventHandler(this.menuSyukei_Click);
			// 
			// menuReplaceItem
			// 
			this.menuReplaceItem.Name = "menuReplaceItem";
			this.menuReplaceItem.Text = "項目文字の一括置換(&R)";
			this.menuReplaceItem.Click += new System.EventHandler(this.menuReplaceItem_Click);
			// 
			// menuFlag
			// 
			this.menuFlag.Name = "menuFlag";
			this.menuFlag.Text = "フラグ(&F)";
			this.menuFlag.Click += new System.EventHandler(this.menuFlag_Click);
			// 
			// menuToday
			// 
			this.menuToday.Name = "menuToday";
			this.menuToday.Text = "今月(&T)";
			this.menuToday.Click += new System.EventHandler(this.menuToday_Click);
			// 
			// calendar
			// 
			this.calendar.Dock = System.Windows.Forms.DockStyle.Fill;
			this.calendar.Location = new System.Drawing.Point(0, 24);
			this.calendar.ModeTwoLine = true;
			this.calendar.Name = "calendar";
			this.calendar.Size = new System.Drawing.Size(792, 592);
			this.calendar.TabIndex = 1;
			this.calendar.DblclkOrEnter += new FenriRix.EventDoubleClickOrEnter(this.calendar_DblclkOrEnter);
			this.calendar.ShowAnotherMonth += new FenriRix.EventShowAnotherMonth(this.calendar_ShowAnotherMonth);
			// 
			// TelvaLorForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(792, 616);
			this.Controls.Add(this.calendar);
			this.Controls.Add(this.menuStrip1);
			this.Icon = global::TelvaLor.Properties.Resources.Main;
			this.MainMenuStrip = this.menuStrip1;
			this.Name = "TelvaLorForm";
			this.Text = "TelvaLor";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.TelvaLorForm_FormClosed);
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.MenuStrip menuStrip1;
		private System.Windows.Forms.ToolStripMenuItem menuOneDay;
		private System.Windows.Forms.ToolStripMenuItem menuItemMaster;
		private System.Windows.Forms.ToolStripMenuItem menuSyukei;
		private System.Windows.Forms.ToolStripMenuItem menuReplaceItem;
		private System.Windows.Forms.ToolStripMenuItem menuFlag;
		private System.Windows.Forms.ToolStripMenuItem menuToday;
		private FenriRix.Calendar calendar;
	}
}
