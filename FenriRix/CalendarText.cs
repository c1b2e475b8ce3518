/*
 * Holds one mutable calendar entry: a date, a main text, a second text, two marks, a flag and a
 * flag theme number. Each constructor sets the values it is given. Any it isn't given default to
 * "" for the second text and false for the marks and flag. FlagTheme is always 0 after
 * construction and can only be changed through its property.
 */
using System;

namespace FenriRix 
{
    public class CalendarText
    {
        private DateTime date;
        private string text;
        private string text2;
        private bool mark1;
        private bool mark2;
        private bool flag;

        public DateTime Date
        {
            get { return date; }
            set { date = value; }
        }

        public string Text
        {
            get { return text; }
            set { text = value; }
        }

        public string Text2
        {
            get { return text2; }
            set { text2 = value; }
        }

        public bool Mark1
        {
            get { return mark1; }
            set { mark1 = value; }
        }

        public bool Mark2
        {
            get { return mark2; }
            set { mark2 = value; }
        }

        public bool Flag
        {
            get { return flag; }
            set { flag = value; }
        }

        /// <summary>
        /// No constructor takes a theme, and each one sets it back to 0, so the only way to set it
        /// is the FlagTheme property.
        /// </summary>
        private int flagTheme = 0;

        public int FlagTheme
        {
            get { return flagTheme; }
            set { flagTheme = value; }
        }

        /// <summary>
        /// Text is stored as given and may be null, but Text2 starts as "", not null.
        /// </summary>
        public CalendarText(DateTime dt, string txt)
        {
            date = dt;
            text = txt;
            text2 = "";
            mark1 = false;
            mark2 = false;
            flag = false;
            flagTheme = 0;
        }

        public CalendarText(DateTime dt, string txt, string txt2)
        {
            date = dt;
            text = txt;
            text2 = txt2;
            mark1 = false;
            mark2 = false;
            flag = false;
            flagTheme = 0;
        }

        public CalendarText(DateTime dt, string txt, bool mk1, bool mk2)
        {
            date = dt;
            text = txt;
            text2 = "";
            mark1 = mk1;
            mark2 = mk2;
            flag = false;
            flagTheme = 0;
        }

        public CalendarText(DateTime dt, string txt, string txt2, bool mk1, bool mk2)
        {
            date = dt;
            text = txt;
            text2 = txt2;
            mark1 = mk1;
            mark2 = mk2;
            flag = false;
            flagTheme = 0;
        }

        /// <summary>
        /// The flag parameter has the same name as the field, so this.flag is needed to set the
        /// field rather than the parameter.
        /// </summary>
        public CalendarText(DateTime dt, string txt, bool mk1, bool mk2, bool flag)
        {
            date = dt;
            text = txt;
            text2 = "";
            mark1 = mk1;
            mark2 = mk2;
            this.flag = flag;
            flagTheme = 0;
        }

        /// <summary>
        /// This is the only constructor that takes every value except the flag theme.
        /// </summary>
        public CalendarText(DateTime dt, string txt, string txt2, bool mk1, bool mk2, bool flag)
        {
            date = dt;
            text = txt;
            text2 = txt2;
            mark1 = mk1;
            mark2 = mk2;
            this.flag = flag;
            flagTheme = 0;
        }
    }
}
