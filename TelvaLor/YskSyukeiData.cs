/*
 * Holds one tallied record: a category string, a date split into year, month and day, that day's
 * holiday, weekday and name details, and separate income and outgoing totals as 64-bit values.
 * Each field is read and written through a plain property with no checks. The constructor runs
 * Clear, so a new instance starts with an empty category, date 0/0/0 and both totals at zero.
 */
using System;
using FenriRix;

namespace TelvaLor
{
    public class YskSyukeiData
    {
        private string bunrui;

        private int year;

        private int month;

        private int day;

        private FenriRix.DayInfomation.DayInfo dayInfo;

        /// <summary>
        /// Kept apart from moneyMinus so income and spending are held separately; nothing here nets
        /// them together.
        /// </summary>
        private long moneyPlus;

        private long moneyMinus;

        public string Bunrui
        {
            get
            {
                return bunrui;
            }
            set
            {
                bunrui = value;
            }
        }

        public int Year
        {
            get
            {
                return year;
            }
            set
            {
                year = value;
            }
        }

        public int Month
        {
            get
            {
                return month;
            }
            set
            {
                month = value;
            }
        }

        public int Day
        {
            get
            {
                return day;
            }
            set
            {
                day = value;
            }
        }

        public FenriRix.DayInfomation.DayInfo DayInfo
        {
            get
            {
                return dayInfo;
            }
            set
            {
                dayInfo = value;
            }
        }

        public long MoneyPlus
        {
            get
            {
                return moneyPlus;
            }
            set
            {
                moneyPlus = value;
            }
        }

        public long MoneyMinus
        {
            get
            {
                return moneyMinus;
            }
            set
            {
                moneyMinus = value;
            }
        }

        public YskSyukeiData()
        {
            this.Clear();
        }

        ~YskSyukeiData()
        {
            this.Clear();
        }

        public void Clear()
        {
            this.bunrui = "";
            this.year = 0;
            this.month = 0;
            this.day = 0;
            // Clear sets dayInfo's members one by one, so after a reset the day reads as a weekday
            // falling on Sunday, even though 0/0/0 is no real date.
            this.dayInfo.holiday = FenriRix.DayInfomation.DayInfo.HOLIDAY.WEEKDAY;
            this.dayInfo.week = DayOfWeek.Sunday;
            this.dayInfo.name = "";
            this.moneyPlus = 0;
            this.moneyMinus = 0;
        }
    }
}
