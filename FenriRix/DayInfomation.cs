/*
 * Computes, for one date, its Japanese holiday status, weekday, Japanese era and year, and
 * rokuyou. GetDayInfo fills a DayInfo struct. Era data comes from the .NET Japanese calendar and
 * rokuyou from the Japanese lunisolar calendar, each only when the date is inside that calendar's
 * range. A switch on the month then matches fixed-date, Monday-rule, one-off and equinox holidays,
 * taking the equinox days from Syunbun and Syubun. A last pass may turn a Monday into a substitute
 * holiday by calling GetDayInfo on the previous day.
 */
using System;
using System.Globalization;

namespace FenriRix
{
	/// <summary>
	/// カレンダーの日付情報を取得するクラス。
	/// 2016年3月現在。
	/// </summary>
	public class DayInfomation
	{
		/// <summary>
		/// Dates before this get era and rokuyou only, and every holiday check is skipped.
		/// </summary>
		private static readonly DateTime SYUKUJITSU = new DateTime( 1948, 7, 20, 0, 0, 0 );
		//-> 法律第178号(昭和23年7月20日)から
		private static readonly DateTime FURIKAE = new DateTime( 1973, 7, 12, 0, 0, 0 );
		//-> 法律第33号(昭和48年7月12日)から
		private static JapaneseCalendar JC = new JapaneseCalendar();
		private static JapaneseLunisolarCalendar JLC = new JapaneseLunisolarCalendar();

		/// <summary>
		/// 春分の日(2150年まで)を返す。
		/// </summary>
		public static int Syunbun(int yy)
		{
			// Returns the March day number, or 99 outside 1948–2150 so that it matches no day.
			// (yy-1980)/4 is integer division and the int cast drops the fraction. For 2016 this
			// gives 20.8431 + 8.718984 − 9 = 20.56, so 20.
			if (yy <= 1947) return 99;
			if (yy <= 1979) return (int)(20.8357+0.242194*(yy-1980)-(yy-1983)/4);
			if (yy <= 2099) return (int)(20.8431+0.242194*(yy-1980)-(yy-1980)/4);
			if (yy <= 2150) return (int)(21.851+0.242194*(yy-1980)-(yy-1980)/4);
			return 99;
		}
		/// <summary>
		/// 秋分の日(2150年まで)を返す。
		/// </summary>
		public static int Syubun(int yy)
		{
			// Same scheme as Syunbun for the September day, again with 99 outside 1948–2150.
			if (yy <= 1947) return 99;
			if (yy <= 1979) return (int)(23.2588+0.242194*(yy-1980)-(yy-1983)/4);
			if (yy <= 2099) return (int)(23.2488+0.242194*(yy-1980)-(yy-1980)/4);
			if (yy <= 2150) return (int)(24.2488+0.242194*(yy-1980)-(yy-1980)/4);
			return 99;
		}
		/// <summary>
		/// 祝日か平日かを返す。
		/// </summary>
		public static DayInfo GetDayInfo(DateTime dt)
		{
			int yy = dt.Year;
			int mm = dt.Month;
			int dd = dt.Day;
			DayOfWeek week = dt.DayOfWeek;
			DayInfo di = new DayInfo();
			di.week = week;
			// Starts as an ordinary weekday. Era and rokuyou fields stay 0 or null when the date
			// is outside each calendar's range.
			di.holiday = DayInfo.HOLIDAY.WEEKDAY;
			// 和暦と六曜は各暦の範囲内の日だけ（六曜は1960年1月28日から2050年1月22日まで）
			if (dt >= JC.MinSupportedDateTime) {
				di.era = JC.GetEra( dt );
				// Enum.GetName gives null for an era number not listed in EraName.
				di.eraName = Enum.GetName( typeof( EraName ), di.era );
				di.eraYear = JC.GetYear( dt );
			}
			if (dt >= JLC.MinSupportedDateTime && dt <= JLC.MaxSupportedDateTime) {
				int mon = JLC.GetMonth( dt );
				int day = JLC.GetDayOfMonth( dt );
				// Moves back to day 1 of the lunisolar year, so that year and era can be used to
				// look up the leap month.
				DateTime dt2 = JLC.AddDays( dt, 1-JLC.GetDayOfYear(dt) );
				int leapMonth = JLC.GetLeapMonth( JLC.GetYear(dt2), JLC.GetEra(dt2) );
				// GetMonth counts a leap month as an extra month, so from the leap month on the
				// number is lowered by one. This gives the leap month the same number as the month
				// before it.
				if (leapMonth > 0 && mon - leapMonth >= 0) mon--;
				// Index into RokuyouName; lunisolar month 1 day 1 gives (1+1)%6 = 2, which is 先勝.
				di.rokuyou = (mon + day) % 6;
				di.rokuyouName = Enum.GetName( typeof( RokuyouName ), di.rokuyou );
			}

			if (dt < SYUKUJITSU) return di;
			switch (mm) {
			case 1:
				if (dd == 1) {
					// 1月1日
					di.holiday = DayInfo.HOLIDAY.SYUKUJITSU;
					di.name = "元日";
				} else {
					// (dd-1)/7 == 1 holds for days 8–14, so with the Monday test it picks the
					// second Monday; dd = 14 gives 13/7 = 1.
					if (yy >= 2000) {
						// 2000年以降は1月の第2月曜日
						if ((dd-1)/7 == 1 && week == DayOfWeek.Monday) {
							di.holiday = DayInfo.HOLIDAY.SYUKUJITSU;
							di.name = "成人の日";
						}
					} else {
						// 2000年以前は1月15日
						if (dd == 15) {
							di.holiday = DayInfo.HOLIDAY.SYUKUJITSU;
							di.name = "成人の日";
						}
					}
				}
				break;
			case 2:
				if (dd == 11) {
					// 2月11日
					if (yy >= 1967) {
						di.holiday = DayInfo.HOLIDAY.SYUKUJITSU;
						di.name = "建国記念の日";
					}
				} else {
					if (yy == 1989 && dd == 24) {
						// 1989年のみ
						di.holiday = DayInfo.HOLIDAY.SYUKUJITSU;
						di.name = "昭和天皇の大喪の礼";
					}
				}
				break;
			case 3:
				// 春分の日
				if (dd == Syunbun(yy)) {
					di.holiday = DayInfo.HOLIDAY.SYUKUJITSU;
					di.name = "春分の日";
				}
				break;
			case 4:
				if (dd == 29) {
					// 4月29日
					if (yy >= 2007) {
						// 2007年以降
						di.holiday = DayInfo.HOLIDAY.SYUKUJITSU;
						di.name = "昭和の日";
					} else {
						if (yy >= 1989) {
							// 1989年以降2006年まで
							di.holiday = DayInfo.HOLIDAY.SYUKUJITSU;
							di.name = "みどりの日";
						} else {
							// 1989年まで
							di.holiday = DayInfo.HOLIDAY.SYUKUJITSU;
							di.name = "天皇誕生日";
						}
					}
				} else {
					if (yy == 1959 && dd == 10) {
						// 1959年のみ
						di.holiday = DayInfo.HOLIDAY.SYUKUJITSU;
						di.name = "皇太子明仁親王の結婚の儀";
					}
				}
				break;
			case 5:
				if (dd == 3) {
					// 5月3日
					di.holiday = DayInfo.HOLIDAY.SYUKUJITSU;
					di.name = "憲法記念日";
				} else if (dd == 4) {
					// 5月4日
					if (yy >= 2007) {
						// 2007年以降
						di.holiday = DayInfo.HOLIDAY.SYUKUJITSU;
						di.name = "みどりの日";
					} else {
						// DayOfWeek runs from Sunday = 0 to Saturday = 6, so this covers Tuesday
						// to Saturday.
						if (yy >= 1986 && week >= DayOfWeek.Tuesday) {
							// 1986年以降2006年まで
							// 火、水、木、金、土
							di.holiday = DayInfo.HOLIDAY.HOLIDAY;
							di.name = "国民の休日";
						}
					}
				} else if (dd == 5) {
					// 5月5日
					di.holiday = DayInfo.HOLIDAY.SYUKUJITSU;
					di.name = "こどもの日";
				} else if (dd == 6) {
					// 5月6日
					if (yy >= 2007 && (week == DayOfWeek.Tuesday || week == DayOfWeek.Wednesday)) {
						// 2007年以降
						// 火、水
						di.holiday = DayInfo.HOLIDAY.C_HOLIDAY;
						di.name = "振替休日";
					}
				}
				break;
			case 6:
				if (yy == 1993 && dd == 9) {
					// 1993年のみ
					di.holiday = DayInfo.HOLIDAY.SYUKUJITSU;
					di.name = "皇太子徳仁親王の結婚の儀";
				}
				break;
			case 7:
				if (yy >= 2003) {
					// (dd-1)/7 == 2 selects days 15–21, which with the Monday test is the third
					// Monday.
					if ((dd-1)/7 == 2 && week == DayOfWeek.Monday) {
						// 2003年以降の7月の第3月曜日
						di.holiday = DayInfo.HOLIDAY.SYUKUJITSU;
						di.name = "海の日";
					}
				} else {
					if (yy >= 1996) {
						// 1996年以降2002年まで
						if (dd == 20) {
							di.holiday = DayInfo.HOLIDAY.SYUKUJITSU;
							di.name = "海の日";
						}
					}
				}
				break;
			case 9:
				// The early return keeps the equinox name and skips the Monday substitute pass
				// below.
				if (dd == Syubun(yy)) {
					// 秋分の日
					di.holiday = DayInfo.HOLIDAY.SYUKUJITSU;
					di.name = "秋分の日";
					return di;
				}
				if (yy >= 2003) {
					// 2003年以降
					if ((dd-1)/7 == 2 && week == DayOfWeek.Monday) {
						di.holiday = DayInfo.HOLIDAY.SYUKUJITSU;
						di.name = "敬老の日";
					} else if (week == DayOfWeek.Tuesday && dd == Syubun(yy)-1) {
						// 火曜日、かつ、秋分の前日
						di.holiday = DayInfo.HOLIDAY.HOLIDAY;
						di.name = "国民の休日";
					}
				} else {
					if (yy >= 1966) {
						// 1966年以降2002年まで
						if (dd == 15) {
							di.holiday = DayInfo.HOLIDAY.SYUKUJITSU;
							di.name = "敬老の日";
						}
					}
				}
				break;
			case 10:
				if (yy >= 2000) {
					// 2000年以降
					if ((dd-1)/7 == 1 && week == DayOfWeek.Monday) {
						// 10月の第2月曜日
						di.holiday = DayInfo.HOLIDAY.SYUKUJITSU;
						di.name = "体育の日";
					}
				} else {
					if (yy >= 1966) {
						// 1966年以降1999年まで
						if (dd == 10) {
							di.holiday = DayInfo.HOLIDAY.SYUKUJITSU;
							di.name = "体育の日";
						}
					}
				}
				break;
			case 11:
				if (dd == 3) {
					// 11月3日
					di.holiday = DayInfo.HOLIDAY.SYUKUJITSU;
					di.name = "文化の日";
				} else if (dd == 23) {
					// 11月23日
					di.holiday = DayInfo.HOLIDAY.SYUKUJITSU;
					di.name = "勤労感謝の日";
				} else {
					if (yy == 1990 && dd == 12) {
						// 1990年のみ
						di.holiday = DayInfo.HOLIDAY.SYUKUJITSU;
						di.name = "即位礼正殿の儀";
					}
				}
				break;
			case 12:
				if (dd == 23) {
					// 12月23日
					if (yy >= 1989) {
						// 1989年以降
						di.holiday = DayInfo.HOLIDAY.SYUKUJITSU;
						di.name = "天皇誕生日";
					}
				}
				break;
			}
			// Only a Monday that matched nothing, or matched 国民の休日, is checked. The recursive call
			// looks at the Sunday, which is never a Monday, so recursion stops after one level.
			if ((di.holiday == DayInfo.HOLIDAY.WEEKDAY || di.holiday == DayInfo.HOLIDAY.HOLIDAY) && week == DayOfWeek.Monday) {
				// Substitute holidays apply only from FURIKAE on.
				if (dt >= FURIKAE) {
					// 法律第33号(昭和48年7月12日)から
					if (GetDayInfo( dt.AddDays( -1 ) ).holiday == DayInfo.HOLIDAY.SYUKUJITSU) {
						di.holiday = DayInfo.HOLIDAY.C_HOLIDAY;
						di.name = "振替休日";
					}
				}
			}
			return di;
		}
		/// <summary>
		/// Result of GetDayInfo: holiday is a weekday, 国民の休日, 振替休日 or a named national holiday, and
		/// name is set for every non-weekday. rokuyouName stays null when rokuyou was not computed.
		/// </summary>
		public struct DayInfo
		{
			public HOLIDAY holiday;
			public DayOfWeek week;
			public string name;
			public int era, eraYear;
			public string eraName;
			public int rokuyou;
			public string rokuyouName;
			public enum HOLIDAY {WEEKDAY, HOLIDAY, C_HOLIDAY, SYUKUJITSU}
		}
		/// <summary>
		/// Values match the era numbers JapaneseCalendar.GetEra returns.
		/// </summary>
		private enum EraName {明治 = 1, 大正 = 2, 昭和 = 3, 平成 = 4}
		/// <summary>
		/// Order follows the (month+day)%6 index.
		/// </summary>
		private enum RokuyouName {大安, 赤口, 先勝, 友引, 先負, 仏滅}
	}
}
