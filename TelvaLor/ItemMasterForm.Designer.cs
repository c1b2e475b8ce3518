namespace TelvaLor
{
	partial class ItemMasterForm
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
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ItemMasterForm));
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.treeView1 = new System.Windows.Forms.TreeView();
			this.contextMenuStripTree = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.menuAddTree = new System.Windows.Forms.ToolStripMenuItem();
			this.menuChangeTreeName = new System.Windows.Forms.ToolStripMenuItem();
			this.menuDeleteTree = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.menuUpTree = new System.Windows.Forms.ToolStripMenuItem();
			this.menuDownTree = new System.Windows.Forms.ToolStripMenuItem();
			this.listView1 = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.contextMenuStripList = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.menuAddItem = new System.Windows.Forms.ToolStripMenuItem();
			this.menuChangeItemName = new System.Windows.Forms.ToolStripMenuItem();
			this.menuDeleteItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.menuUpItem = new System.Windows.Forms.ToolStripMenuItem();
			this.menuDownItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.menuSelectItem = new System.Windows.Forms.ToolStripMenuItem();
			this.imageListTree = new System.Windows.Forms.ImageList(this.components);
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this.contextMenuStripTree.SuspendLayout();
			this.contextMenuStripList.SuspendLayout();
			this.SuspendLayout();
			// 
			// buttonOK
			// 
			this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonOK.Location = new System.Drawing.Point(356, 477);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(75, 23);
			this.buttonOK.TabIndex = 4;
			this.buttonOK.Text = "OK";
			this.buttonOK.UseVisualStyleBackColor = true;
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonCancel.Location = new System.Drawing.Point(437, 477);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 5;
			this.buttonCancel.Text = "キャンセル";
			this.buttonCancel.UseVisualStyleBackColor = true;
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// splitContainer1
			// 
			this.splitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
			| System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.splitContainer1.Location = new System.Drawing.Point(0, 0);
			this.splitContainer1.Name = "splitContainer1";
			// 
			// splitContainer1.Panel1
			// 
			this.splitContainer1.Panel1.Controls.Add(this.treeView1);
			// 
			// splitContainer1.Panel2
			// 
			this.splitContainer1.Panel2.Controls.Add(this.listView1);
			this.splitContainer1.Size = new System.Drawing.Size(516, 471);
			this.splitContainer1.SplitterDistance = 256;
			this.splitContainer1.TabIndex = 6;
			this.splitContainer1.TabStop = false;
			// 
			// treeView1
			// 
			this.treeView1.AllowDrop = true;
			this.treeView1.ContextMenuStrip = this.contextMenuStripTree;
			this.treeView1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.treeView1.HideSelection = false;
			this.treeView1.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
			this.treeView1.LabelEdit = true;
			this.treeView1.Location = new System.Drawing.Point(0, 0);
			this.treeView1.Name = "treeView1";
			this.treeView1.Size = new System.Drawing.Size(256, 471);
			this.treeView1.TabIndex = 0;
			this.treeView1.QueryContinueDrag += new System.Windows.Forms.QueryContinueDragEventHandler(this.treeView1_QueryContinueDrag);
			this.treeView1.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.treeView1_AfterLabelEdit);
			this.treeView1.DragDrop += new System.Windows.Forms.DragEventHandler(this.treeView1_DragDrop);
			this.treeView1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect);
			this.treeView1.BeforeLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.treeView1_BeforeLabelEdit);
			this.treeView1.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.treeView1_ItemDrag);
			this.treeView1.DragOver += new System.Windows.Forms.DragEventHandler(this.treeView1_DragOver);
			// 
			// contextMenuStripTree
			// 
			this.contextMenuStripTree.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.menuAddTree,
			this.menuChangeTreeName,
			this.menuDeleteTree,
			this.toolStripSeparator1,
			this.menuUpTree,
			this.menuDownTree});
			this.contextMenuStripTree.Name = "contextMenuStripTree";
			this.contextMenuStripTree.Size = new System.Drawing.Size(207, 120);
			this.contextMenuStripTree.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripTree_Opening);
			// 
			// menuAddTree
			// 
			this.menuAddTree.Name = "menuAddTree";
			this.menuAddTree.ShortcutKeys = System.Windows.Forms.Keys.Insert;
			this.menuAddTree.Size = new System.Drawing.Size(206, 22);
			this.menuAddTree.Text = "フォルダの追加(&A)";
			this.menuAddTree.Click += new System.EventHandler(this.menuAddTree_Click);
			// 
			// menuChangeTreeName
			// 
			this.menuChangeTreeName.Name = "menuChangeTreeName";
			this.menuChangeTreeName.ShortcutKeys = System.Windows.Forms.Keys.F2;
			this.menuChangeTreeName.Size = new System.Drawing.Size(206, 22);
			this.menuChangeTreeName.Text = "名前の変更(&M)";
			this.menuChangeTreeName.Click += new System.EventHandler(this.menuChangeTreeName_Click);
			// 
			// menuDeleteTree
			// 
			this.menuDeleteTree.Name = "menuDeleteTree";
			this.menuDeleteTree.ShortcutKeys = System.Windows.Forms.Keys.Delete;
			this.menuDeleteTree.Size = new System.Drawing.Size(206, 22);
			this.menuDeleteTree.Text = "フォルダの削除(&D)";
			this.menuDeleteTree.Click += new System.EventHandler(this.menuDeleteTree_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(203, 6);
			// 
			// menuUpTree
			// 
			this.menuUpTree.Name = "menuUpTree";
			this.menuUpTree.ShortcutKeyDisplayString = "Ctrl+↑";
			this.menuUpTree.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Up)));
			this.menuUpTree.Size = new System.Drawing.Size(206, 22);
			this.menuUpTree.Text = "上へ移動(&U)";
			this.menuUpTree.Click += new System.EventHandler(this.menuUpTree_Click);
			// 
			// menuDownTree
			// 
			this.menuDownTree.Name = "menuDownTree";
			this.menuDownTree.ShortcutKeyDisplayString = "Ctrl+↓";
			this.menuDownTree.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Down)));
			this.menuDownTree.Size = new System.Drawing.Size(206, 22);
			this.menuDownTree.Text = "下へ移動(&L)";
			this.menuDownTree.Click += new System.EventHandler(this.menuDownTree_Click);
			// 
			// listView1
			// 
			this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.columnHeader1});
			this.listView1.ContextMenuStrip = this.contextMenuStripList;
			this.listView1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listView1.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.listView1.HideSelection = false;
			this.listView1.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
			this.listView1.LabelEdit = true;
			this.listView1.Location = new System.Drawing.Point(0, 0);
			this.listView1.Name = "listView1";
			this.listView1.Size = new System.Drawing.Size(256, 471);
			this.listView1.TabIndex = 0;
			this.listView1.UseCompatibleStateImageBehavior = false;
			this.listView1.View = System.Windows.Forms.View.Details;
			this.listView1.QueryContinueDrag += new System.Windows.Forms.QueryContinueDragEventHandler(this.listView1_QueryContinueDrag);
			this.listView1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listView1_MouseDoubleClick);
			this.listView1.AfterLabelEdit += new System.Windows.Forms.LabelEditEventHandler(this.listView1_AfterLabelEdit);
			this.listView1.SelectedIndexChanged += new System.EventHandler(this.listView1_SelectedIndexChanged);
			this.listView1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listView1_KeyDown);
			this.listView1.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.listView1_ItemDrag);
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "項目";
			this.columnHeader1.Width = 250;
			// 
			// contextMenuStripList
			// 
			this.contextMenuStripList.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.menuAddItem,
			this.menuChangeItemName,
			this.menuDeleteItem,
			this.toolStripSeparator2,
			this.menuUpItem,
			this.menuDownItem,
			this.toolStripSeparator3,
			this.menuSelectItem});
			this.contextMenuStripList.Name = "contextMenuStripList";
			this.contextMenuStripList.Size = new System.Drawing.Size(195, 148);
			this.contextMenuStripList.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripList_Opening);
			// 
			// menuAddItem
			// 
			this.menuAddItem.Name = "menuAddItem";
			this.menuAddItem.ShortcutKeys = System.Windows.Forms.Keys.Insert;
			this.menuAddItem.Size = new System.Drawing.Size(194, 22);
			this.menuAddItem.Text = "項目の追加(&A)";
			this.menuAddItem.Click += new System.EventHandler(this.menuAddItem_Click);
			// 
			// menuChangeItemName
			// 
			this.menuChangeItemName.Name = "menuChangeItemName";
			this.menuChangeItemName.ShortcutKeys = System.Windows.Forms.Keys.F2;
			this.menuChangeItemName.Size = new System.Drawing.Size(194, 22);
			this.menuChangeItemName.Text = "名前の変更(&M)";
			this.menuChangeItemName.Click += new System.EventHandler(this.menuChangeItemName_Click);
			// 
			// menuDeleteItem
			// 
			this.menuDeleteItem.Name = "menuDeleteItem";
			this.menuDeleteItem.ShortcutKeys = System.Windows.Forms.Keys.Delete;
			this.menuDeleteItem.Size = new System.Drawing.Size(194, 22);
			this.menuDeleteItem.Text = "項目の削除(&D)";
			this.menuDeleteItem.Click += new System.EventHandler(this.menuDeleteItem_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(191, 6);
			// 
			// menuUpItem
			// 
			this.menuUpItem.Name = "menuUpItem";
			this.menuUpItem.ShortcutKeyDisplayString = "Ctrl+↑";
			this.menuUpItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Up)));
			this.menuUpItem.Size = new System.Drawing.Size(194, 22);
			this.menuUpItem.Text = "上へ移動(&U)";
			this.menuUpItem.Click += new System.EventHandler(this.menuUpItem_Click);
			// 
			// menuDownItem
			// 
			this.menuDownItem.Name = "menuDownItem";
			this.menuDownItem.ShortcutKeyDisplayString = "Ctrl+↓";
			this.menuDownItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Down)));
			this.menuDownItem.Size = new System.Drawing.Size(194, 22);
			this.menuDownItem.Text = "下へ移動(&L)";
			this.menuDownItem.Click += new System.EventHandler(this.menuDownItem_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(191, 6);
			// 
			// menuSelectItem
			// 
			this.menuSelectItem.Name = "menuSelectItem";
			this.menuSelectItem.ShortcutKeyDisplayString = "Enter";
			this.menuSelectItem.Size = new System.Drawing.Size(194, 22);
			this.menuSelectItem.Text = "項目の選択(&S)";
			this.menuSelectItem.Click += new System.EventHandler(this.menuSelectItem_Click);
			// 
			// imageListTree
			// 
			this.imageListTree.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
			this.imageListTree.ImageSize = new System.Drawing.Size(16, 16);
			this.imageListTree.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// ItemMasterForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(514, 506);
			this.Controls.Add(this.splitContainer1);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOK);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "ItemMasterForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "項目マスター";
			this.Load += new System.EventHandler(this.ItemMasterForm_Load);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ItemMasterForm_FormClosed);
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			this.splitContainer1.ResumeLayout(false);
			this.contextMenuStripTree.ResumeLayout(false);
			this.contextMenuStripList.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.SplitContainer splitContainer1;
		private System.Windows.Forms.TreeView treeView1;
		private System.Windows.Forms.ListView listView1;
		private System.Windows.Forms.ImageList imageListTree;
		private System.Windows.Forms.ContextMenuStrip contextMenuStripTree;
		private System.Windows.Forms.ToolStripMenuItem menuAddTree;
		private System.Windows.Forms.ToolStripMenuItem menuDeleteTree;
		private System.Windows.Forms.ToolStripMenuItem menuChangeTreeName;
		private System.Windows.Forms.ContextMenuStrip contextMenuStripList;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem menuDownTree;
		private System.Windows.Forms.ToolStripMenuItem menuUpTree;
		private System.Windows.Forms.ToolStripMenuItem menuAddItem;
		private System.Windows.Forms.ToolStripMenuItem menuChangeItemName;
		private System.Windows.Forms.ToolStripMenuItem menuDeleteItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripMenuItem menuDownItem;
		private System.Windows.Forms.ToolStripMenuItem menuUpItem;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripMenuItem menuSelectItem;
	}
}
