using System;
using FenriRix;
using Xunit;
using HOLIDAY = FenriRix.DayInfomation.DayInfo.HOLIDAY;

namespace TelvaLor.Tests
{
	public class FenriRixTests
	{
		[Theory]
		[InlineData(2026, 11, 3, HOLIDAY.SYUKUJITSU, "文化の日")]
		[InlineData(2026, 1, 12, HOLIDAY.SYUKUJITSU, "成人の日")]		// 1月の第2月曜日
		[InlineData(2026, 3, 20, HOLIDAY.SYUKUJITSU, "春分の日")]
		[InlineData(2026, 9, 23, HOLIDAY.SYUKUJITSU, "秋分の日")]
		[InlineData(2025, 11, 24, HOLIDAY.C_HOLIDAY, "振替休日")]	// 勤労感謝の日が日曜
		[InlineData(2026, 5, 6, HOLIDAY.C_HOLIDAY, "振替休日")]		// 憲法記念日が日曜
		[InlineData(2026, 9, 22, HOLIDAY.HOLIDAY, "国民の休日")]		// 敬老の日と秋分の日の間
		public void DayInfomationGivesHolidays(int y, int m, int d, HOLIDAY holiday, string name)
		{
			DayInfomation.DayInfo info = DayInfomation.GetDayInfo(new DateTime(y, m, d));
			Assert.Equal(holiday, info.holiday);
			Assert.Equal(name, info.name);
		}

		[Fact]
		public void AlreRelRoundTrips()
		{
			string secret = AlreRel.EncryptString("家計簿 2026");
			Assert.NotEqual("家計簿 2026", secret);
			Assert.Equal("家計簿 2026", AlreRel.DecryptString(secret));

			string own = AlreRel.EncryptString("家計簿 2026", "OtherKey2026");
			Assert.NotEqual(secret, own);
			Assert.Equal("家計簿 2026", AlreRel.DecryptString(own, "OtherKey2026"));
			Assert.NotEqual("家計簿 2026", AlreRel.DecryptString(own, "WrongKey9999"));
		}
	}
}
