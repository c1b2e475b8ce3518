/*
 * Dialog that collects one bulk-replacement pair of item strings. On load it fills a fixed
 * drop-down with the non-empty names from parent.Doc.GetUsedItem() and fills an editable box with
 * the same names. The OK handler then validates the input, asks for Yes/No confirmation, stores
 * the pair and closes with OK. It does not perform the replacement itself; the caller reads
 * OriginalString and ReplaceString after an OK result.
 */
namespace TelvaLor {
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Collections.Generic;

	/// <summary>
	/// 項目文字の一括置換ダイアログ
	/// </summary>
	public class ReplaceItemForm : FenriRix.DialogBase {
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.ComboBox comboBoxItem;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ComboBox comboBoxReplace;

		// 親ウィンドウ
		private TelvaLorForm parent;
		/// <summary>
		/// Write-only; must be assigned before the dialog is shown, because ReplaceItemForm_Load
		/// dereferences parent.
		/// </summary>
		public TelvaLorForm ParentYskForm {
			set {
				parent = value;
			}
		}

		// 置き換え文字
		public string OriginalString {
			get {
				return(this.originalString);
			}
		}
		public string ReplaceString {
			get {
				return(this.replaceString);
			}
		}
		private string originalString = "";
		private string replaceString = "";

		/// <summary>
		/// 後始末処理を行います。
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if( disposing )
				if (components != null)
					components.Dispose();
			base.Dispose(disposing);
		}

		#region Windows フォーム デザイナ で生成されたコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。
		/// このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReplaceItemForm));
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.comboBoxItem = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.comboBoxReplace = new System.Windows.Forms.ComboBox();
			this.SuspendLayout();
			// 
			// buttonOK
			// 
			this.buttonOK.Location = new System.Drawing.Point(143, 68);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(75, 23);
			this.buttonOK.TabIndex = 4;
			this.buttonOK.Text = "OK";
			this.buttonOK.UseVisualStyleBackColor = true;
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(224, 68);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 5;
			this.buttonCancel.Text = "キャンセル";
			this.buttonCancel.UseVisualStyleBackColor = true;
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// comboBoxItem
			// 
			this.comboBoxItem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxItem.FormattingEnabled = true;
			this.comboBoxItem.Location = new System.Drawing.Point(12, 12);
			this.comboBoxItem.Name = "comboBoxItem";
			this.comboBoxItem.Size = new System.Drawing.Size(206, 20);
			this.comboBoxItem.TabIndex = 7;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(224, 15);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(14, 12);
			this.label1.TabIndex = 8;
			this.label1.Text = "を";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(224, 41);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(75, 12);
			this.label2.TabIndex = 8;
			this.label2.Text = "に置き換えます";
			// 
			// comboBoxReplace
			// 
			this.comboBoxReplace.FormattingEnabled = true;
			this.comboBoxReplace.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
			this.comboBoxReplace.Location = new System.Drawing.Point(12, 38);
			this.comboBoxReplace.Name = "comboBoxReplace";
			this.comboBoxReplace.Size = new System.Drawing.Size(206, 20);
			this.comboBoxReplace.TabIndex = 7;
			// 
			// ReplaceItemForm
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(310, 100);
			this.ControlBox = false;
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.comboBoxReplace);
			this.Controls.Add(this.comboBoxItem);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "ReplaceItemForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "項目文字の一括置換";
			this.Load += new System.EventHandler(this.ReplaceItemForm_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// constructor
		/// </summary>
		public ReplaceItemForm() {
			InitializeComponent();
		}

		// OnLoad
		private void ReplaceItemForm_Load(object sender, EventArgs e) {
			// 使用されている項目文字を取り出す
			List<YskUseItem> list = parent.Doc.GetUsedItem();
			// Nothing can be replaced when the list is null or empty, or when its only entry is
			// flagged IsEmpty.
			bool fExist = true;
			if (list == null || list.Count == 0) {
				fExist = false;
			}
			else if (list.Count == 1) {
				YskUseItem use = list[0];
				if (use.IsEmpty) {
					fExist = false;
				}
			}

			// あったかどうか
			if (!fExist) {
				MessageBox.Show(
						"置き換えられる項目文字が見つかりません。",
						Application.ProductName,
						MessageBoxButtons.OK,
						MessageBoxIcon.Warning);
				// Setting DialogResult on a modal form closes it, so the caller gets Cancel
				// without any user action.
				this.DialogResult = DialogResult.Cancel;
				return;
			}

			// 登録済みの項目をリストに登録する
			List<StringProperty> itemlist = new List<StringProperty>();
			foreach (YskUseItem use in list) {
				if (!use.IsEmpty) {
					itemlist.Add(new StringProperty(use.Name, use.Name));
				}
			}
			// リストの表示に設定する
			comboBoxItem.DisplayMember = "Display";
			comboBoxItem.ValueMember = "Value";
			comboBoxItem.DataSource = itemlist;

			// A second, separate list is needed because binding both combo boxes to one list
			// object makes them share a single position in the binding context, so selecting in
			// one would move the other.
			List<StringProperty> replacelist = new List<StringProperty>();
			foreach (YskUseItem use in list) {
				if (!use.IsEmpty) {
					replacelist.Add(new StringProperty(use.Name, use.Name));
				}
			}
			// リストの表示に設定する
			comboBoxReplace.DisplayMember = "Display";
			comboBoxReplace.ValueMember = "Value";
			// Assigning DataSource selects the first entry, which the next step clears so the
			// replacement box starts blank.
			comboBoxReplace.DataSource = replacelist;

			// 置換文字を空白に
			comboBoxReplace.Text = "";
		}

		// OKボタン
		private void buttonOK_Click(object sender, EventArgs e) {
			// 置換文字列入力チェック
			if (comboBoxReplace.Text.Trim().Length == 0) {
				MessageBox.Show(
						"置き換え文字が指定されていません。",
						Application.ProductName,
						MessageBoxButtons.OK,
						MessageBoxIcon.Warning);
				return;
			}
			// 同じ文字チェック
			if(comboBoxItem.Text == comboBoxReplace.Text) {
				// comboBoxItem is a DropDownList, so its text is always one of the listed names
				// and is compared here untrimmed.
				MessageBox.Show(
					"同じ文字が指定されています。",
					Application.ProductName,
					MessageBoxButtons.OK,
					MessageBoxIcon.Warning);
				return;
			}

			// ユーザに念のために確認してもらう
			string sWarn = "一括置き換え処理を行います。\n";
			sWarn += "この処理は全データを対象に行われ、\n";
			sWarn += "元に戻すことはできません。\n";
			sWarn += "続行してもよろしいですか？";

			if (DialogResult.Yes != MessageBox.Show(
					sWarn,
					Application.ProductName,
					MessageBoxButtons.YesNo,
					MessageBoxIcon.Question)) {
				return;
			}

			// 置き換え文字取得
			originalString = comboBoxItem.Text;
			// Only trailing whitespace is dropped: typing "  Rent  " stores "  Rent".
			replaceString = comboBoxReplace.Text.TrimEnd();

			// Reached only after every check passes and the user answers Yes; any earlier return
			// leaves the dialog open.
			this.DialogResult = DialogResult.OK;
		}

		// キャンセルボタン
		private void buttonCancel_Click(object sender, EventArgs e) {
			this.DialogResult = DialogResult.Cancel;
		}

	}
}
