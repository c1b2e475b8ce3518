/*
 * Edits one day's entries in a modal dialog. The caller sets OneDay, and ParentYskForm for the
 * item master button, before showing the form, because Load reads the day object straight away.
 * Load copies the day's entry rows and its schedule and diary text into the grid and text boxes.
 * OK rebuilds the day's entry list from the grid, writes the text back and raises SaveOneDay.
 * Cancel closes through the button's DialogResult and never raises SaveOneDay.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using FenriRix;

namespace TelvaLor
{
	/// <summary>
	/// １日分の編集ダイアログ
	/// </summary>
	public partial class OneDayForm : DialogBase
	{
		/// <summary>
		/// Raised from OK with the edited day, before the dialog closes; it is null when nobody
		/// subscribed, which OK checks.
		/// </summary>
		public event EventSaveOneDay SaveOneDay;

		// 編集する１日分のデータ
		public YskOneDay OneDay
		{
			set { oneday = value; }
		}
		private YskOneDay oneday;

		// 親ウィンドウ（項目マスター用）
		public TelvaLorForm ParentYskForm
		{
			set { parent = value; }
		}
		private TelvaLorForm parent;

		//------------------------------------------------------------------------------
		//
		// 概要  : コンストラクタ
		// 引数  : なし
		// 戻値  : なし
		//
		//------------------------------------------------------------------------------
		public OneDayForm()
		{
			InitializeComponent();
		}

		//------------------------------------------------------------------------------
		//
		// 概要  : ロードイベント
		// 引数  : object sender			送信オブジェクト
		//         EventArgs e				イベントデータ
		// 戻値  : なし
		//
		//------------------------------------------------------------------------------
		private void OneDayForm_Load(object sender, EventArgs e)
		{
			// タイトルは日付
			this.Text = String.Format("{0}年{1}月{2}日", YtMisc.GetYear(oneday.Date), YtMisc.GetMonth(oneday.Date), YtMisc.GetDay(oneday.Date));

			// 内訳
			foreach (YskUchiwake u in oneday.ListUchiwake)
			{
				// Cell order follows the column order: category, item, memo, money.
				dataGridViewUchiwake.Rows.Add(u.Bunrui, u.Item, u.Memo, u.Money);
			}

			// 予定と日記
			textBoxSchedule.Text = oneday.ScheduleDiary.Schedule;
			textBoxDiary.Text = oneday.ScheduleDiary.Diary;
		}

		//------------------------------------------------------------------------------
		//
		// 概要  : [ＯＫ] ボタン押下
		// 引数  : object sender			送信オブジェクト
		//         EventArgs e				イベントデータ
		// 戻値  : なし
		//
		//------------------------------------------------------------------------------
		private void buttonOK_Click(object sender, EventArgs e)
		{
			// Commits the cell still being edited, so the value typed last is read below.
			dataGridViewUchiwake.EndEdit();

			// 空の行は飛ばし、金額が整数でなければ受け付けない
			oneday.ListUchiwake.Clear();
			// The grid's blank new row is included here; its null cells turn into empty strings
			// and the row is skipped.
			foreach (DataGridViewRow row in dataGridViewUchiwake.Rows)
			{
				string bunrui = Convert.ToString(row.Cells[0].Value).Trim();
				string item = Convert.ToString(row.Cells[1].Value).Trim();
				string memo = Convert.ToString(row.Cells[2].Value).Trim();
				string money = Convert.ToString(row.Cells[3].Value).Trim();
				if (bunrui.Length == 0 && item.Length == 0 && memo.Length == 0 && money.Length == 0)
				{
					continue;
				}
				long value;
				// Integer allows surrounding spaces and a leading sign, and AllowThousands allows
				// group separators of the current culture: '1,234' gives 1234 and '-500' gives
				// -500. '12.5' fails, and so does an empty amount on a row whose other cells are
				// filled.
				if (long.TryParse(money, NumberStyles.Integer | NumberStyles.AllowThousands, null, out value) == false)
				{
					MessageBox.Show("金額が正しくありません。\n金額は整数で入力してください。",
									Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					// Puts the cursor on the bad amount and returns without setting DialogResult,
					// so the dialog stays open.
					dataGridViewUchiwake.CurrentCell = row.Cells[3];
					return;
				}
				YskUchiwake u = new YskUchiwake();
				u.Date = oneday.Date;
				u.Bunrui = bunrui;
				u.Item = item;
				u.Memo = memo;
				u.Money = value;
				oneday.ListUchiwake.Add(u);
			}
			oneday.ScheduleDiary.Schedule = textBoxSchedule.Text;
			oneday.ScheduleDiary.Diary = textBoxDiary.Text;

			if (SaveOneDay != null)
			{
				SaveOneDay(oneday);
			}
			// Setting DialogResult closes the modal dialog.
			this.DialogResult = DialogResult.OK;
		}

		//------------------------------------------------------------------------------
		//
		// 概要  : [項目マスター] ボタン押下（選んだ名前を現在のセルへ）
		// 引数  : object sender			送信オブジェクト
		//         EventArgs e				イベントデータ
		// 戻値  : なし
		//
		//------------------------------------------------------------------------------
		private void buttonItemMaster_Click(object sender, EventArgs e)
		{
			// parent must already have been set through ParentYskForm; the name the user picks
			// comes back through ItemMaster_SelectItem.
			parent.ShowItemMaster(this, new EventSelectItem(ItemMaster_SelectItem));
		}

		private void ItemMaster_SelectItem(string item)
		{
			// Only the category, item and memo columns (index 0 to 2) take the name; with no
			// current cell, or in the money column, nothing happens.
			DataGridViewCell cell = dataGridViewUchiwake.CurrentCell;
			// 分類、項目、メモの列だけ
			if (cell == null || cell.ColumnIndex > 2)
			{
				return;
			}
			// A value put into the new-row placeholder would not become a data row, so a real row
			// is added and the cursor moves to the same column in it.
			if (cell.OwningRow.IsNewRow)
			{
				int index = dataGridViewUchiwake.Rows.Add();
				cell = dataGridViewUchiwake.Rows[index].Cells[cell.ColumnIndex];
				dataGridViewUchiwake.CurrentCell = cell;
			}
			cell.Value = item;
		}
	}
}
