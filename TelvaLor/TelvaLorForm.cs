/*
 * Main window that owns the household-book data for the session. The constructor reads the data
 * from the file, the calendar and menus read and change it, and closing the window writes it back.
 * The calendar asks for a range's labels through ShowAnotherMonth. Changes made through the
 * one-day dialog, the replace dialog and the flag menu are followed by calendar.RefreshData. The
 * child dialogs get this form, or the data object itself, so they all work on the same instance.
 */
using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using FenriRix;

namespace TelvaLor
{
	/// <summary>
	/// メインウィンドウ（カレンダーと家計簿ファイル）
	/// </summary>
	public partial class TelvaLorForm : Form
	{
		// 家計簿データ
		public YskData Doc
		{
			get { return doc; }
		}
		/// <summary>
		/// Starts empty, so a missing file leaves an empty book.
		/// </summary>
		private YskData doc = new YskData();

		// 家計簿ファイル
		private string fileName;

		//////////////////////////////////////////////////////////////////////////////
		// 構築/消滅
		//////////////////////////////////////////////////////////////////////////////
		//------------------------------------------------------------------------------
		//
		// 概要  : コンストラクタ
		// 引数  : string fileName			家計簿ファイル
		// 戻値  : なし
		//
		//------------------------------------------------------------------------------
		public TelvaLorForm(string fileName)
		{
			InitializeComponent();
			this.fileName = fileName;

			// 家計簿ファイルの読み込み
			if (File.Exists(fileName))
			{
				// A missing file is not an error: the book starts empty and the file is created on
				// close.
				try
				{
					using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read))
					{
						// A Copy result of false is turned into an exception so it takes the same
						// path as a failed read.
						if (doc.Copy((YskData)new BinaryFormatter().Deserialize(fs)) == false)
						{
							throw new InvalidDataException();
						}
					}
				}
				catch (Exception)
				{
					// Replaces anything partly copied in before the failure.
					doc = new YskData();
					MessageBox.Show("家計簿ファイルを読み込めませんでした。\n新しい家計簿で始めます。\n" + fileName,
									Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
			}
			// The saved theme is kept as a number and cast to the calendar's enum, so this is set
			// only after loading.
			calendar.Theme = (Calendar.THEME)doc.Option.Theme;
		}

		//------------------------------------------------------------------------------
		//
		// 概要  : フォームクローズ通知（家計簿ファイルの書き込み）
		// 引数  : object sender			送信オブジェクト
		//         FormClosedEventArgs e	イベントデータ
		// 戻値  : なし
		//
		//------------------------------------------------------------------------------
		private void TelvaLorForm_FormClosed(object sender, FormClosedEventArgs e)
		{
			// Both calls run before serializing, so whatever they remove is not written to the
			// file.
			doc.ClearScheduleDiary();
			doc.ClearFlagOffData();
			try
			{
				// The default folder may not exist yet; GetFullPath also lets a bare file name
				// from the command line resolve against the working directory.
				Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(fileName)));
				// FileMode.Create replaces any existing file.
				using (FileStream fs = new FileStream(fileName, FileMode.Create, FileAccess.Write))
				{
					new BinaryFormatter().Serialize(fs, doc);
				}
			}
			catch (Exception)
			{
				MessageBox.Show("家計簿ファイルを保存できませんでした。\n" + fileName,
								Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		//////////////////////////////////////////////////////////////////////////////
		// カレンダー
		//////////////////////////////////////////////////////////////////////////////
		//------------------------------------------------------------------------------
		//
		// 概要  : 表示月の切り替わり（表示中の日の入金・出金とフラグ）
		// 引数  : int year					年
		//         int month				月
		// 戻値  : なし
		//
		//------------------------------------------------------------------------------
		private void calendar_ShowAnotherMonth(int year, int month)
		{
			// The label list is rebuilt from scratch for every range shown.
			calendar.ListText.Clear();
			for (DateTime dt = calendar.ShowStartDay; dt <= calendar.ShowEndDay; dt = dt.AddDays(1))
			{
				YskOneDay oneday = doc.GetOneDay(dt);
				// Days with no entries and no flag get no label.
				if (oneday.ListUchiwake.Count == 0 && oneday.Flag.Flag == false)
				{
					continue;
				}
				long prev, plus, minus, zan;
				// Only the day's income and expense totals are shown. N0 formats 12345 as '12,345'
				// with the current culture's separator, and a zero total becomes an empty string.
				Syukei.Total(doc, dt.Year, dt.Month, dt.Day, out prev, out plus, out minus, out zan);
				calendar.ListText.Add(new CalendarText(dt,
													   plus == 0 ? "" : plus.ToString("N0"),
													   minus == 0 ? "" : minus.ToString("N0"),
													   false, false, oneday.Flag.Flag));
			}
		}

		//------------------------------------------------------------------------------
		//
		// 概要  : ダブルクリックかエンターキー（1日の編集）
		// 引数  : DateTime dt				対象日
		// 戻値  : なし
		//
		//------------------------------------------------------------------------------
		private void calendar_DblclkOrEnter(DateTime dt)
		{
			// The using block disposes the dialog once the modal ShowDialog returns.
			using (OneDayForm form = new OneDayForm())
			{
				form.ParentYskForm = this;
				form.OneDay = doc.GetOneDay(dt);
				form.SaveOneDay += new EventSaveOneDay(OneDayForm_SaveOneDay);
				form.ShowDialog(this);
			}
		}

		/// <summary>
		/// Runs from the dialog's OK before the dialog closes, so the calendar is refreshed while
		/// the dialog is still open.
		/// </summary>
		private void OneDayForm_SaveOneDay(YskOneDay oneday)
		{
			doc.SaveOneDay(oneday);
			calendar.RefreshData();
		}

		//////////////////////////////////////////////////////////////////////////////
		// メニュー
		//////////////////////////////////////////////////////////////////////////////
		//------------------------------------------------------------------------------
		//
		// 概要  : 項目マスターを開く
		// 引数  : Form owner				親ウィンドウ
		//         EventSelectItem select	項目選択の通知先（null:選択しない）
		// 戻値  : なし
		//
		//------------------------------------------------------------------------------
		public void ShowItemMaster(Form owner, EventSelectItem select)
		{
			// The dialog gets the lists made by MakeCloneItemMasterFolder and MakeCloneItemMaster,
			// and its SaveItemMaster event goes straight to the data object.
			using (ItemMasterForm form = new ItemMasterForm())
			{
				form.ListFolder = doc.MakeCloneItemMasterFolder();
				form.ListItem = doc.MakeCloneItemMaster();
				form.SaveItemMaster += new EventSaveItemMaster(doc.SaveItemMaster);
				// select is null when opened from the menu; adding a null handler leaves the event
				// without one.
				form.SelectItem += select;
				// The dialog is placed from this window's top-left corner, not the owner's.
				form.PosX = this.Left;
				form.PosY = this.Top;
				form.ShowDialog(owner);
			}
		}

		private void menuOneDay_Click(object sender, EventArgs e)
		{
			calendar_DblclkOrEnter(calendar.SelectedDate);
		}

		private void menuItemMaster_Click(object sender, EventArgs e)
		{
			// No selection handler, so picking an item inserts nothing anywhere.
			ShowItemMaster(this, null);
		}

		private void menuSyukei_Click(object sender, EventArgs e)
		{
			using (SyukeiForm form = new SyukeiForm())
			{
				form.Doc = doc;
				// The dialog takes the selected date in year*10000+month*100+day form.
				form.Date = YtMisc.ConvDate(calendar.SelectedDate);
				form.ShowDialog(this);
			}
		}

		private void menuReplaceItem_Click(object sender, EventArgs e)
		{
			using (ReplaceItemForm form = new ReplaceItemForm())
			{
				form.ParentYskForm = this;
				// Nothing changes unless the dialog ends with OK.
				if (form.ShowDialog(this) != DialogResult.OK)
				{
					return;
				}
				foreach (YskUchiwake u in doc.ListUchiwake)
				{
					// Only an exact match of the whole item text is replaced; category and memo
					// are left alone.
					if (u.Item == form.OriginalString)
					{
						u.Item = form.ReplaceString;
					}
				}
			}
			calendar.RefreshData();
		}

		private void menuFlag_Click(object sender, EventArgs e)
		{
			// Switches the flag of the calendar's selected day.
			doc.FlagOnOff(YtMisc.ConvDate(calendar.SelectedDate));
			calendar.RefreshData();
		}

		private void menuToday_Click(object sender, EventArgs e)
		{
			calendar.ShowTodayMonth();
		}
	}
}
