/*
 * These tests check the Syukei summary functions without any UI, against one fixed set of six
 * entries from 2025-12-31 to 2026-03-01. Total yields the balance carried in from before the day,
 * the day's income and expense as positive sums, and the resulting balance. The Syukei list
 * functions return one row per month or per day, optionally split by category.
 */
using System.Linq;
using Xunit;
using HOLIDAY = FenriRix.DayInfomation.DayInfo.HOLIDAY;

namespace TelvaLor.Tests
{
	public class SyukeiTests
	{
		static YskData Doc()
		{
			YskData doc = new YskData();
			doc.ListUchiwake.Add(YskDataTests.Entry(20251231, 1000, "銀行"));
			doc.ListUchiwake.Add(YskDataTests.Entry(20260101, 500, "銀行"));
			doc.ListUchiwake.Add(YskDataTests.Entry(20260101, -200, "食費"));
			doc.ListUchiwake.Add(YskDataTests.Entry(20260228, -300, ""));
			doc.ListUchiwake.Add(YskDataTests.Entry(20260301, 100, "銀行"));
			doc.ListUchiwake.Add(YskDataTests.Entry(20260301, -50, "食費"));
			return doc;
		}

		[Fact]
		public void TotalCarriesThePreviousDay()
		{
			YskData doc = Doc();
			long prev, plus, minus, zan;
			// The 1000 from 2025-12-31 is carried in, and the day gives 1000 + 500 - 200 = 1300.
			Syukei.Total(doc, 2026, 1, 1, out prev, out plus, out minus, out zan);	// 年をまたぐ
			Assert.Equal(new long[] { 1000, 500, 200, 1300 }, new[] { prev, plus, minus, zan });
			// The carry is 1000 + 500 - 200 - 300 = 1000, then 1000 + 100 - 50 = 1050.
			Syukei.Total(doc, 2026, 3, 1, out prev, out plus, out minus, out zan);	// 月をまたぐ
			Assert.Equal(new long[] { 1000, 100, 50, 1050 }, new[] { prev, plus, minus, zan });
			Assert.Equal(zan, Syukei.Total(doc, 2026, 3, 1));
			// No entry lies before this day, so the balance is 0.
			Assert.Equal(0, Syukei.Total(doc, 2025, 12, 30));
		}

		[Fact]
		public void MonthTotalAndYear()
		{
			YskData doc = Doc();
			long plus, minus;
			Syukei.MonthTotal(doc, 2026, 1, out plus, out minus);
			Assert.Equal(500, plus);
			Assert.Equal(200, minus);

			var year = Syukei.SyukeiYear(doc, 2026);
			Assert.Equal(Enumerable.Range(1, 12), year.Select(r => r.Month));
			// Months without entries still get a row, with zero values.
			Assert.Equal(new long[] { 500, 0, 100, 0, 0, 0, 0, 0, 0, 0, 0, 0 }, year.Select(r => r.MoneyPlus));
			Assert.Equal(new long[] { 200, 300, 50, 0, 0, 0, 0, 0, 0, 0, 0, 0 }, year.Select(r => r.MoneyMinus));
		}

		[Fact]
		public void YearMonthHasADayRow()
		{
			var month = Syukei.SyukeiYearMonth(Doc(), 2026, 2);
			Assert.Equal(Enumerable.Range(1, 28), month.Select(r => r.Day));
			Assert.Equal(300, month[27].MoneyMinus);
			// month is zero-based, so index 10 is February 11.
			Assert.Equal(HOLIDAY.SYUKUJITSU, month[10].DayInfo.holiday);	// 建国記念の日
			// 2024 is a leap year, so February has 29 rows.
			Assert.Equal(29, Syukei.SyukeiYearMonth(Doc(), 2024, 2).Count);
		}

		[Fact]
		public void CategorySummariesCountEntriesWithoutCategory()
		{
			YskData doc = Doc();
			var year = Syukei.SyukeiYearBunrui(doc, 2026);
			// Each category used anywhere gets a row for all 12 months, whether or not that month
			// has values.
			Assert.Equal(3 * 12, year.Count);
			Assert.Equal(new[] { "(分類なし)", "銀行", "食費" }, year.Select(r => r.Bunrui).Distinct());
			Assert.Equal(300, year.Single(r => r.Bunrui == "(分類なし)" && r.Month == 2).MoneyMinus);

			var yearTotal = Syukei.SyukeiYearBunruiTotalOnly(doc, 2026);
			// The 2025 entry is outside the year, so 銀行 is 500 + 100 = 600 and 食費 is 200 + 50 =
			// 250.
			Assert.Equal(new long[] { 0, 600, 0 }, yearTotal.Select(r => r.MoneyPlus));
			Assert.Equal(new long[] { 300, 0, 250 }, yearTotal.Select(r => r.MoneyMinus));

			var month = Syukei.SyukeiYearMonthBunrui(doc, 2026, 3);
			Assert.Equal(3 * 31, month.Count);
			Assert.Equal(50, month.Single(r => r.Bunrui == "食費" && r.Day == 1).MoneyMinus);

			var monthTotal = Syukei.SyukeiYearMonthBunruiTotalOnly(doc, 2026, 1);
			// January still lists (分類なし), with zeros, although it has no January entry.
			Assert.Equal(new long[] { 0, 500, 0 }, monthTotal.Select(r => r.MoneyPlus));
			Assert.Equal(new long[] { 0, 0, 200 }, monthTotal.Select(r => r.MoneyMinus));

			// An empty store has no categories, so no rows come back.
			Assert.Empty(Syukei.SyukeiYearBunrui(new YskData(), 2026));
		}
	}
}
