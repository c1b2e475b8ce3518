/*
 * These tests cover the one-day entry dialog opened from the main window, using the helpers and
 * the temp-file pattern of MainWindowTests. Each test opens OneDayForm with the Enter key or a
 * menu inside Ui.WithDialog and edits the dataGridViewUchiwake grid. It then checks form.Doc after
 * the dialog closes. Amounts typed as text are stored as signed long values, blank rows are
 * dropped, and a bad amount keeps the dialog open without changing Doc.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using FenriRix;
using Xunit;

namespace TelvaLor.Tests
{
	public class OneDayFormTests : IDisposable
	{
		readonly string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".dat");
		/// <summary>
		/// The date is shared with MainWindowTests, so Day, Cell and the dialog title all refer to
		/// the same month.
		/// </summary>
		static readonly DateTime Today = MainWindowTests.Today;

		public void Dispose()
		{
			File.Delete(file);
		}

		static DataGridView Grid(Form f)
		{
			return Ui.Find<DataGridView>(f, "dataGridViewUchiwake");
		}

		[Fact]
		public void EnterOnADayStoresTheEnteredDay()
		{
			using (TelvaLorForm form = MainWindowTests.Start(file))
			{
				MainWindowTests.Select(form, 12);
				Calendar calendar = MainWindowTests.CalendarOf(form);
				string title = null;
				// The dialog opens when Return is sent through Calendar's non-public
				// ProcessDialogKey, invoked by reflection, for the selected day 12.
				Assert.True(Ui.WithDialog("OneDayForm", f =>
				{
					title = f.Text;
					// The amount "-1,200" has a separator and still parses to -1200.
					Grid(f).Rows.Add("食費", "主食", "スーパー", "-1,200");
					// This row is completely blank, and the stored day ends up with only two
					// entries, so blank rows are dropped.
					Grid(f).Rows.Add("", "", "", "");
					Grid(f).Rows.Add("銀行", "給与", "", "250000");
					Ui.Find<TextBox>(f, "textBoxSchedule").Text = "買い物";
					Ui.Click(f, "buttonOK");
				}, () => typeof(Calendar).GetMethod("ProcessDialogKey", BindingFlags.NonPublic | BindingFlags.Instance)
											 .Invoke(calendar, new object[] { Keys.Return })));

				Assert.Equal(string.Format("{0}年{1}月12日", Today.Year, Today.Month), title);
				YskOneDay oneday = form.Doc.GetOneDay(MainWindowTests.Day(12));
				Assert.Equal(new long[] { -1200, 250000 }, oneday.ListUchiwake.Select(u => u.Money));
				Assert.Equal(new[] { "食費", "主食", "スーパー" }, new[] { oneday.ListUchiwake[0].Bunrui, oneday.ListUchiwake[0].Item, oneday.ListUchiwake[0].Memo });
				Assert.Equal("買い物", oneday.ScheduleDiary.Schedule);
				long prev, plus, minus, zan;
				// The day's income and expense come back as positive sums, 250000 and 1200, from
				// the entries saved by OK.
				Syukei.Total(form.Doc, Today.Year, Today.Month, 12, out prev, out plus, out minus, out zan);
				Assert.Equal(250000, plus);
				Assert.Equal(1200, minus);
				Assert.Equal("250,000", MainWindowTests.Cell(form, 12).Text);
				Assert.Equal("1,200", MainWindowTests.Cell(form, 12).Text2);
			}
		}

		[Fact]
		public void WrongAmountIsRefused()
		{
			using (TelvaLorForm form = MainWindowTests.Start(file))
			{
				form.Doc.ListUchiwake.Add(YskDataTests.Entry(MainWindowTests.Day(8), -500, "食費"));
				MainWindowTests.Select(form, 8);
				object[] shownRow = null;
				bool warned = false, stayed = false;
				Assert.True(Ui.WithDialog("OneDayForm", f =>
				{
					// The existing entry is shown as strings plus Money as a long, -500L, in the
					// fourth column.
					shownRow = Grid(f).Rows[0].Cells.Cast<DataGridViewCell>().Select(c => c.Value).ToArray();
					// 12.5 is not a whole amount, so OK shows a warning and the dialog stays
					// visible.
					Grid(f).Rows.Add("食費", "", "", "12.5");
					warned = Ui.AnswerMessageBox("OK", () => Ui.Click(f, "buttonOK"));
					stayed = f.Visible;
					// Cancel closes the dialog without saving, which is why Doc still holds only
					// the original -500 entry.
					Ui.Click(f, "buttonCancel");
				}, () => Ui.MenuClick(form, "menuOneDay")));

				Assert.Equal(new object[] { "食費", "", "", -500L }, shownRow);
				Assert.True(warned);
				Assert.True(stayed);
				Assert.Equal(-500, form.Doc.ListUchiwake.Single().Money);
			}
		}

		[Fact]
		public void ItemPickedInItemMasterLandsInTheCurrentCell()
		{
			using (TelvaLorForm form = MainWindowTests.Start(file))
			{
				object picked = null;
				Assert.True(Ui.WithDialog("OneDayForm", f =>
				{
					DataGridView grid = Grid(f);
					grid.CurrentCell = grid.Rows[0].Cells[1];		// 項目
					Ui.WithDialog("ItemMasterForm", m =>
					{
						TreeView tree = Ui.Find<TreeView>(m, "treeView1");
						tree.SelectedNode = tree.Nodes[0].Nodes[0];	// 分類
						ListView list = Ui.Find<ListView>(m, "listView1");
						// The list fills only after the tree selection has been handled, so the
						// test waits until it has items.
						Ui.WaitFor(() => list.Items.Count > 0);
						// The second item of the 分類 folder is selected, and it is 外食 in the
						// default item master.
						list.Items[1].Selected = true;
						list.ContextMenuStrip.Items.Find("menuSelectItem", false).Single().PerformClick();
						Ui.Click(m, "buttonCancel");
					}, () => Ui.Click(f, "buttonItemMaster"));
					// The picked value is read after the item master closes with Cancel, so
					// menuSelectItem wrote into the grid's current cell before that.
					picked = grid.Rows[0].Cells[1].Value;
					Ui.Click(f, "buttonCancel");
				}, () => Ui.MenuClick(form, "menuOneDay")));

				Assert.Equal("外食", picked);
			}
		}
	}
}
