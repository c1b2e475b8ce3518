/*
 * These unit tests cover YskData, the store of entries, schedules, flags, anniversaries, repeat
 * schedules and the item master. The builders Entry, Diary, Anniversary and Repeat fill plain
 * objects, and the other test classes reuse Entry. The tests check that GetOneDay gathers
 * everything for one date as separate copies, and that SaveOneDay replaces that date's data. They
 * also check the cleanup, renumbering and Copy methods.
 */
using System.Linq;
using Xunit;

namespace TelvaLor.Tests
{
	public class YskDataTests
	{
		/// <summary>
		/// The text fields default to "" rather than null, and the summaries report such entries
		/// under placeholders like "(分類なし)".
		/// </summary>
		internal static YskUchiwake Entry(int date, long money, string bunrui = "", string item = "", string memo = "")
		{
			YskUchiwake u = new YskUchiwake();
			u.Date = date;
			u.Money = money;
			u.Bunrui = bunrui;
			u.Item = item;
			u.Memo = memo;
			return u;
		}

		static YskScheduleDiary Diary(int date, string schedule, string diary)
		{
			YskScheduleDiary s = new YskScheduleDiary();
			s.Date = date;
			s.Schedule = schedule;
			s.Diary = diary;
			return s;
		}

		static YskAnniversary Anniversary(int month, int day, int since, int to)
		{
			YskAnniversary a = new YskAnniversary();
			a.Month = month;
			a.Day = day;
			a.YearSince = since;
			a.YearTo = to;
			return a;
		}

		static YskRepeatSchedule Repeat(YskRepeatSchedule.RepeatType type, int start, int end = 0)
		{
			YskRepeatSchedule r = new YskRepeatSchedule();
			r.Type = type;
			r.StartDate = start;
			r.EndDate = end;
			return r;
		}

		[Fact]
		public void NewStoreHasDefaultItemMaster()
		{
			YskData doc = new YskData();
			// The root is the only folder whose IdParent is 0.
			YskItemMasterFolder root = doc.ListItemMasterFolder.Single(f => f.IdParent == 0);
			Assert.Equal("項目マスター", root.Name);
			Assert.Equal(1, root.IdFolder);
			Assert.Equal(new[] { "分類", "項目", "メモ" },
						 doc.ListItemMasterFolder.Where(f => f.IdParent == root.IdFolder).OrderBy(f => f.NoSort).Select(f => f.Name));
			YskItemMasterFolder bunrui = doc.ListItemMasterFolder.Single(f => f.Name == "分類");
			YskItemMaster first = doc.ListItemMaster.Single(i => i.Id == 1);
			Assert.Equal("食費", first.Name);
			Assert.Equal(bunrui.IdFolder, first.IdFolder);
			Assert.Equal(1, first.NoSort);
			// The default items are numbered 1 through Count in list order.
			Assert.Equal(Enumerable.Range(1, doc.ListItemMaster.Count), doc.ListItemMaster.Select(i => i.Id));
			Assert.Equal(SystemInfo.DataVersion, doc.Version);
		}

		[Fact]
		public void GetOneDayGathersTheDay()
		{
			const int day = 20261214;	// 月曜日
			YskData doc = new YskData();
			doc.ListUchiwake.Add(Entry(day, 1000, "銀行", "給与"));
			doc.ListUchiwake.Add(Entry(day, -300, "食費", "主食"));
			doc.ListUchiwake.Add(Entry(day + 1, -50));
			doc.ListScheduleDiary.Add(Diary(day, "買い物", "晴れ"));
			doc.FlagOnOff(day);
			doc.ListAnniversary.Add(Anniversary(12, 14, 0, 0));
			doc.ListAnniversary.Add(Anniversary(12, 14, 2020, 2026));
			doc.ListAnniversary.Add(Anniversary(12, 14, 2027, 0));
			// Because a year bound of 0 leaves that side open, 2026 falls inside only the first
			// two anniversaries. The third starts in 2027 and the fourth ends in 2025.
			doc.ListAnniversary.Add(Anniversary(12, 14, 0, 2025));
			doc.ListAnniversary.Add(Anniversary(12, 15, 0, 0));
			YskRepeatSchedule monday = Repeat(YskRepeatSchedule.RepeatType.Weekly, 20261102);
			monday.Monday = true;
			YskRepeatSchedule tuesday = Repeat(YskRepeatSchedule.RepeatType.Weekly, 20261103);
			tuesday.Tuesday = true;
			doc.ListRepeatSchedule.Add(Repeat(YskRepeatSchedule.RepeatType.Daily, 20261201));
			doc.ListRepeatSchedule.Add(Repeat(YskRepeatSchedule.RepeatType.Daily, 20261215));
			doc.ListRepeatSchedule.Add(Repeat(YskRepeatSchedule.RepeatType.Daily, 20261101, 20261213));
			doc.ListRepeatSchedule.Add(Repeat(YskRepeatSchedule.RepeatType.Daily, 20261104, 20261214));
			doc.ListRepeatSchedule.Add(monday);
			doc.ListRepeatSchedule.Add(tuesday);
			doc.ListRepeatSchedule.Add(Repeat(YskRepeatSchedule.RepeatType.Monthly, 20261014));
			doc.ListRepeatSchedule.Add(Repeat(YskRepeatSchedule.RepeatType.Monthly, 20261015));
			doc.ListRepeatSchedule.Add(Repeat(YskRepeatSchedule.RepeatType.Annually, 20201214));
			doc.ListRepeatSchedule.Add(Repeat(YskRepeatSchedule.RepeatType.Annually, 20201114));

			YskOneDay oneday = doc.GetOneDay(day);
			Assert.Equal(day, oneday.Date);
			Assert.Equal(new long[] { 1000, -300 }, oneday.ListUchiwake.Select(u => u.Money));
			Assert.Equal("買い物", oneday.ScheduleDiary.Schedule);
			Assert.True(oneday.Flag.Flag);
			Assert.Equal(new[] { 0, 2020 }, oneday.ListAnniversary.Select(a => a.YearSince));
			// The five repeats that match are kept in the order they were added. Those left out
			// are the daily starting 12-15, the daily ending 12-13, the Tuesday weekly, the
			// monthly on the 15th and the yearly on 11-14.
			Assert.Equal(new[] { 20261201, 20261104, 20261102, 20261014, 20201214 }, oneday.ListRepeatSchedule.Select(r => r.StartDate));

			// 返された日を編集しても保存されたデータは変わらない
			oneday.ListUchiwake[0].Money = 1;
			oneday.ScheduleDiary.Schedule = "変更";
			oneday.Flag.Flag = false;
			oneday.ListAnniversary[0].Day = 1;
			oneday.ListRepeatSchedule[0].EndDate = 20261201;
			YskOneDay again = doc.GetOneDay(day);
			Assert.Equal(1000, again.ListUchiwake[0].Money);
			Assert.Equal("買い物", again.ScheduleDiary.Schedule);
			Assert.True(again.Flag.Flag);
			// The count of 2 shows that changing the returned anniversary's Day did not change the
			// stored one.
			Assert.Equal(2, again.ListAnniversary.Count);
			Assert.Equal(5, again.ListRepeatSchedule.Count);
		}

		[Fact]
		public void GetOneDayOfEmptyDateCarriesTheDate()
		{
			YskOneDay oneday = new YskData().GetOneDay(20260101);
			Assert.Empty(oneday.ListUchiwake);
			// Even a date with no data gets a schedule and a flag object that carry the date, with
			// the flag off.
			Assert.Equal(20260101, oneday.ScheduleDiary.Date);
			Assert.Equal(20260101, oneday.Flag.Date);
			Assert.False(oneday.Flag.Flag);
		}

		[Fact]
		public void SaveOneDayReplacesTheDate()
		{
			YskData doc = new YskData();
			doc.ListUchiwake.Add(Entry(20260105, -100));
			doc.ListUchiwake.Add(Entry(20260105, -200));
			doc.ListUchiwake.Add(Entry(20260106, -300));

			YskOneDay oneday = doc.GetOneDay(20260105);
			oneday.ListUchiwake.RemoveAt(0);
			oneday.ListUchiwake[0].Money = -250;
			oneday.ScheduleDiary.Diary = "一回目";
			doc.SaveOneDay(oneday);
			oneday.ScheduleDiary.Diary = "二回目";
			doc.SaveOneDay(oneday);

			// SaveOneDay removes the date's old entries and appends the new ones, so -300 comes
			// first and -250 after it.
			Assert.Equal(new long[] { -300, -250 }, doc.ListUchiwake.Select(u => u.Money));
			// Saving the same date twice leaves one diary holding the latest text.
			Assert.Equal("二回目", doc.ListScheduleDiary.Single().Diary);
			// 保存したものは複製なので、あとで編集しても変わらない
			oneday.ListUchiwake[0].Money = 0;
			Assert.Equal(-250, doc.ListUchiwake[1].Money);
		}

		[Fact]
		public void GetUsedNamesAreSortedAndDistinct()
		{
			YskData doc = new YskData();
			doc.ListUchiwake.Add(Entry(20260101, -1, "食費", "主食", "店"));
			doc.ListUchiwake.Add(Entry(20260102, -1, "", "", ""));
			doc.ListUchiwake.Add(Entry(20260103, -1, "外食", "主食", "カード"));
			doc.ListUchiwake.Add(Entry(20260104, -1, "食費", "菓子類", "店"));

			// Empty names turn into one placeholder that is listed first and marked IsEmpty.
			Assert.Equal(new[] { "(分類なし)", "外食", "食費" }, doc.GetUsedBunrui().Select(b => b.Name));
			Assert.Equal(new[] { true, false, false }, doc.GetUsedBunrui().Select(b => b.IsEmpty));
			Assert.Equal(new[] { "(項目なし)", "主食", "菓子類" }, doc.GetUsedItem().Select(i => i.Name));
			Assert.True(doc.GetUsedItem()[0].IsEmpty);
			Assert.Equal(new[] { "(メモなし)", "カード", "店" }, doc.GetUsedMemo().Select(m => m.Name));
			Assert.True(doc.GetUsedMemo()[0].IsEmpty);
		}

		[Fact]
		public void FlagOffEntriesAreClearedLater()
		{
			YskData doc = new YskData();
			doc.FlagOnOff(20260101);
			doc.FlagOnOff(20260102);
			doc.FlagOnOff(20260102);
			// Turning a flag off keeps its entry with Flag false, so there are still two entries.
			Assert.Equal(2, doc.ListFlag.Count);
			Assert.False(doc.GetOneDay(20260102).Flag.Flag);

			// This removes the off entries, leaving only the day that is still flagged.
			doc.ClearFlagOffData();
			Assert.Equal(20260101, doc.ListFlag.Single().Date);
			Assert.True(doc.ListFlag[0].Flag);
		}

		[Fact]
		public void ClearScheduleDiaryDropsEmptyOnes()
		{
			YskData doc = new YskData();
			// A diary of only whitespace counts as empty, like an empty schedule.
			doc.SaveScheduleDiary(Diary(20260101, "", " \n"));
			doc.SaveScheduleDiary(Diary(20260102, "予定", ""));
			doc.SaveScheduleDiary(Diary(20260103, "", "日記"));
			doc.ClearScheduleDiary();
			Assert.Equal(new[] { 20260102, 20260103 }, doc.ListScheduleDiary.Select(s => s.Date));
		}

		[Fact]
		public void RenumberItemMasterKeepsOrder()
		{
			YskData doc = new YskData();
			YskItemMasterFolder[] folders = doc.ListItemMasterFolder.Where(f => f.IdParent == 1).ToArray();	// 分類, 項目, メモ
			folders[0].NoSort = 9;
			folders[1].NoSort = 3;
			folders[2].NoSort = 5;
			YskItemMaster[] items = doc.ListItemMaster.Where(i => i.IdFolder == folders[0].IdFolder).ToArray();
			items[0].NoSort = 40;
			items[1].NoSort = 0;

			doc.RenumberItemMaster();
			// NoSort values 9, 3 and 5 become 3, 1 and 2, so siblings are numbered from 1 in their
			// current order.
			Assert.Equal(new[] { 3, 1, 2 }, folders.Select(f => f.NoSort));
			Assert.Equal(items.Length, items[0].NoSort);
			Assert.Equal(1, items[1].NoSort);
			// 0 sorts first and 40 last, and the other items fill 2 up to Length - 1 in between.
			Assert.Equal(Enumerable.Range(2, items.Length - 2), items.Skip(2).Select(i => i.NoSort));
		}

		[Fact]
		public void CopyIsDeep()
		{
			YskData doc = new YskData();
			doc.Memo = "メモ";
			doc.ListUchiwake.Add(Entry(20260101, 500, "銀行"));
			doc.SaveScheduleDiary(Diary(20260101, "予定", ""));
			doc.FlagOnOff(20260101);
			doc.ListAnniversary.Add(Anniversary(1, 1, 0, 0));
			doc.ListRepeatSchedule.Add(Repeat(YskRepeatSchedule.RepeatType.Daily, 20260101));
			doc.Option.Theme = 2;
			// The new item goes into folder 1, the root, under the next free id.
			doc.AddItemMaster(doc.GetItemNewID(), 1, "追加");

			YskData copy = new YskData();
			Assert.True(copy.Copy(doc));
			doc.ListUchiwake[0].Money = 1;
			// These changes to the source come after Copy, so the asserts below show that the copy
			// shares no entry or item objects.
			doc.ListItemMaster.Last().Name = "変更";

			Assert.Equal("メモ", copy.Memo);
			Assert.Equal(500, copy.ListUchiwake.Single().Money);
			Assert.Equal("予定", copy.ListScheduleDiary.Single().Schedule);
			Assert.True(copy.ListFlag.Single().Flag);
			Assert.Single(copy.ListAnniversary);
			Assert.Single(copy.ListRepeatSchedule);
			Assert.Equal(2, copy.Option.Theme);
			Assert.Equal("追加", copy.ListItemMaster.Last().Name);
			Assert.Equal(doc.ListItemMasterFolder.Count, copy.ListItemMasterFolder.Count);
		}
	}
}
