using System;

namespace FenriRix
{
	/// <summary>
	/// 日付変換などの雑多な処理
	/// 日付は int の year*10000 + month*100 + day で表す。
	/// </summary>
	public class YtMisc
	{
		/// <summary>
		/// DateTime を int の日付にする
		/// </summary>
		public static int ConvDate(DateTime dt)
		{
			return MakeDate(dt.Year, dt.Month, dt.Day);
		}

		/// <summary>
		/// int の日付を DateTime にする
		/// </summary>
		public static DateTime ConvDate(int date)
		{
			return new DateTime(GetYear(date), GetMonth(date), GetDay(date));
		}

		/// <summary>
		/// 年月日から int の日付を作る（範囲の検査はしないので、日に 99 を渡せば月末より後の上限になる）
		/// </summary>
		public static int MakeDate(int year, int month, int day)
		{
			return year * 10000 + month * 100 + day;
		}

		/// <summary> 年を取り出す </summary>
		public static int GetYear(int date)
		{
			return date / 10000;
		}

		/// <summary> 月を取り出す </summary>
		public static int GetMonth(int date)
		{
			return date / 100 % 100;
		}

		/// <summary> 日を取り出す </summary>
		public static int GetDay(int date)
		{
			return date % 100;
		}
	}
}
