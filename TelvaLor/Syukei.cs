/*
 * Builds money summaries from the ListUchiwake entries of a YskData document. Each entry has an
 * integer Date, a signed Money amount and a Bunrui text. Every method filters the entries by a
 * date range, by sign and sometimes by category, then sums the Money values. Positive amounts are
 * reported as plus, and negative amounts as minus, turned into a positive magnitude. Total chains
 * day balances together, and the Syukei* methods return one YskSyukeiData row per month, per day
 * or per category, keeping no state between calls.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using FenriRix;

namespace TelvaLor {
    public class Syukei {

        /// <summary>
        /// Gives the running balance by summing every entry dated on or before the given day, with
        /// no lower bound, so entries from earlier years count too. An empty list gives 0.
        /// </summary>
        public static long Total(YskData doc, int year,int month,int day) {
            int date = YtMisc.MakeDate(year, month, day);
            return (from u in doc.ListUchiwake
                    where u.Date <= date
                    select u.Money).Sum();
        }

        public static void Total(YskData doc, int year, int month, int day, out long prev, out long plus, out long minus, out long zan) {
            int date = YtMisc.MakeDate(year, month, day);
            // Stepping back through DateTime rolls over months and years correctly, so prev is the
            // balance at the end of the previous day. For example, day 1 of month 3 becomes the
            // last day of month 2. new DateTime throws for an impossible day such as day 31 of
            // month 4.
            DateTime tdt = new DateTime(year, month, day);
            tdt = tdt.AddDays(-1);
            prev = Total(doc, tdt.Year, tdt.Month, tdt.Day);
            plus = (from u in doc.ListUchiwake
                    where u.Date == date && u.Money > 0
                    select u.Money).Sum();
            minus = (from u in doc.ListUchiwake
                    where u.Date == date && u.Money < 0
                    select u.Money).Sum();
            // The negative sum becomes a magnitude, so zan = prev + plus - minus works out equal
            // to Total for the same day. For example, prev 1000, plus 300 and entries of -200 and
            // -50 give minus 250 and zan 1050.
            minus = Math.Abs(minus);
            zan = prev + plus - minus;
        }

        /// <summary>
        /// Gives the month's plus and minus only, with no balance carried in from earlier days.
        /// </summary>
        public static void MonthTotal(YskData doc, int year, int month, out long plus, out long minus) {
            int dateMin = YtMisc.MakeDate(year, month, 1);
            // Day 99 is past any real day, so the inclusive range starting at day 1 covers the
            // whole month, provided MakeDate's values order by day.
            int dateMax = YtMisc.MakeDate(year, month, 99);

            plus = (from u in doc.ListUchiwake
                    where u.Date >= dateMin && u.Date <= dateMax && u.Money > 0
                    select u.Money).Sum();
            minus = (from u in doc.ListUchiwake
                    where u.Date >= dateMin && u.Date <= dateMax && u.Money < 0
                     select u.Money).Sum();
            minus = Math.Abs(minus);
        }

        /// <summary>
        /// Returns exactly 12 rows, for months 1 through 12 in order, with Day left unset. A month
        /// with no entries gets zeros.
        /// </summary>
        public static List<YskSyukeiData> SyukeiYear(YskData doc, int year) {
            List<YskSyukeiData> tar = new List<YskSyukeiData>();
            for (int i = 0; i < 12; i++) {
                YskSyukeiData ssd = new YskSyukeiData();
                ssd.Year = year;
                ssd.Month = i+1;

                int dateMin = YtMisc.MakeDate(ssd.Year, ssd.Month, 1);
                int dateMax = YtMisc.MakeDate(ssd.Year, ssd.Month, 99);
                ssd.MoneyPlus = (from u in doc.ListUchiwake
                                where u.Date >= dateMin && u.Date <= dateMax && u.Money > 0
                                select u.Money).Sum();
                ssd.MoneyMinus = (from u in doc.ListUchiwake
                                  where u.Date >= dateMin && u.Date <= dateMax && u.Money < 0
                                  select u.Money).Sum();
                ssd.MoneyMinus = Math.Abs(ssd.MoneyMinus);
                tar.Add(ssd);
            }
            return tar;
        }

        public static List<YskSyukeiData> SyukeiYearMonth(YskData doc, int year, int month) {
            List<YskSyukeiData> tar = new List<YskSyukeiData>();
            DateTime dtTmp = new DateTime(year, month, 1);
            // The month's last day is found as the first day, plus one month, minus one day. For
            // example, month 2 of a leap year gives 29, so there is one row per calendar day.
            dtTmp = dtTmp.AddMonths(1).AddDays(-1);
            int nDays = dtTmp.Day;

            for (int i=0;i<nDays;i++) {
                YskSyukeiData ssd = new YskSyukeiData();
                ssd.Year = year;
                ssd.Month = month;
                ssd.Day = i + 1;
                DateTime dt = new DateTime(ssd.Year, ssd.Month, ssd.Day);
                ssd.DayInfo = DayInfomation.GetDayInfo(dt);

                // Each row matches its date exactly, so it holds only that day's movement and no
                // running balance.
                int date = YtMisc.MakeDate(ssd.Year, ssd.Month, ssd.Day);
                ssd.MoneyPlus = (from u in doc.ListUchiwake
                                 where u.Date == date && u.Money > 0
                                 select u.Money).Sum();
                ssd.MoneyMinus = (from u in doc.ListUchiwake
                                  where u.Date == date && u.Money < 0
                                  select u.Money).Sum();
                ssd.MoneyMinus = Math.Abs(ssd.MoneyMinus);
                tar.Add(ssd);
            }

            return tar;
        }

        /// <summary>
        /// Rows are grouped by category first and then by month, so the row for a category at
        /// position c and month m sits at index c * 12 + m - 1. With no used categories, an empty
        /// list is returned.
        /// </summary>
        public static List<YskSyukeiData> SyukeiYearBunrui(YskData doc, int year) {
            List<YskUseBunrui> yubList = doc.GetUsedBunrui();
            List<YskSyukeiData> tar = new List<YskSyukeiData>();
            if (yubList.Count==0) {
                return tar;
            }

            foreach (YskUseBunrui yub in yubList) {
                string bunruiText = yub.Name;
                // The empty category is matched against entries whose Bunrui is "", while
                // ssd.Bunrui still receives yub.Name for display.
                if (yub.IsEmpty) {
                    bunruiText = "";
                }
                for (int i = 0; i < 12; i++) {
                    YskSyukeiData ssd = new YskSyukeiData();
                    ssd.Bunrui = yub.Name;
                    ssd.Year = year;
                    ssd.Month = i + 1;

                    int dateMin = YtMisc.MakeDate(ssd.Year, ssd.Month, 1);
                    int dateMax = YtMisc.MakeDate(ssd.Year, ssd.Month, 99);
                    ssd.MoneyPlus = (from u in doc.ListUchiwake
                                     where u.Bunrui == bunruiText && u.Date >= dateMin && u.Date <= dateMax && u.Money > 0
                                     select u.Money).Sum();
                    ssd.MoneyMinus = (from u in doc.ListUchiwake
                                      where u.Bunrui == bunruiText && u.Date >= dateMin && u.Date <= dateMax && u.Money < 0
                                      select u.Money).Sum();
                    ssd.MoneyMinus = Math.Abs(ssd.MoneyMinus);
                    tar.Add(ssd);
                }

            }

            return tar;
        }

        public static List<YskSyukeiData> SyukeiYearBunruiTotalOnly(YskData doc, int year) {
            List<YskUseBunrui> yubList = doc.GetUsedBunrui();
            List<YskSyukeiData> tar = new List<YskSyukeiData>();
            if (yubList.Count==0) {
                return tar;
            }

            // Here the bounds are computed inline as year * 10000 + month * 100 + day. For
            // example, year 30 gives 300101 to 301231. The range is meaningful only if entry dates
            // use this same encoding.
            int dateMin = year * 10000 + 100 + 1;
            int dateMax = year * 10000 + 1200 + 31;
            foreach (YskUseBunrui yub in yubList) {
                string bunruiText = yub.Name;
                if (yub.IsEmpty) {
                    bunruiText = "";
                }
                // These rows cover the whole year per category, so Month and Day stay unset.
                YskSyukeiData ssd = new YskSyukeiData();
                ssd.Bunrui = yub.Name;
                ssd.Year = year;
                ssd.MoneyPlus = (from u in doc.ListUchiwake
                                 where u.Bunrui == bunruiText && u.Date >= dateMin && u.Date <= dateMax && u.Money > 0
                                 select u.Money).Sum();
                ssd.MoneyMinus = (from u in doc.ListUchiwake
                                  where u.Bunrui == bunruiText && u.Date >= dateMin && u.Date <= dateMax && u.Money < 0
                                  select u.Money).Sum();
                ssd.MoneyMinus = Math.Abs(ssd.MoneyMinus);
                tar.Add(ssd);
            }

            return tar;
        }


        /// <summary>
        /// Returns categories × days-in-month rows, grouped by category first and then by day 1
        /// onward, each with its DayInfo.
        /// </summary>
        public static List<YskSyukeiData> SyukeiYearMonthBunrui(YskData doc, int year, int month) {
            List<YskUseBunrui> yubList = doc.GetUsedBunrui();
            List<YskSyukeiData> tar = new List<YskSyukeiData>();
            if (yubList.Count==0) {
                return tar;
            }

            DateTime dtTmp = new DateTime(year, month, 1);
            dtTmp = dtTmp.AddMonths(1).AddDays(-1);
            int nDays = dtTmp.Day;
            foreach (YskUseBunrui yub in yubList) {
                string bunruiText = yub.Name;
                if (yub.IsEmpty) {
                    bunruiText = "";
                }

                // nDays is computed once before the loop, since every category shares the same
                // month length.
                for (int i = 0; i < nDays; i++) {
                    YskSyukeiData ssd = new YskSyukeiData();
                    ssd.Bunrui = yub.Name;
                    ssd.Year = year;
                    ssd.Month = month;
                    ssd.Day = i + 1;
                    DateTime dt = new DateTime(ssd.Year, ssd.Month, ssd.Day);
                    ssd.DayInfo = DayInfomation.GetDayInfo(dt);

                    int date = YtMisc.MakeDate(ssd.Year, ssd.Month, ssd.Day);
                    ssd.MoneyPlus = (from u in doc.ListUchiwake
                                     where u.Bunrui == bunruiText && u.Date == date && u.Money > 0
                                     select u.Money).Sum();
                    ssd.MoneyMinus = (from u in doc.ListUchiwake
                                      where u.Bunrui == bunruiText && u.Date == date && u.Money < 0
                                      select u.Money).Sum();
                    ssd.MoneyMinus = Math.Abs(ssd.MoneyMinus);
                    tar.Add(ssd);
                }

            }

            return tar;
        }

        /// <summary>
        /// Returns one row per category with the month's totals, leaving Day unset.
        /// </summary>
        public static List<YskSyukeiData> SyukeiYearMonthBunruiTotalOnly(YskData doc, int year, int month) {
            List<YskUseBunrui> yubList = doc.GetUsedBunrui();
            List<YskSyukeiData> tar = new List<YskSyukeiData>();
            if (yubList.Count==0) {
                return tar;
            }

            int dateMin = year * 10000 + month * 100 + 1;
            // Day 99 again serves as an upper bound past any real day. For example, year 30, month
            // 4 gives 300401 to 300499.
            int dateMax = year * 10000 + month * 100 + 99;
            foreach (YskUseBunrui yub in yubList) {
                string bunruiText = yub.Name;
                if (yub.IsEmpty) {
                    bunruiText = "";
                }

                YskSyukeiData ssd = new YskSyukeiData();
                ssd.Bunrui = yub.Name;
                ssd.Year = year;
                ssd.Month = month;
                ssd.MoneyPlus = (from u in doc.ListUchiwake
                                 where u.Bunrui == bunruiText && u.Date >= dateMin && u.Date <= dateMax && u.Money > 0
                                 select u.Money).Sum();
                ssd.MoneyMinus = (from u in doc.ListUchiwake
                                  where u.Bunrui == bunruiText && u.Date >= dateMin && u.Date <= dateMax && u.Money < 0
                                  select u.Money).Sum();
                ssd.MoneyMinus = Math.Abs(ssd.MoneyMinus);
                tar.Add(ssd);
            }

            return tar;
        }


    }
}
