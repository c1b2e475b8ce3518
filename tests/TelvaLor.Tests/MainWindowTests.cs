/*
 * These tests drive the main window end to end. Each test instance gets its own temp file path,
 * opens the form on it with Start, and reads results back through the calendar control and
 * form.Doc. Day turns a day of the current month into the int date the data uses, while Cell and
 * Select build the DateTime the calendar uses. Dialogs opened from a menu are handled through
 * Ui.WithDialog, which acts on the modal form while the menu click is still blocked. The last test
 * builds SyukeiForm directly with fixed 2026 dates, so its results do not depend on today.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using FenriRix;
using Xunit;

namespace TelvaLor.Tests
{
	public class MainWindowTests : IDisposable
	{
		/// <summary>
		/// The GUID name gives each test a file that does not exist yet, so the form starts empty
		/// unless the test writes the file first.
		/// </summary>
		internal readonly string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".dat");
		/// <summary>
		/// Every helper builds its dates from this one value, so Day, Cell and Select always refer
		/// to the same month.
		/// </summary>
		internal static readonly DateTime Today = DateTime.Today;

		public void Dispose()
		{
			// File.Delete does not throw for a missing file, so tests that never save still clean
			// up without error.
			File.Delete(file);
		}

		// 今月の d 日
		internal static int Day(int d)
		{
			// The result is compared with Entry dates and YskOneDay.Date, so it is the same int
			// date form as literals such as 20260302.
			return YtMisc.MakeDate(Today.Year, Today.Month, d);
		}

		// Main と同じように作って表示する
		internal static TelvaLorForm Start(string file)
		{
			TelvaLorForm form = new TelvaLorForm(file);
			form.Show();
			// Pumping messages once lets the form's load and first layout run, so the calendar is
			// filled before the test reads it.
			Application.DoEvents();
			return form;
		}

		internal static Calendar CalendarOf(Form form)
		{
			return Ui.Find<Calendar>(form, "calendar");
		}

		internal static CalendarText Cell(Form form, int d)
		{
			// This returns null when the day has no text cell, for example a day with no money and
			// no flag, and throws if the calendar holds two texts for one date.
			return CalendarOf(form).ListText.SingleOrDefault(t => t.Date == new DateTime(Today.Year, Today.Month, d));
		}

		internal static void Select(Form form, int d)
		{
			// The menu commands act on the selected date, and DoEvents lets the selection handlers
			// run before the next step.
			CalendarOf(form).SelectedDate = new DateTime(Today.Year, Today.Month, d);
			Application.DoEvents();
		}

		[Fact]
		public void FileEntriesShowInCalendarCells()
		{
			YskData doc = new YskData();
			doc.ListUchiwake.Add(YskDataTests.Entry(Day(10), 250000, "銀行", "給与"));
			doc.ListUchiwake.Add(YskDataTests.Entry(Day(10), -1200, "食費", "主食"));
			doc.ListUchiwake.Add(YskDataTests.Entry(Day(20), -3000, "交通費"));
			using (FileStream fs = File.Create(file))
			{
				// The file is written with BinaryFormatter so that the form reads it at start,
				// just as it would read a saved file.
				new BinaryFormatter().Serialize(fs, doc);
			}

			using (TelvaLorForm form = Start(file))
			{
				Assert.Equal(3, form.Doc.ListUchiwake.Count);
				// Text shows the day's income and Text2 the expenses as absolute values with
				// separators, so 250000 becomes "250,000" and -1200 becomes "1,200".
				Assert.Equal("250,000", Cell(form, 10).Text);
				Assert.Equal("1,200", Cell(form, 10).Text2);
				// Day 20 has only an expense, so the income line is the empty string, not "0".
				Assert.Equal("", Cell(form, 20).Text);
				Assert.Equal("3,000", Cell(form, 20).Text2);
				Assert.Null(Cell(form, 15));
				Assert.True(CalendarOf(form).ModeTwoLine);
			}
		}

		[Fact]
		public void FlagMenuTogglesTheSelectedDay()
		{
			using (TelvaLorForm form = Start(file))
			{
				Select(form, 15);
				// The first click turns the flag on for the selected day 15, both in Doc and in
				// the calendar cell.
				Ui.MenuClick(form, "menuFlag");
				Assert.True(form.Doc.GetOneDay(Day(15)).Flag.Flag);
				Assert.True(Cell(form, 15).Flag);

				// The second click turns the flag off, and because day 15 holds nothing else, its
				// cell disappears entirely.
				Ui.MenuClick(form, "menuFlag");
				Assert.Null(Cell(form, 15));
			}
		}

		[Fact]
		public void AnotherMonthIsRefilledAndTodayMenuComesBack()
		{
			using (TelvaLorForm form = Start(file))
			{
				DateTime next = new DateTime(Today.Year, Today.Month, 1).AddMonths(1);
				// The entry goes straight into Doc on the 21st of next month, so the assertions
				// below show that ShowNextMonth reads the document again for the new month.
				form.Doc.ListUchiwake.Add(YskDataTests.Entry(YtMisc.ConvDate(next.AddDays(20)), 700));
				Calendar calendar = CalendarOf(form);
				calendar.ShowNextMonth();
				Assert.Equal("700", calendar.ListText.Single().Text);
				Assert.Equal(next.AddDays(20), calendar.ListText[0].Date);

				Ui.MenuClick(form, "menuToday");
				Assert.Equal(Today.Month, calendar.ShowMonth);
				// The current month of the empty file has no texts, which shows that the list was
				// refilled, not kept from next month.
				Assert.Empty(calendar.ListText);
			}
		}

		[Fact]
		public void ReplaceChangesOnlyMatchingItems()
		{
			using (TelvaLorForm form = Start(file))
			{
				form.Doc.ListUchiwake.Add(YskDataTests.Entry(Day(1), -100, "食費", "主食"));
				form.Doc.ListUchiwake.Add(YskDataTests.Entry(Day(2), -200, "食費", "菓子類"));
				form.Doc.ListUchiwake.Add(YskDataTests.Entry(Day(3), -300, "外食", "主食"));

				bool asked = false;
				// The entries on days 1 and 3 hold 主食 under different categories, so the result
				// shows that the replace matches on item alone. The OK button raises a
				// confirmation that must be answered Yes.
				Assert.True(Ui.WithDialog("ReplaceItemForm", f =>
				{
					Ui.Find<ComboBox>(f, "comboBoxItem").SelectedValue = "主食";
					Ui.Find<ComboBox>(f, "comboBoxReplace").Text = "米";
					asked = Ui.AnswerMessageBox("Yes", () => Ui.Click(f, "buttonOK"));
				}, () => Ui.MenuClick(form, "menuReplaceItem")));

				Assert.True(asked);
				Assert.Equal(new[] { "米", "菓子類", "米" }, form.Doc.ListUchiwake.Select(u => u.Item));
			}
		}

		[Fact]
		public void FileSurvivesCloseAndNewStart()
		{
			// No using here, because the form is closed by hand and the file is expected to exist
			// only after Close.
			TelvaLorForm form = Start(file);
			YskOneDay oneday = form.Doc.GetOneDay(Day(3));
			oneday.ListUchiwake.Add(YskDataTests.Entry(Day(3), -500, "食費"));
			form.Doc.SaveOneDay(oneday);							// 空の日記も残る
			oneday = form.Doc.GetOneDay(Day(6));
			oneday.ScheduleDiary.Schedule = "予定";
			form.Doc.SaveOneDay(oneday);
			// Day 4 is toggled on and then off, and after the reload only day 5 is in ListFlag, so
			// off entries are not kept through the save and load.
			form.Doc.FlagOnOff(Day(4));
			form.Doc.FlagOnOff(Day(4));
			form.Doc.FlagOnOff(Day(5));
			// The theme is stored as an int in the options and compared as Calendar.THEME after
			// the reload.
			form.Doc.Option.Theme = (int)Calendar.THEME.GREEN;
			form.Close();
			Assert.True(File.Exists(file));

			using (form = Start(file))
			{
				Assert.Equal(-500, form.Doc.ListUchiwake.Single().Money);
				// Day 3 was saved with an empty schedule and diary, yet after the reload only day
				// 6 is in ListScheduleDiary.
				Assert.Equal(Day(6), form.Doc.ListScheduleDiary.Single().Date);
				Assert.Equal(Day(5), form.Doc.ListFlag.Single().Date);
				Assert.True(Cell(form, 5).Flag);
				Assert.Equal(Calendar.THEME.GREEN, CalendarOf(form).Theme);
			}
		}

		[Fact]
		public void UnreadableFileGivesNewStore()
		{
			// Plain text is not a BinaryFormatter stream, so the load must fail.
			File.WriteAllText(file, "not a household file");
			TelvaLorForm form = null;
			// Start returns only after the error message box is answered. The form then holds a
			// new store, shown by the default item master root.
			Assert.True(Ui.AnswerMessageBox("OK", () => form = Start(file)));
			using (form)
			{
				Assert.Empty(form.Doc.ListUchiwake);
				Assert.Equal("項目マスター", form.Doc.ListItemMasterFolder[0].Name);
			}
		}

		[Fact]
		public void ItemMasterFillsItsTreeAndOkReachesDoc()
		{
			using (TelvaLorForm form = Start(file))
			{
				string[] folders = null;
				Assert.True(Ui.WithDialog("ItemMasterForm", f =>
				{
					TreeNode root = Ui.Find<TreeView>(f, "treeView1").Nodes[0];
					// The list is the root text followed by its child folders in tree order.
					folders = new[] { root.Text }.Concat(root.Nodes.Cast<TreeNode>().Select(n => n.Text)).ToArray();
					((ItemMasterForm)f).ListItem[0].Name = "変更";
					Ui.Click(f, "buttonOK");
				}, () => Ui.MenuClick(form, "menuItemMaster")));

				Assert.Equal(new[] { "項目マスター", "分類", "項目", "メモ" }, folders);
				Assert.Equal("変更", form.Doc.ListItemMaster[0].Name);
			}
		}

		[Fact]
		public void ItemMasterDeletesAFolderWithItsSubfolders()
		{
			using (TelvaLorForm form = Start(file))
			{
				Assert.True(Ui.WithDialog("ItemMasterForm", f =>
				{
					TreeView tree = Ui.Find<TreeView>(f, "treeView1");
					tree.SelectedNode = tree.Nodes[0].Nodes[1];			// 項目: 食費などのフォルダを持つ
					// Deleting from the tree's context menu asks for confirmation, which is
					// answered Yes.
					Assert.True(Ui.AnswerMessageBox("Yes", () => tree.ContextMenuStrip.Items.Find("menuDeleteTree", false).Single().PerformClick()));
					Ui.Click(f, "buttonOK");						// 項目リストの更新を待たずに閉じる
				}, () => Ui.MenuClick(form, "menuItemMaster")));
				DateTime later = DateTime.Now.AddMilliseconds(100);
				// This waits 100 ms while pumping messages, so the work the dialog left queued
				// finishes before Doc is read.
				Ui.WaitFor(() => DateTime.Now > later);

				// 親の無いフォルダ、フォルダの無い項目は残らない
				List<int> ids = form.Doc.ListItemMasterFolder.Select(f => f.IdFolder).Concat(new[] { 0 }).ToList();
				Assert.DoesNotContain(form.Doc.ListItemMasterFolder, f => f.Name == "項目");
				// The list ids holds 0 as the root's parent, so each folder must hang under an
				// existing folder or the root.
				Assert.All(form.Doc.ListItemMasterFolder, f => Assert.Contains(f.IdParent, ids));
				Assert.All(form.Doc.ListItemMaster, i => Assert.Contains(i.IdFolder, ids));
			}
		}

		[Fact]
		public void SyukeiMenuSummarisesTheSelectedMonth()
		{
			using (TelvaLorForm form = Start(file))
			{
				form.Doc.ListUchiwake.Add(YskDataTests.Entry(Day(2), 1000, "銀行"));
				Select(form, 9);
				int rows = 0;
				object total = null;
				Assert.True(Ui.WithDialog("SyukeiForm", f =>
				{
					// radioButton2 gives the month view. Selecting day 9 still summarises the
					// whole month.
					Ui.Find<RadioButton>(f, "radioButton2").Checked = true;
					Ui.Click(f, "buttonSyukei");
					DataGridView grid = Ui.Find<DataGridView>(f, "dataGridViewResult");
					rows = grid.RowCount;
					// Row 1 is day 2, and its cell 1 holds the income 1000 as a long.
					total = grid.Rows[1].Cells[1].Value;
					Ui.Click(f, "buttonClose");
				}, () => Ui.MenuClick(form, "menuSyukei")));

				// The grid has one row per day plus the total row.
				Assert.Equal(DateTime.DaysInMonth(Today.Year, Today.Month) + 1, rows);
				Assert.Equal(1000L, total);
			}
		}

		static DataGridView Summary(TelvaLorForm main, int type)
		{
			SyukeiForm form = new SyukeiForm();
			form.Doc = main.Doc;
			form.SyukeiType = type;
			// SyukeiType 1 gives the year view and 2 the month view, as the tests below show. The
			// fixed date makes March 2026 the target.
			form.Date = 20260310;
			// The form is shown modeless and owned by main, and DoEvents lets it fill its grid
			// before the grid is returned.
			form.Show(main);
			Application.DoEvents();
			return Ui.Find<DataGridView>(form, "dataGridViewResult");
		}

		static object[] Row(DataGridViewRow row)
		{
			return row.Cells.Cast<DataGridViewCell>().Select(c => c.Value).ToArray();
		}

		[Fact]
		public void SyukeiFormFillsItsGridFromDoc()
		{
			using (TelvaLorForm main = Start(file))
			{
				main.Doc.ListUchiwake.Add(YskDataTests.Entry(20260302, 1000, "銀行"));
				main.Doc.ListUchiwake.Add(YskDataTests.Entry(20260302, -300, "食費"));
				main.Doc.ListUchiwake.Add(YskDataTests.Entry(20260415, -200, "食費"));
				main.Doc.ListUchiwake.Add(YskDataTests.Entry(20260201, -50, ""));		// 3月には使われない分類

				DataGridView year = Summary(main, 1);
				// The year view has 12 month rows plus the total row.
				Assert.Equal(13, year.RowCount);
				// For March, income is 1000, the expense of 300 is shown positive, and the balance
				// is 1000 - 300 = 700.
				Assert.Equal(new object[] { "3月", 1000L, 300L, 700L }, Row(year.Rows[2]));
				// April has no income, so that cell is null, not 0, and the balance becomes
				// negative.
				Assert.Equal(new object[] { "4月", null, 200L, -200L }, Row(year.Rows[3]));
				// The year total adds every 2026 expense, 300 + 200 + 50 = 550, so the balance is
				// 1000 - 550 = 450.
				Assert.Equal(new object[] { "計", 1000L, 550L, 450L }, Row(year.Rows[12]));

				DataGridView month = Summary(main, 2);
				Form form = month.FindForm();
				// March has 31 day rows plus the total row.
				Assert.Equal(32, month.RowCount);
				Assert.Equal(new object[] { "2 (月)", 1000L, 300L, 700L }, Row(month.Rows[1]));
				// The month total counts only March entries, so the February and April entries are
				// left out.
				Assert.Equal(new object[] { "計", 1000L, 300L, 700L }, Row(month.Rows[31]));

				// 分類ごと: 3月に値の無い (分類なし) の行は落ちる
				Ui.Find<CheckBox>(form, "checkBoxBunrui").Checked = true;
				Ui.Click(form, "buttonSyukei");
				Assert.Equal(new object[] { "銀行", "食費", "計" }, month.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value));
				// By category the values keep their sign. Column 2 is day 2, so 食費 on day 2 shows
				// -300.
				Assert.Equal(-300L, month.Rows[1].Cells[2].Value);
				// Column 32 follows the 31 day columns, so in the total row it holds the month
				// balance, 1000 - 300 = 700.
				Assert.Equal(700L, month.Rows[2].Cells[32].Value);

				// 計のみ
				Ui.Find<CheckBox>(form, "checkBoxTotalOnly").Checked = true;
				Ui.Click(form, "buttonSyukei");
				Ui.Click(form, "buttonCopy");
				// The copy puts tab-separated rows with a header and a trailing CRLF on the
				// clipboard, and the values keep their sign.
				Assert.Equal("分類\t計\r\n銀行\t1000\r\n食費\t-300\r\n計\t700\r\n", Clipboard.GetText());
				// Both summary forms were shown modeless by Summary, so each one is closed here.
				form.Close();
				year.FindForm().Close();
			}
		}
	}
}
