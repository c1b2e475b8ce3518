/*
 * Tests for the shared library: holiday lookup by date, keyboard movement of the calendar control
 * across a month boundary, and an encrypt and decrypt round trip with the default key and with an
 * explicit key.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using FenriRix;
using Xunit;
using HOLIDAY = FenriRix.DayInfomation.DayInfo.HOLIDAY;

namespace TelvaLor.Tests
{
	public class FenriRixTests
	{
		/// <summary>
		/// Each row gives a date, the expected holiday kind and its name, covering fixed holidays,
		/// moving holidays, substitute holidays and a day between two holidays.
		/// </summary>
		[Theory]
		[InlineData(2026, 11, 3, HOLIDAY.SYUKUJITSU, "文化の日")]
		[InlineData(2026, 1, 12, HOLIDAY.SYUKUJITSU, "成人の日")]		// 1月の第2月曜日
		[InlineData(2026, 3, 20, HOLIDAY.SYUKUJITSU, "春分の日")]
		[InlineData(2026, 9, 23, HOLIDAY.SYUKUJITSU, "秋分の日")]
		[InlineData(2025, 11, 24, HOLIDAY.C_HOLIDAY, "振替休日")]	// 勤労感謝の日が日曜
		[InlineData(2026, 5, 6, HOLIDAY.C_HOLIDAY, "振替休日")]		// 憲法記念日が日曜
		[InlineData(2026, 9, 22, HOLIDAY.HOLIDAY, "国民の休日")]		// 敬老の日と秋分の日の間
		[InlineData(1959, 4, 10, HOLIDAY.SYUKUJITSU, "皇太子明仁親王の結婚の儀")]	// 六曜の暦の範囲外
		public void DayInfomationGivesHolidays(int y, int m, int d, HOLIDAY holiday, string name)
		{
			DayInfomation.DayInfo info = DayInfomation.GetDayInfo(new DateTime(y, m, d));
			Assert.Equal(holiday, info.holiday);
			Assert.Equal(name, info.name);
		}

		static void Key(Calendar calendar, Keys key)
		{
			// ProcessDialogKey is non-public, so it is called through reflection to feed keys
			// without needing keyboard focus.
			typeof(Calendar).GetMethod("ProcessDialogKey", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(calendar, new object[] { key });
		}

		[Fact]
		public void CalendarCursorMovesIntoTheNextMonth()
		{
			using (Form host = new Form())
			{
				Calendar calendar = new Calendar();
				host.Controls.Add(calendar);
				// Showing the host creates the control's window, so key handling and painting can
				// run.
				host.Show();
				// 2026年2月は日曜始まりの4行、3月1日は5行目の先頭
				calendar.SelectedDate = new DateTime(2026, 2, 28);
				Assert.Equal(new DateTime(2026, 2, 28), calendar.SelectedDate);	// 描画の前でも
				// Lets the pending paint run so the shown month is laid out before the cursor
				// moves.
				Application.DoEvents();								// 2月を描く
				// Right from the last day of the shown month lands on the first day of the next
				// month, still on the same grid, so the shown month does not change yet.
				Key(calendar, Keys.Right);
				Assert.Equal(new DateTime(2026, 3, 1), calendar.SelectedDate);
				Assert.True(calendar.IsNextMonth());
				Assert.False(calendar.IsShowMonth());
				// Return on a next-month day switches the display to that month.
				Key(calendar, Keys.Return);
				Assert.Equal(3, calendar.ShowMonth);
			}
		}

		[Fact]
		public void AlreRelRoundTrips()
		{
			// Uses the default key; the result must differ from the input and decrypt back to it.
			string secret = AlreRel.EncryptString("家計簿 2026");
			Assert.NotEqual("家計簿 2026", secret);
			Assert.Equal("家計簿 2026", AlreRel.DecryptString(secret));

			// A different key must give a different result, and only that key restores the text.
			string own = AlreRel.EncryptString("家計簿 2026", "OtherKey2026");
			Assert.NotEqual(secret, own);
			Assert.Equal("家計簿 2026", AlreRel.DecryptString(own, "OtherKey2026"));
			Assert.NotEqual("家計簿 2026", AlreRel.DecryptString(own, "WrongKey9999"));
		}
	}
}
