/*
 * A Windows Forms user control that paints a six-week month grid, two small grids for the
 * neighbouring months, and big month and year labels, and lets the user move a cell cursor with
 * the mouse or the keyboard. Its state is the shown year and month, the cursor column and row, and
 * the first grid date dtStart. Navigation, key presses, clicks, SetDate and InvalidEndColumn all
 * go through RefreshData. RefreshData recomputes dtStart, raises ShowAnotherMonth, and calls
 * RefreshCalendar, which lays out the labels, sizes the cells and invalidates the three picture
 * boxes. The main paint handler then draws the cells, holiday texts, the ListText entries and the
 * cursor. It also records the first and last cells of the shown month, which IsPrevMonth and
 * IsNextMonth compare against. Nothing is computed until the Load handler has set the current
 * month and the loaded flag.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace FenriRix
{
	/// <summary>
	/// カレンダー（グラフィック処理）
	/// </summary>
	public class Calendar : UserControl
	{
		/// <summary>
		/// テーマ
		/// </summary>
		public enum THEME
		{ 
			/// <summary> 標準 </summary>
			STANDARD,
			/// <summary> 青 </summary>
			BLUE,
			/// <summary> 緑 </summary>
            GREEN,
            /// <summary> 赤 </summary>
            RED,
            /// <summary> 黄色 </summary>
            YELLOW,
            /// <summary> オレンジ </summary>
            ORANGE,
            /// <summary> 紫 </summary>
            PURPLE,
			/// <summary> 茶 </summary>
			BROWN,
			/// <summary> 灰色 </summary>
			GRAY
		 };
		/// <summary> テーマ </summary>
		THEME theme = THEME.STANDARD;

		/// <summary> 表示中の年 </summary>
		int showYear = 0;
		/// <summary> 表示中の月 </summary>
		int showMonth = 0;

		/// <summary> １セル幅 </summary>
		int oneColWidth = 0;
		/// <summary> １セル高 </summary>
		int oneRowHeight = 0;

		/// <summary> 年ラベル位置（標準位置） </summary>
		int labelYearY = 0;
		/// <summary> 英語表示ラベル位置（標準位置） </summary>
		int labelEnglishY = 0;

		/// <summary> カレンダーのカーソル色 </summary>
		private Color cursorColor = Color.FromArgb(64, SystemColors.MenuHighlight);
		/// <summary> カーソルの位置（列）</summary>
		int cursorCol = -1;
		/// <summary> カーソルの位置（行）</summary>
		int cursorRow = -1;

		/// <summary> 月に属するセルの位置：最初のセルの位置（列） </summary>
		int minMonthCol = 0;
		/// <summary> 月に属するセルの位置：最初のセルの位置（行） </summary>
		int minMonthRow = 0;
		/// <summary> 月に属するセルの位置：最後のセルの位置（列） </summary>
		int maxMonthCol = 0;
		/// <summary> 月に属するセルの位置：最後のセルの位置（行） </summary>
		int maxMonthRow = 0;

		/// <summary> 先頭の日付 </summary>
		DateTime dtStart = DateTime.Now;

		/// <summary> 追加テキスト </summary>
		List<CalendarText> listText = new List<CalendarText>();

		/// <summary> ロード完了済み </summary>
		bool loaded = false;

		/// <summary> 追加テキストのスタイル：２行に分けて表示するスタイルか </summary>
		bool modeTwoLine = false;

		/// <summary> 追加テキスト色 </summary>
		private Brush brushText = new SolidBrush(OrangeColor);
		/// <summary> 追加テキスト色 </summary>
		private Brush brushText1 = new SolidBrush(BlueColor);
		/// <summary> 追加テキスト色 </summary>
		private Brush brushText2 = new SolidBrush(RedColor);
		/// <summary> 追加テキストにつくマーク色 </summary>
		private Brush brushMark1 = new SolidBrush(BlueColor);
		/// <summary> 追加テキストにつくマーク色 </summary>
		private Brush brushMark2 = new SolidBrush(RedColor);
		/// <summary> 表示していない月の文字色 </summary>
		private Brush brushNotShowMonthGray = Brushes.LightGray;
		/// <summary> 追加テキストフォント </summary>
		private Font fontText = new Font(FontFace, 9, FontStyle.Bold);
		/// <summary>
		/// Font for both lines of extra text when ModeTwoLine is on; FontText is used only in
		/// single-line mode.
		/// </summary>
		private Font fontText2 = new Font(FontFace, 9, FontStyle.Bold);
		/// <summary>
		/// Glyphs drawn in a cell's top-right corner when a CalendarText has Mark1 or Mark2 set;
		/// mark 2 is drawn 8 px below mark 1.
		/// </summary>
		private string stringMark1 = "●";
        private string stringMark2 = "●";

		/// <summary> 最終行で表示しない列 </summary>
		int invalidEndColumn = 0;

		/// <summary> 日曜の文字色 </summary>
		private Brush brushSunday = new SolidBrush(RedColor);
		/// <summary> 土曜の文字色 </summary>
		private Brush brushSaturday = new SolidBrush(BlueColor);
		/// <summary> 曜日表示の文字色 </summary>
		private Brush brushDayString = Brushes.Gray;
		/// <summary> 今日を囲む枠色 </summary>
		private Pen penToday = new Pen(OrangeColor, 2);

		/// <summary>
		/// Designer container released in Dispose; the child controls below are created and wired
		/// to their handlers in InitializeComponent.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private PictureBox pictureBoxPrev;
		private PictureBox pictureBoxNext;
		/// <summary>
		/// Main grid surface. All main-grid cell coordinates in this class are relative to it, with
		/// cells starting 17 px down, below the weekday header.
		/// </summary>
		private PictureBox pictureBoxMain;
		private Label labelPrev;
		private Label labelNext;
		private Label labelMonth;
		private Label labelYear;
		private Label labelEnglish;

		/// <summary>
		/// ダブルクリックかエンターキー押下時のイベント
		/// </summary>
		public event EventDoubleClickOrEnter DblclkOrEnter;

		/// <summary>
		/// 月の切り替わりイベント
		/// </summary>
		public event EventShowAnotherMonth ShowAnotherMonth;

		/// <summary>
		/// カーソル移動時イベント
		/// </summary>
		public event EventHandler CursorMove;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public Calendar()
		{
			// Creates the child controls and hooks Load and Resize. A Resize raised before Load is
			// ignored, because RefreshData returns early while loaded is false.
			InitializeComponent();
		}

		/// <summary>
		/// ロード時
		/// </summary>
		private void Calendar_Load(object sender, EventArgs e)
		{
            // These backgrounds are made transparent so the theme colour that SetTheme puts on the
            // control itself shows through; labelMonth is left out and keeps its dark designer
            // background.
            pictureBoxPrev.BackColor = Color.Transparent;
            pictureBoxNext.BackColor = Color.Transparent;
			pictureBoxMain.BackColor = Color.Transparent;
            labelPrev.BackColor = Color.Transparent;
            labelNext.BackColor = Color.Transparent;
            labelYear.BackColor = Color.Transparent;
            labelEnglish.BackColor = Color.Transparent;

            SetTheme();

			// 今の年月
			DateTime dt = DateTime.Now;

			// Starts on the current month. The cursor stays at -1 until the first paint finds
			// today's cell.
			showYear = dt.Year;
			showMonth = dt.Month;

			// 年月ラベル位置（標準位置）
			labelYearY = labelYear.Location.Y;
			// The designer Y positions are kept because RefreshCalendar puts the year and English
			// labels back at these heights on every refresh, whatever a resize has done to them.
			labelEnglishY = labelEnglish.Location.Y;

			// Must be set before RefreshData, which does nothing while it is false.
			loaded = true;

			// 更新して終わり
			RefreshData();
		}
		/// <summary>
		/// テーマ設定
		/// </summary>
		public THEME Theme
		{
			get { return theme; }
			// Only recolours the control background and the out-of-month brush. Flag images follow
			// the new theme at the next paint of the grid.
			set { theme = value; SetTheme(); }
		}
		/// <summary>
		/// テーマの色設定
		/// </summary>
		void SetTheme()
		{
			this.BackColor = GetThemeColor( theme );

			// Purple and brown use a lighter grey (232, 232, 232) for days outside the shown
			// month; every other theme uses LightGray.
			if( theme == THEME.PURPLE || theme == THEME.BROWN )
				brushNotShowMonthGray = new SolidBrush(Color.FromArgb(255, 232, 232, 232));
			else
				brushNotShowMonthGray = Brushes.LightGray;
		}

		/// <summary>
		/// 現在表示している年
		/// </summary>
		public int ShowYear
		{
			get { return showYear; }
		}
		/// <summary>
		/// 現在表示している月
		/// </summary>
		public int ShowMonth
		{
			get { return showMonth; }
		}

		/// <summary>
		/// テーマごとの色を取得
		/// </summary>
		public Color GetThemeColor( THEME tm )
		{
			// STANDARD, and any value not listed below, keeps the system window colour.
			Color ret = SystemColors.Window;

			if (tm == THEME.BLUE)
				ret = Color.FromArgb(255, 227, 239, 252);
			else if (tm == THEME.GREEN)
				ret = Color.FromArgb(255, 227, 251, 227);
            else if (tm == THEME.RED)
                ret = Color.FromArgb(255, 248, 227, 224);
            else if (tm == THEME.YELLOW)
                ret = Color.FromArgb(255, 255, 254, 206);
            else if (tm == THEME.ORANGE)
                ret = Color.FromArgb(255, 249, 227, 208);
            else if (tm == THEME.PURPLE)
                ret = Color.FromArgb(255, 224, 211, 249);
            else if (tm == THEME.BROWN)
                ret = Color.FromArgb(255, 221, 212, 205);
			else if (tm == THEME.GRAY)
				ret = Color.FromArgb(255, 240, 240, 240);

			return ret;
		}

		/// <summary>
		/// 追加されたテキストのリストアクセサ
		/// </summary>
		public List<CalendarText> ListText
		{
			// The list itself is returned, so callers add or remove entries directly. Changes
			// appear at the next repaint of the grid, for example after RefreshData.
			get { return listText; }
		}

		/// <summary>
		/// カーソル位置の日付（読み取り専用）
		/// </summary>
		public DateTime GetCursorDate()
		{
			// The date comes from dtStart, which RefreshData and pictureBoxMain_Paint set from the
			// shown month.
			return GetDateTime(cursorCol, cursorRow);
		}
		/// <summary>
		/// 選択中のセルの日付
		/// </summary>
		public DateTime SelectedDate
		{
			// Reading maps the cursor cell through dtStart. Setting calls SetDate, which switches
			// the shown month to the date's month and moves the cursor onto it.
			get { return GetDateTime(cursorCol, cursorRow); }
			set { SetDate(value); }
		}

		/// <summary>
		/// 指定した列・行のセルの座標を取得する。
		/// </summary>
		public Rectangle GetRectangleColRow(int col, int row)
		{
			// Columns 0–6 and rows 0–5 are valid; anything else yields an empty rectangle at the
			// origin.
			if (col < 0 || col > 6 || row < 0 || row > 5)
				return new Rectangle(0, 0, 0, 0);

			// Uses the same cell geometry as the paint code: each cell plus its 1 px grid line is
			// oneColWidth + 1 wide, with a 1 px left margin and 17 px above for the header. With
			// 112 x 72 cells, column 2 row 1 starts at (227, 90).
			Rectangle rc = new Rectangle(
				col * (oneColWidth + 1) + 1,
				row * (oneRowHeight + 1) + 17,
				oneColWidth,
				oneRowHeight);

			// Converts from pictureBoxMain coordinates to this control's client coordinates
			// through screen space, because the main box sits below the labels.
			rc = pictureBoxMain.RectangleToScreen(rc);

			return this.RectangleToClient(rc);
		}

		/// <summary>
		/// 選択中のセルの表示座標その１
		/// </summary>
		public Rectangle SelectedCellBounds
		{
			get
			{
				// Same computation as GetRectangleColRow but without its range check. While the
				// cursor is still -1, the rectangle lies left of and above the first cell.
				Rectangle rc = new Rectangle(
					cursorCol * (oneColWidth + 1) + 1,
					cursorRow * (oneRowHeight + 1) + 17,
					oneColWidth,
					oneRowHeight);

				rc = pictureBoxMain.RectangleToScreen(rc);

				return this.RectangleToClient(rc);
			}
		}

		/// <summary>
		/// 表示している月の開始日付（読み取り専用）
		/// </summary>
		public DateTime ShowMonthStartDay
		{
			get
			{
				return new DateTime(showYear, showMonth, 1);
			}
		}

		/// <summary>
		/// 表示している月の終了日付（読み取り専用）
		/// </summary>
		public DateTime ShowMonthEndDay
		{
			get
			{
				DateTime dt = new DateTime( showYear, showMonth, 1 );
				// Day 1 plus one month, minus one day, gives the month's last day, e.g. 28 or 29
				// for February.
				return dt.AddMonths(1).AddDays(-1);
			}
		}

		/// <summary>
		/// 表示している日付の先頭（読み取り専用）
		/// </summary>
		public DateTime ShowStartDay
		{
			get
			{
				DateTime dt = new DateTime( showYear, showMonth, 1 );
				// DayOfWeek counts Sunday as 0, so stepping back that many days lands on the
				// Sunday that opens the grid. A month starting on Wednesday (3) begins its grid 3
				// days earlier.
				return dt.AddDays(-(int)dt.DayOfWeek);
			}
		}

		/// <summary>
		/// 表示している日付の最後（読み取り専用）
		/// </summary>
		public DateTime ShowEndDay
		{
			get
			{
				DateTime dt = this.ShowStartDay;

				// Steps through all 42 cells (6 rows × 7 columns). The net result is ShowStartDay
				// + 41 days, the Saturday of the last grid row.
				for( int r = 0; r < 6; r++ )
				{
					for (int c = 0; c < 7; c++)
					{
						dt = dt.AddDays(1);
					}
				}
				return dt.AddDays(-1);
			}
		}
		/// <summary>
		/// 追加テキストのスタイル：２行に分けて表示するスタイルか
		/// </summary>
		public bool ModeTwoLine
		{
			get { return modeTwoLine; }
			set { modeTwoLine = value; }
		}

        #region 色とフォントのパブリックプロパティ
		/// <summary>
		/// 追加テキスト色
		/// </summary>
		public Brush BrushText
		{
			// These brushes and fonts are read by pictureBoxMain_Paint at every paint; setting one
			// does not repaint by itself.
			get { return brushText;  }
			set { brushText = value; }
		}
		/// <summary>
		/// 追加テキスト色
		/// </summary>
		public Brush BrushText1
		{
			get { return brushText1; }
			set { brushText1 = value; }
		}
		/// <summary>
		/// 追加テキスト色
		/// </summary>
		public Brush BrushText2
		{
			get { return brushText2; }
			set { brushText2 = value; }
		}

		/// <summary>
		/// 追加テキストにつくマーク色１
		/// </summary>
		public Brush BrushMark1
		{
			get { return brushMark1; }
			set { brushMark1 = value; }
		}
		/// <summary>
		/// 追加テキストにつくマーク色２
		/// </summary>
		public Brush BrushMark2
		{
			get { return brushMark2; }
			set { brushMark2 = value; }
		}
		/// <summary>
		/// 追加テキストフォント（単行表示）
		/// </summary>
		public Font FontText
		{
			get { return fontText; }
			set { fontText = value; }
		}

		/// <summary>
		/// 追加テキストフォント（複数行）
		/// </summary>
		public Font FontText2
		{
			get { return fontText2; }
			set { fontText2 = value; }
		}

		/// <summary>
		/// 赤
		/// </summary>
		public static Color RedColor
		{
			// RedColor and BlueColor colour Sunday/holiday and Saturday text and the default
			// extra-text and mark brushes; OrangeColor is used for the today frame and BrushText.
			get { return Color.FromArgb(255, 80, 80); }
		}
		/// <summary>
		/// 青
		/// </summary>
		public static Color BlueColor
		{
			get { return Color.FromArgb(80, 80, 255); }
		}
		/// <summary>
		/// オレンジ
		/// </summary>
		public static Color OrangeColor
		{
			get { return Color.Orange; }
		}
		/// <summary>
		/// フォント名
		/// </summary>
		public static string FontFace
		{
			// Face name for every font the paint handlers create; the designer labels set their
			// own font separately.
			get { return "MS UIゴシック"; }
		}
        #endregion


		/// <summary>
		/// 最終行で表示しない列
		/// </summary>
		public int InvalidEndColumn
		{
			get { return invalidEndColumn; }
			set
			{
				// 0 - 5 以外は無視
				if (value < 0 || value > 5)
					return;

				// Values 0–5 are accepted, and 0 makes the whole last row navigable. With 2,
				// columns 5 and 6 of row 5 are skipped by the arrow keys.
				invalidEndColumn = value;

				// If the cursor already sits in a now-hidden cell of the last row, it is pulled
				// left to the last allowed column, 6 - invalidEndColumn (4 for a value of 2).
				if (invalidEndColumn > 0 && cursorRow == 5 && cursorCol > 6 - invalidEndColumn)
				{
					// 最終行ならば動かす
					cursorCol = 6 - invalidEndColumn;

					RefreshData();
				}
			}
		}

		/// <summary>
		/// 再描画内容の更新
		/// </summary>
		public void RefreshData()
		{
			// Calls made before Load, such as a Resize during InitializeComponent, are ignored.
			if (loaded == false)
				return;

			// 0 means no month has been set yet; building a DateTime from it would throw.
			if (showYear == 0 || showMonth == 0)
				return;

			// The grid start follows the shown month at once, so SelectedDate is right before the
			// next paint.
			DateTime dtFirst = new DateTime(showYear, showMonth, 1);
			dtStart = dtFirst.AddDays(-(int)dtFirst.DayOfWeek);

			// 年と月が変わったら変更イベントを出す
			if (ShowAnotherMonth != null)
				ShowAnotherMonth(showYear, showMonth);


			// ShowAnotherMonth above is raised on every RefreshData call. That includes cursor
			// moves, resizes and InvalidEndColumn changes, not only a change of month, so its
			// handlers see repeated calls for the same month.
			RefreshCalendar();
		}
		/// <summary>
		/// カレンダーの再描画内容の更新
		/// </summary>
		public void RefreshCalendar()
		{
			// 年月ラベルの相対的な位置を算出する
			int width_year_month = labelMonth.Location.X - labelYear.Location.X;
			// The current spacing between the year, month and English labels is measured first, so
			// both side labels keep their distance when the month label is recentred.
			int width_month_english = labelEnglish.Location.X - labelMonth.Location.X;

			// 月ラベルの表示位置を決める
			int pos_center = (this.Size.Width - labelMonth.Size.Width) / 2;

			// Centres the big month label at the top; a 792 px wide control and a 140 px label
			// give x = 326.
			labelMonth.Location = new Point(pos_center, 0);
			labelYear.Location = new Point(labelMonth.Location.X - width_year_month, labelYearY);
            labelEnglish.Location = new Point(labelMonth.Location.X + width_month_english, labelEnglishY);

			// 数字を表示する
			labelMonth.Text = String.Format("{0}", showMonth);

            int prevMonth = showMonth - 1;
            int nextMonth = showMonth + 1;

            // Wraps the neighbour labels across the year: January shows 12 and 2, December shows
            // 11 and 1.
            if (showMonth == 1)
                prevMonth = 12;

            if (showMonth == 12)
                nextMonth = 1;

            labelPrev.Text = String.Format("{0}", prevMonth);
            labelNext.Text = String.Format("{0}", nextMonth);

			// 年を表示する
			DateTime dtm = new DateTime(showYear, showMonth, 1);

			labelYear.Text = dtm.Year.ToString();

			// 月の英語表示
			System.Globalization.CultureInfo culture = new System.Globalization.CultureInfo("en-US");

			// The English month name comes from a fixed en-US culture, so it does not change with
			// the user's locale.
			labelEnglish.Text = dtm.ToString("MMMM", culture);

			// メイン領域の描画単位を設定する
			oneColWidth = (pictureBoxMain.Size.Width - 8) / 7;
			// Seven columns share the width left after 8 one-pixel vertical lines. Six rows share
			// the height left after the 16 px header and 7 px of horizontal lines. The default 792
			// x 455 box gives 112 x 72 cells, and the main-grid geometry elsewhere is built from
			// these two values.
			oneRowHeight = (pictureBoxMain.Size.Height - 16 - 7) / 6;

			// 書き直しを要求する
			pictureBoxMain.Invalidate();
            // The mini calendars are repainted as well, since their months follow showMonth.
            pictureBoxPrev.Invalidate();
            pictureBoxNext.Invalidate();
		}

		/// <summary>
		/// カーソルを描く
		/// </summary>
		private void DrawCursor(Graphics g)
		{
			// The fill uses the alpha-64 highlight colour, so the cell contents stay visible
			// beneath it.
			g.FillRectangle(
				new SolidBrush(cursorColor),
				cursorCol * (oneColWidth + 1) + 1,
				cursorRow * (oneRowHeight + 1) + 17,
				oneColWidth,
				oneRowHeight);

			// CursorMove is raised from inside the paint, so it fires on every repaint of the main
			// grid, whether or not the cursor moved.
			if (CursorMove != null)
				CursorMove(this, EventArgs.Empty);
		}

		/// <summary>
		/// 先月表示領域の再描画
		/// </summary>
		private void pictureBoxPrev_Paint(object sender, PaintEventArgs e)
		{
			// The mini grid uses fixed 22 x 17 cells offset by (3, 4). Row 0 holds the weekday
			// initials, and dates start at row 1.
			Font font = new Font(FontFace, 8, FontStyle.Bold);

			StringFormat format = new StringFormat();
			format.Alignment = StringAlignment.Center;
			format.LineAlignment = StringAlignment.Center;
			format.FormatFlags = StringFormatFlags.NoWrap;
			format.Trimming = StringTrimming.None;

			// 曜日を表示
			e.Graphics.DrawString("S", font, brushSunday, new Rectangle( 0*22+3,0*17+4,22,17), format);
			e.Graphics.DrawString("M", font, brushDayString, new Rectangle(1 * 22 + 3, 0 * 17 + 4, 22, 17), format);
			e.Graphics.DrawString("T", font, brushDayString, new Rectangle(2 * 22 + 3, 0 * 17 + 4, 22, 17), format);
			e.Graphics.DrawString("W", font, brushDayString, new Rectangle(3 * 22 + 3, 0 * 17 + 4, 22, 17), format);
			e.Graphics.DrawString("T", font, brushDayString, new Rectangle(4 * 22 + 3, 0 * 17 + 4, 22, 17), format);
			e.Graphics.DrawString("F", font, brushDayString, new Rectangle(5 * 22 + 3, 0 * 17 + 4, 22, 17), format);
			e.Graphics.DrawString("S", font, brushSaturday, new Rectangle(6 * 22 + 3, 0 * 17 + 4, 22, 17), format);

			// 先月の初日の取得
			DateTime dt = new DateTime(showYear, showMonth, 1);

			// AddMonths(-1) on day 1 crosses the year boundary, so January's mini grid shows the
			// previous December.
			dt = dt.AddMonths(-1);

			// 表示月
			int month = dt.Month;
			// The first date starts in the column of its weekday; after each row, c is reset to 0.
			int c = (int)dt.DayOfWeek;

			for (int r = 1; r < 7; r++)
			{
				// Drawing stops as soon as the date passes into the next month, so a month uses at
				// most the 6 date rows and the cells after it stay empty.
				for (; c < 7; c++)
				{
					// 終了判定
					if (dt.Month != month)
						return;

					// 休日＆国民の休日取得
					DayInfomation.DayInfo info = DayInfomation.GetDayInfo(dt);

					// Sundays and the three holiday kinds reported by DayInfomation share the
					// Sunday brush; other Saturdays use the Saturday brush.
					Brush b;

					// 文字色
					if (dt.DayOfWeek == DayOfWeek.Sunday || info.holiday == DayInfomation.DayInfo.HOLIDAY.HOLIDAY || info.holiday == DayInfomation.DayInfo.HOLIDAY.C_HOLIDAY || info.holiday == DayInfomation.DayInfo.HOLIDAY.SYUKUJITSU)
						b = brushSunday;
					else if (dt.DayOfWeek == DayOfWeek.Saturday)
						b = brushSaturday;
					else
						b = brushDayString;


					e.Graphics.DrawString(
						String.Format("{0}", dt.Day),
						font,
						b,
						new Rectangle(c * 22 + 3, r * 17 + 4, 22, 17),
						format);

					dt = dt.AddDays(1);
				}
				c = 0;
			}
		}

		/// <summary>
		/// 翌月表示領域の再描画
		/// </summary>
		private void pictureBoxNext_Paint(object sender, PaintEventArgs e)
		{
			Font font = new Font(FontFace, 8, FontStyle.Bold);

			StringFormat format = new StringFormat();
			format.Alignment = StringAlignment.Center;
			format.LineAlignment = StringAlignment.Center;
			format.FormatFlags = StringFormatFlags.NoWrap;
			format.Trimming = StringTrimming.None;

			// 曜日を表示
			e.Graphics.DrawString("S", font, brushSunday, new Rectangle(0 * 22 + 3, 0 * 17 + 4, 22, 17), format);
			e.Graphics.DrawString("M", font, brushDayString, new Rectangle(1 * 22 + 3, 0 * 17 + 4, 22, 17), format);
			e.Graphics.DrawString("T", font, brushDayString, new Rectangle(2 * 22 + 3, 0 * 17 + 4, 22, 17), format);
			e.Graphics.DrawString("W", font, brushDayString, new Rectangle(3 * 22 + 3, 0 * 17 + 4, 22, 17), format);
			e.Graphics.DrawString("T", font, brushDayString, new Rectangle(4 * 22 + 3, 0 * 17 + 4, 22, 17), format);
			e.Graphics.DrawString("F", font, brushDayString, new Rectangle(5 * 22 + 3, 0 * 17 + 4, 22, 17), format);
			e.Graphics.DrawString("S", font, brushSaturday, new Rectangle(6 * 22 + 3, 0 * 17 + 4, 22, 17), format);

			// 翌月の初日の取得
			DateTime dt = new DateTime(showYear, showMonth, 1);

			// Same drawing as pictureBoxPrev_Paint, for the month after the shown one;
			// AddMonths(1) takes December to January of the next year.
			dt = dt.AddMonths(1);

			// 表示月
			int month = dt.Month;
			int c = (int)dt.DayOfWeek;

			for (int r = 1; r < 7; r++)
			{
				for (; c < 7; c++)
				{
					// 終了判定
					if (dt.Month != month)
						return;

					// 休日＆国民の休日取得
					DayInfomation.DayInfo info = DayInfomation.GetDayInfo(dt);

					Brush b;

					// 文字色
					if (dt.DayOfWeek == DayOfWeek.Sunday || info.holiday == DayInfomation.DayInfo.HOLIDAY.HOLIDAY || info.holiday == DayInfomation.DayInfo.HOLIDAY.C_HOLIDAY || info.holiday == DayInfomation.DayInfo.HOLIDAY.SYUKUJITSU)
						b = brushSunday;
					else if (dt.DayOfWeek == DayOfWeek.Saturday)
						b = brushSaturday;
					else
						b = brushDayString;


					e.Graphics.DrawString(
						String.Format("{0}", dt.Day),
						font,
						b,
						new Rectangle(c * 22 + 3, r * 17 + 4, 22, 17),
						format);

					dt = dt.AddDays(1);
				}
				c = 0;
			}
		}

		/// <summary>
		/// 領域の再描画
		/// </summary>
		private void pictureBoxMain_Paint(object sender, PaintEventArgs e)
		{
			Pen pen = new Pen(Color.DarkGray, 1);

			// 横線を描く
			int right = oneColWidth * 7 + 7 + 1;
			// right - 1 and bottom - 1 are the x of the last vertical line, 7 * (w + 1), and the y
			// of the last horizontal line, 6 * (h + 1) + 16, so the lines meet at the corners;
			// with 112 x 72 cells these are 791 and 454.
			int bottom = oneRowHeight * 6 + 16 + 7;

			e.Graphics.DrawLine(pen, 0, 0, right - 1, 0);

			for (int r = 0; r < 7; r++)
			{
				// The line at y = 16 closes the header; the lines for r = 1..6 follow each row of
				// height oneRowHeight.
				e.Graphics.DrawLine(pen, 0, r * (oneRowHeight + 1) + 16, right - 1, r * (oneRowHeight + 1) + 16);
			}

			// 縦線を描く
			for (int c = 0; c < 8; c++)
			{
				// Eight vertical lines, one every oneColWidth + 1 px, bound the seven columns.
				e.Graphics.DrawLine(pen, c * (oneColWidth + 1), 0, c * (oneColWidth + 1), bottom - 1);
			}

			// 曜日を表示
			Font font = new Font(FontFace, 10, FontStyle.Bold);

			StringFormat format = new StringFormat();
			format.Alignment = StringAlignment.Center;
			format.LineAlignment = StringAlignment.Center;
			format.FormatFlags = StringFormatFlags.NoWrap;
			format.Trimming = StringTrimming.None;

			// Weekday names fill the 15 px band between the top line and the header line.
			e.Graphics.DrawString("日", font, brushSunday, new Rectangle(0 * (oneColWidth + 1) + 1, 1, oneColWidth, 15), format);
			e.Graphics.DrawString("月", font, brushDayString, new Rectangle(1 * (oneColWidth + 1) + 1, 1, oneColWidth, 15), format);
			e.Graphics.DrawString("火", font, brushDayString, new Rectangle(2 * (oneColWidth + 1) + 1, 1, oneColWidth, 15), format);
			e.Graphics.DrawString("水", font, brushDayString, new Rectangle(3 * (oneColWidth + 1) + 1, 1, oneColWidth, 15), format);
			e.Graphics.DrawString("木", font, brushDayString, new Rectangle(4 * (oneColWidth + 1) + 1, 1, oneColWidth, 15), format);
			e.Graphics.DrawString("金", font, brushDayString, new Rectangle(5 * (oneColWidth + 1) + 1, 1, oneColWidth, 15), format);
			e.Graphics.DrawString("土", font, brushSaturday, new Rectangle(6 * (oneColWidth + 1) + 1, 1, oneColWidth, 15), format);

			// 開始日の取得
			DateTime dtStart = new DateTime(showYear, showMonth, 1);
			DateTime dtNext = dtStart.AddMonths(1);
			int endMonth = dtNext.Month;

			// 月に属するセルの位置を取得する
			minMonthCol = -1;
			minMonthRow = -1;
			maxMonthCol = -1;
			maxMonthRow = -1;

			// This local dtStart hides the field of the same name. It advances one day per cell,
			// while the field keeps the first grid date.
			dtStart = dtStart.AddDays(-(int)dtStart.DayOfWeek);

			// The first grid date is saved for GetDateTime, which maps col/row back to dates.
			this.dtStart = dtStart;

			// 日付表示の大きいフォント、サイズ
			Font fontBigger = new Font(FontFace, 20, FontStyle.Bold);
			Font fontSmaller = new Font(FontFace, 7, FontStyle.Bold);
			// The shared format switches to top-left alignment for the measurement and for the
			// small holiday texts.
			format.Alignment = StringAlignment.Near;
			format.LineAlignment = StringAlignment.Near;

			// Read once per paint so every cell compares against the same moment.
			DateTime nowDt = DateTime.Now;

			// 追加テキスト用のフォーマット
			StringFormat formatText = new StringFormat();
			formatText.Alignment = StringAlignment.Near;

			// Two-line mode right-aligns the extra text, and single-line mode keeps it
			// left-aligned. LineLimit lays out only whole lines, and character trimming cuts text
			// that overflows.
			if (modeTwoLine) formatText.Alignment = StringAlignment.Far;

			formatText.LineAlignment = StringAlignment.Near;
			formatText.FormatFlags = StringFormatFlags.LineLimit;
			formatText.Trimming = StringTrimming.Character;

			// Walks the 42 cells row by row while dtStart advances one day per cell, so cell (c,
			// r) holds ShowStartDay + r * 7 + c, matching GetDateTime.
			for (int r = 0; r < 6; r++)
			{
				for (int c = 0; c < 7; c++)
				{
					// その日が休日かどうか調べる
					DayInfomation.DayInfo info = DayInfomation.GetDayInfo(dtStart);

					// Days outside the shown month are greyed whatever their weekday or holiday.
					// Inside it, Sundays and the three holiday kinds use the Sunday brush and
					// Saturdays the Saturday brush.
					Brush b;

					// 対象日の文字色
					if (dtStart.Month != showMonth)
						b = brushNotShowMonthGray;
					else
						if (dtStart.DayOfWeek == DayOfWeek.Sunday || info.holiday == DayInfomation.DayInfo.HOLIDAY.HOLIDAY || info.holiday == DayInfomation.DayInfo.HOLIDAY.C_HOLIDAY || info.holiday == DayInfomation.DayInfo.HOLIDAY.SYUKUJITSU)
						b = brushSunday;
					else if (dtStart.DayOfWeek == DayOfWeek.Saturday)
						b = brushSaturday;
					else
						b = brushDayString;

					// 日付を描く
					string strday = String.Format("{0}", dtStart.Day);

					Rectangle rcblk = new Rectangle(c * (oneColWidth + 1) + 1, r * (oneRowHeight + 1) + 17, oneColWidth, oneRowHeight);

					// The 20 pt day number is laid out inside the cell rectangle from its top-left
					// corner.
					e.Graphics.DrawString(strday, fontBigger, b, rcblk);

					// 取得したSizeF値を用いて、矩形オブジェクトを作成する
					if (dtStart.Month == showMonth)
					{
						// The measured width of the day number places the holiday texts just to
						// its right; only days of the shown month get them.
						SizeF size = e.Graphics.MeasureString(strday, fontBigger, 1000, format);

						// With a holiday name, the name sits 4 px below the cell top and
						// rokuyouName one small-font line under it; without one, rokuyouName alone
						// sits 8 px down. Both texts get a width of oneColWidth - 21, which is the
						// 20 pt size plus 1.
						if (info.name != null && info.name.Length != 0)
						{
							e.Graphics.DrawString(
							info.name,
							fontSmaller,
							b,
							new Rectangle(
								c * (oneColWidth + 1) + (int)size.Width,
								r * (oneRowHeight + 1) + 17 + 4,
								oneColWidth - ((int)fontBigger.Size + 1),
								oneRowHeight),
							format);

							e.Graphics.DrawString(
							info.rokuyouName,
							fontSmaller,
							brushDayString,
							new Rectangle(
								c * (oneColWidth + 1) + (int)size.Width,
								r * (oneRowHeight + 1) + 17 + 4 + fontSmaller.Height,
								oneColWidth - ((int)fontBigger.Size + 1),
								oneRowHeight),
							format);
						}
						else
						{
							e.Graphics.DrawString(
							info.rokuyouName,
							fontSmaller,
							brushDayString,
							new Rectangle(
								c * (oneColWidth + 1) + (int)size.Width,
								r * (oneRowHeight + 1) + 17 + 8,
								oneColWidth - ((int)fontBigger.Size + 1),
								oneRowHeight),
							format);
						}
					}

					// 今日なら、日付の周りを囲む
					if (dtStart.Year == nowDt.Year && dtStart.Month == nowDt.Month && dtStart.Day == nowDt.Day)
					{
						// A 2 px orange frame marks today's cell. This is also where the initial
						// cursor is placed: column and row stay -1 until a painted grid contains
						// today.
						e.Graphics.DrawRectangle(
							penToday,
							new Rectangle(c * (oneColWidth + 1) + 1, r * (oneRowHeight + 1) + 17, oneColWidth, oneRowHeight));

						// カーソル位置まだなら、今日にカーソル位置を動かす
						if (cursorCol < 0)
							cursorCol = c;
						if (cursorRow < 0)
							cursorRow = r;
					}

					// セルの位置を取得
					if (dtStart.Month == showMonth && minMonthCol < 0)
					{
						// min and max record the first and last cells whose month is the shown
						// month. IsPrevMonth, IsNextMonth and IsShowMonth compare the cursor with
						// them, so they reflect the last painted month.
						minMonthCol = c;
						minMonthRow = r;
					}

					if (dtStart.Month == showMonth)
					{
						maxMonthCol = c;
						maxMonthRow = r;
					}

					// 追加テキストがある場合
					foreach( CalendarText ct in listText )
					{
						// このセルの日付探し
						if (ct.Date.Year == dtStart.Year && ct.Date.Month == dtStart.Month && ct.Date.Day == dtStart.Day)
						{
							// 追加テキスト表示
							Brush brushTextNow = brushText;
							Brush brushTextNow1 = brushText1;
							Brush brushTextNow2 = brushText2;
							Brush brushMarkNow1 = brushMark1;
							Brush brushMarkNow2 = brushMark2;

							if (modeTwoLine)
							{
								brushTextNow = brushText1;
								brushTextNow2 = brushText2;
							}

							// Entries on days outside the shown month are drawn entirely in the
							// out-of-month grey, marks included.
							if (dtStart.Year != showYear || dtStart.Month != showMonth)
							{
								brushTextNow = brushNotShowMonthGray;
								brushTextNow1 = brushNotShowMonthGray;
								brushTextNow2 = brushNotShowMonthGray;
								brushMarkNow1 = brushNotShowMonthGray;
								brushMarkNow2 = brushNotShowMonthGray;
							}

							Rectangle rc;

							// Single-line mode draws only Text, with BrushText in FontText.
							// Two-line mode draws Text with BrushText1 and, 16 px lower, Text2
							// with BrushText2, both in FontText2.
							if (!modeTwoLine)
							{
								// Extra text starts 30 px below the cell top, under the day
								// number, and gets the remaining oneRowHeight - 30 px (42 px for
								// 72 px rows).
								rc = new Rectangle(c * (oneColWidth + 1) + 1, r * (oneRowHeight + 1) + 17 + 30, oneColWidth, oneRowHeight - 30);
								e.Graphics.DrawString(ct.Text, fontText, brushTextNow, rc, formatText);
							}
							else
							{
								rc = new Rectangle(c * (oneColWidth + 1) + 1, r * (oneRowHeight + 1) + 17 + 30, oneColWidth, oneRowHeight - 30);
								e.Graphics.DrawString(ct.Text, fontText2, brushTextNow1, rc, formatText);
								rc = new Rectangle(c * (oneColWidth + 1) + 1, r * (oneRowHeight + 1) + 17 + 30 + 16, oneColWidth, oneRowHeight - 30 - 16);
								e.Graphics.DrawString(ct.Text2, fontText2, brushTextNow2, rc, formatText);
							}

							// Marks sit in a 10 x 10 box at the cell's top-right corner: mark 1 at
							// the cell top and mark 2 8 px lower.
							if (ct.Mark1)
							{
								// マーク表示
								e.Graphics.DrawString(
									stringMark1,
									fontSmaller,
									brushMarkNow1,
									new Rectangle(c * (oneColWidth + 1) + oneColWidth - 10, r * (oneRowHeight + 1) + 17, 10, 10));
							}
							if (ct.Mark2)
							{
								// マーク表示
								e.Graphics.DrawString(
									stringMark2,
									fontSmaller,
									brushMarkNow2,
									new Rectangle(c * (oneColWidth + 1) + oneColWidth - 10, r * (oneRowHeight + 1) + 25, 10, 10));
							}
							// The flag image for the current theme has its top-left corner 17 px
							// left of the cell's right edge and 17 px above its bottom: y = r * (h
							// + 1) + h, against a cell bottom of r * (h + 1) + 17 + h.
							if(ct.Flag)
							{
								// フラグ表示
								switch( theme )
								{
								case THEME.STANDARD:
									e.Graphics.DrawImage( Properties.Resources.Flag, new Point( c * (oneColWidth + 1) + oneColWidth - 16, r * (oneRowHeight + 1) + oneRowHeight ) );
									break;
								case THEME.BLUE:
									e.Graphics.DrawImage( Properties.Resources.FlagBlue, new Point( c * (oneColWidth + 1) + oneColWidth - 16, r * (oneRowHeight + 1) + oneRowHeight ) );
									break;
								case THEME.GREEN:
									e.Graphics.DrawImage( Properties.Resources.FlagGreen, new Point( c * (oneColWidth + 1) + oneColWidth - 16, r * (oneRowHeight + 1) + oneRowHeight ) );
									break;
								case THEME.RED:
									e.Graphics.DrawImage( Properties.Resources.FlagRed, new Point( c * (oneColWidth + 1) + oneColWidth - 16, r * (oneRowHeight + 1) + oneRowHeight ) );
									break;
									case THEME.YELLOW:
									e.Graphics.DrawImage( Properties.Resources.FlagYellow, new Point( c * (oneColWidth + 1) + oneColWidth - 16, r * (oneRowHeight + 1) + oneRowHeight ) );
									break;
								case THEME.ORANGE:
									e.Graphics.DrawImage( Properties.Resources.FlagOrange, new Point( c * (oneColWidth + 1) + oneColWidth - 16, r * (oneRowHeight + 1) + oneRowHeight ) );
									break;
								case THEME.PURPLE:
									e.Graphics.DrawImage( Properties.Resources.FlagPurple, new Point( c * (oneColWidth + 1) + oneColWidth - 16, r * (oneRowHeight + 1) + oneRowHeight ) );
									break;
								case THEME.BROWN:
									e.Graphics.DrawImage( Properties.Resources.FlagBrown, new Point( c * (oneColWidth + 1) + oneColWidth - 16, r * (oneRowHeight + 1) + oneRowHeight ) );
									break;
								case THEME.GRAY:
									e.Graphics.DrawImage( Properties.Resources.FlagGray,  new Point( c * (oneColWidth + 1) + oneColWidth - 16, r * (oneRowHeight + 1) + oneRowHeight ) );
									break;
								}
							}
							// Only the first listText entry with this date is drawn; later entries
							// for the same day are skipped.
							break;
						}
					}

					dtStart = dtStart.AddDays(1);
				}
			}

			// The cursor is painted last so its translucent fill lies over the cell's text and
			// marks.
			DrawCursor(e.Graphics);
		}

		/// <summary>
		/// リサイズ時、手動でも
		/// </summary>
		private void Calendar_Resize(object sender, EventArgs e)
		{
			// RefreshData recomputes the cell size from the new box size before repainting; it is
			// ignored until Load has run.
			RefreshData();
		}

		/// <summary>
		/// 先月表示へ進める
		/// </summary>
		public void ShowPrevMonth()
		{
			// Steps from day 1, so AddMonths never has to clamp the day. The cursor keeps its
			// column and row and so lands on a different date.
			DateTime dt = new DateTime(showYear, showMonth, 1);

			dt = dt.AddMonths(-1);

			showYear = dt.Year;
			showMonth = dt.Month;

			RefreshData();
		}
		/// <summary>
		/// 翌月表示へ進める
		/// </summary>
		public void ShowNextMonth()
		{
			// AddMonths(1) from day 1 carries December into January of the next year; the cursor
			// cell stays where it was.
			DateTime dt = new DateTime(showYear, showMonth, 1);

			dt = dt.AddMonths(1);

			showYear = dt.Year;
			showMonth = dt.Month;

			RefreshData();
		}
		/// <summary>
		/// 今月表示へ戻す
		/// </summary>
		public void ShowTodayMonth()
		{
			// 今の年月
			DateTime dt = DateTime.Now;
			// SetDate shows the current month and puts the cursor on today.
			SetDate(dt);
		}

		/// <summary>
		/// 先月ダブルクリックで先月表示へ進める
		/// </summary>
		private void pictureBoxPrev_DoubleClick(object sender, EventArgs e)
		{
			ShowPrevMonth();
		}
		/// <summary>
		/// 翌月ダブルクリックで翌月に進める
		/// </summary>
		private void pictureBoxNext_DoubleClick(object sender, EventArgs e)
		{
			ShowNextMonth();
		}

		/// <summary>
		/// キーを押した
		/// </summary>
		protected override bool ProcessDialogKey(Keys keyData)
		{
			// Masking with KeyCode ignores the modifier keys, so Shift+Tab moves right like Tab.
			// Returning true marks a key as handled; falling through to base at the grid's edges
			// lets the key act normally for the form.
			if ((keyData & Keys.KeyCode) == Keys.Left)
			{
				// Left moves across rows: from column 0 it wraps to column 6 of the row above, and
				// at (0, 0) the key goes to the base handler.
				if (cursorCol > 0)
					cursorCol--;
				else if (cursorRow > 0)
				{
					cursorRow--;
					cursorCol = 6;
				}
				else
					return base.ProcessDialogKey(keyData);

				RefreshData();

				return true;
			}
			else if ((keyData & Keys.KeyCode) == Keys.Right || (keyData & Keys.KeyCode) == Keys.Tab)
			{
				if (cursorCol < 6)
				{
					// In the last row, Right stops before the columns hidden by InvalidEndColumn.
					// At that stop the key is still consumed and the cursor stays put.
					if (cursorRow == 5)
					{
						if (cursorCol + invalidEndColumn < 6)
							cursorCol++;
					}
					else
						cursorCol++;
				}
				else if (cursorRow < 5)
				{
					// From column 6 of rows 0–4, Right or Tab wraps to column 0 of the next row;
					// at (6, 5) the key goes to base.
					cursorRow++;
					cursorCol = 0;
				}
				else
					return base.ProcessDialogKey(keyData);

				RefreshData();

				return true;
			}
			else if ((keyData & Keys.KeyCode) == Keys.Up)
			{
				// Up and Down walk column by column. Up from row 0 goes to the bottom of the
				// previous column, which is row 4 if that column is hidden in the last row.
				if (cursorRow > 0)
					cursorRow--;
				else if (cursorCol > 0)
				{
					cursorCol--;
					cursorRow = 5;

					if( cursorCol > 6 - invalidEndColumn )
						cursorRow = 4;
				}
				else
					return base.ProcessDialogKey(keyData);

				RefreshData();

				return true;
			}
			else if ((keyData & Keys.KeyCode) == Keys.Down)
			{
				// Down stops at row 4 in hidden columns and at row 5 elsewhere, then continues at
				// row 0 of the next column; from the bottom of column 6 the key goes to base. With
				// InvalidEndColumn 2, column 5 ends at row 4.
				if( ( cursorRow < 5 && cursorCol <= 6 - invalidEndColumn ) || ( cursorRow < 4 && cursorCol > 6 - invalidEndColumn ) )
					cursorRow++;
				else if (cursorCol < 6)
				{
					cursorCol++;
					cursorRow = 0;
				}
				else
					return base.ProcessDialogKey(keyData);

				RefreshData();

				return true;
			}
			else if ((keyData & Keys.KeyCode) == Keys.Return)
			{
				// Enter acts like a double-click on the cursor cell.
				DoubleClickOrEnter();

				return true;
			}

			return base.ProcessDialogKey(keyData);
		}

		/// <summary>
		/// マウスをクリックした
		/// </summary>
		private void pictureBoxMain_MouseDown(object sender, MouseEventArgs e)
		{
			// Only the left button moves the cursor. Clicks in the header row or outside the cells
			// do nothing.
			if (e.Button != MouseButtons.Left)
				return;

			int col = 0;
			int row = 0;

			// GetMousePoint does not consult InvalidEndColumn, so a click can select last-row
			// cells that the arrow keys skip.
			if (GetMousePoint(e.X, e.Y, ref col, ref row) == false)
				return;

			cursorCol = col;
			cursorRow = row;

			RefreshData();
		}

		/// <summary>
		/// ダブルクリックで翌月ならば翌月に進める
		/// </summary>
		private void pictureBoxMain_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			// A double-click with any button selects the cell under the pointer and then acts like
			// Enter.
			int col = 0;
			int row = 0;

			if (GetMousePoint(e.X, e.Y, ref col, ref row) == false)
				return;

			cursorCol = col;
			cursorRow = row;

			RefreshData();

			DoubleClickOrEnter();
		}

		/// <summary>
		/// ダブルクリックかエンターキーが押されたときの処理
		/// </summary>
		private void DoubleClickOrEnter()
		{
			// 先月か翌月しらべる
			if (IsPrevMonth())
			{
				// A cursor cell before the first day of the shown month switches to the previous
				// month, and one after the last day switches to the next. Only a day of the shown
				// month raises DblclkOrEnter with its date. The cursor keeps its column and row
				// across a switch.
				DateTime dt = new DateTime(showYear, showMonth, 1);

				dt = dt.AddMonths(-1);

				showYear = dt.Year;
				showMonth = dt.Month;

				RefreshData();
			}
			else if (IsNextMonth())
			{
				DateTime dt = new DateTime(showYear, showMonth, 1);

				dt = dt.AddMonths(1);

				showYear = dt.Year;
				showMonth = dt.Month;

				RefreshData();
			}
			else
			{
				if (DblclkOrEnter != null)
					DblclkOrEnter(GetDateTime(cursorCol, cursorRow));
			}
		}

		/// <summary>
		/// マウスクリック位置からカレンダーの座標を取得する
		/// </summary>
		private bool GetMousePoint(int x, int y, ref int col, ref int row)
		{
			// Linear hit test over the 6 x 7 cells using the paint geometry. Both bounds are
			// inclusive, so the 1 px line right of or below a cell counts as that cell. It returns
			// false for the header (y < 17) and for x = 0, leaving col and row unchanged.
			for (int r = 0; r < 6; r++)
			{
				if (r * (oneRowHeight + 1) + 17 <= y && y <= r * (oneRowHeight + 1) + 17 + oneRowHeight)
				{
					for (int c = 0; c < 7; c++)
					{
						if (c * (oneColWidth + 1) + 1 <= x && x <= c * (oneColWidth + 1) + 1 + oneColWidth)
						{
							col = c;
							row = r;
							return true;
						}
					}
				}
			}
			return false;
		}

		/// <summary>
		/// 指定した列・行の日付を返す
		/// </summary>
		/// <param name="col">列番号</param>
		/// <param name="row">行番号</param>
		private DateTime GetDateTime(int col, int row)
		{
			// Day offset from the first grid date: row 2, column 3 gives dtStart + 17 days.
			return dtStart.AddDays(row * 7 + col);
		}
		/// <summary>
		/// 指定した日付の年月を表示し、その日付にカーソルを合わせる
		/// </summary>
		/// <param name="dt">対象日付</param>
		private void SetDate(DateTime dt)
		{   // 指定された月のcellを検索する
			// Switches the shown month to the date's month, then searches that month's 42-cell
			// grid for the date. A month always fits, since at most 6 leading days plus 31 is 37,
			// so the cursor is placed and RefreshData recomputes dtStart and repaints.
			this.showYear = dt.Year;
			this.showMonth = dt.Month;

			DateTime dtStart = new DateTime(this.showYear, this.showMonth, 1);
			dtStart = dtStart.AddDays(-(int)dtStart.DayOfWeek);
			DateTime dtCurrent = dtStart;

			for (int r = 0; r < 6; r++)
			{
				for (int c = 0; c < 7; c++)
				{
					if (dtCurrent.Year == dt.Year && dtCurrent.Month == dt.Month && dtCurrent.Day == dt.Day)
					{
						this.cursorCol = c;
						this.cursorRow = r;
						this.RefreshData();
						return;
					}
					dtCurrent = dtCurrent.AddDays(1);
				}
			}

			this.RefreshData();
		}

        /// <summary>
        /// 指定日が対象月の何列目・何行目に当たるのか
        /// </summary>
        /// <param name="col">何列目</param>
        /// <param name="row">何行目</param>
        private bool GetColRow(DateTime dt, ref int col, ref int row)
        {
            // Only dates in the shown month are located. calDay + c is the day number in cell (c,
            // r): with the first on a Tuesday (2), cell (0, 0) is day -1 and day 1 is at column 2,
            // row 0.
            if (dt.Year == showYear && dt.Month == showMonth)
            { // 列
                DateTime monthFirst = new DateTime(dt.Year, dt.Month, 1);
                int monthFirstDayOfWeek = (int)monthFirst.DayOfWeek;
                for (int r = 0; r < 6; r++)
                {
                    for (int c = 0; c < 7; c++)
                    {
                        int calDay = r * 7 - monthFirstDayOfWeek + 1;
                        if (dt.Day == (calDay + c))
                        {
                            col = c;
                            row = r;
                            return true;
                        }
                    }
                }
                return false;
            }

            return false;
        }

		/// <summary>
		/// カーソルが先月の日にあるならtrue
		/// </summary>
		public bool IsPrevMonth()
		{
			// Cells are compared as linear indices, row * 7 + col. If the month starts on
			// Wednesday, min is 3, so cursor (2, 0) with index 2 counts as the previous month.
			int cell = cursorRow * 7 + cursorCol;
			int min  = minMonthRow * 7 + minMonthCol;

			if (cell < min)
				return true;
			else
				return false;
		}
		/// <summary>
		/// カーソルが翌月の日にあるならtrue
		/// </summary>
		public bool IsNextMonth()
		{
			// max is the last cell of the shown month recorded during paint; any later cell index
			// belongs to the next month.
			int cell = cursorRow * 7 + cursorCol;
			int max  = maxMonthRow * 7 + maxMonthCol;

			if (cell > max)
				return true;
			else
				return false;
		}
        /// <summary>
        /// カーソルが指定月の日にあるならtrue
        /// </summary>
        public bool IsShowMonth()
        {
            // Both ends are inclusive, so the first and last days of the month count as the shown
            // month.
            int cell = cursorRow * 7 + cursorCol;
            int min  = minMonthRow * 7 + minMonthCol;
            int max  = maxMonthRow * 7 + maxMonthCol;

            if (min <= cell && cell <= max)
                return true;
            else
                return false;
        }

        #region ラベルのダブルクリック
        /// <summary>
        /// 先月ラベルダブルクリックで先月表示へ進める
        /// </summary>
        private void labelPrev_DoubleClick(object sender, EventArgs e)
        {
            ShowPrevMonth();
        }

        /// <summary>
        /// 翌月ラベルダブルクリックで翌月に進める
        /// </summary>
        private void labelNext_DoubleClick(object sender, EventArgs e)
        {
            ShowNextMonth();
        }

        /// <summary>
        /// These three label double-clicks only raise events to the host. Unlike the side labels
        /// and mini calendars, they do not change the shown month.
        /// </summary>
        private void labelYear_DoubleClick(object sender, EventArgs e)
        {
            if (DblclkYear != null)
                DblclkYear(this, EventArgs.Empty);
        }
        private void labelEnglish_DoubleClick(object sender, EventArgs e)
        {
            if (DblclkMonth != null)
                DblclkMonth(this, EventArgs.Empty);
        }
        private void labelMonth_DoubleClick(object sender, EventArgs e)
        {
            if (DblclkCenterMonth != null)
                DblclkCenterMonth(this, EventArgs.Empty);
        }
        /// <summary> 年ラベルのダブルクリックイベント </summary>
        public event EventHandler DblclkYear;
        /// <summary> 英語月ラベルのダブルクリックイベント </summary>
        public event EventHandler DblclkMonth;
        /// <summary> 中央の月ラベルのダブルクリックイベント </summary>
        public event EventHandler DblclkCenterMonth;

        #endregion

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Only the designer container is disposed here; base.Dispose then releases the child
			// controls.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// コントロールの配置
		/// </summary>
		private void InitializeComponent()
		{
			this.pictureBoxPrev = new PictureBox();
			this.pictureBoxNext = new PictureBox();
			this.pictureBoxMain = new PictureBox();
			this.labelPrev = new Label();
			this.labelNext = new Label();
			this.labelMonth = new Label();
			this.labelYear = new Label();
			this.labelEnglish = new Label();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxPrev)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxNext)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxMain)).BeginInit();
			this.SuspendLayout();
			// 
			// pictureBoxPrev
			// 
			this.pictureBoxPrev.BackColor = Color.Transparent;
			this.pictureBoxPrev.Location = new Point(0, 0);
			this.pictureBoxPrev.Name = "pictureBoxPrev";
			this.pictureBoxPrev.Size = new Size(160, 128);
			this.pictureBoxPrev.TabIndex = 0;
			this.pictureBoxPrev.TabStop = false;
			this.pictureBoxPrev.DoubleClick += new EventHandler(this.pictureBoxPrev_DoubleClick);
			this.pictureBoxPrev.Paint += new PaintEventHandler(this.pictureBoxPrev_Paint);
			// 
			// pictureBoxNext
			// 
			this.pictureBoxNext.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.pictureBoxNext.BackColor = Color.Transparent;
			this.pictureBoxNext.Location = new Point(632, 0);
			this.pictureBoxNext.Name = "pictureBoxNext";
			this.pictureBoxNext.Size = new Size(160, 128);
			this.pictureBoxNext.TabIndex = 0;
			this.pictureBoxNext.TabStop = false;
			this.pictureBoxNext.DoubleClick += new EventHandler(this.pictureBoxNext_DoubleClick);
			this.pictureBoxNext.Paint += new PaintEventHandler(this.pictureBoxNext_Paint);
			// 
			// pictureBoxMain
			// 
			this.pictureBoxMain.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.pictureBoxMain.BackColor = Color.Transparent;
			this.pictureBoxMain.Location = new Point(0, 134);
			this.pictureBoxMain.Name = "pictureBoxMain";
			this.pictureBoxMain.Size = new Size(792, 455);
			this.pictureBoxMain.TabIndex = 0;
			this.pictureBoxMain.TabStop = false;
			this.pictureBoxMain.MouseDoubleClick += new MouseEventHandler(this.pictureBoxMain_MouseDoubleClick);
			this.pictureBoxMain.MouseDown += new MouseEventHandler(this.pictureBoxMain_MouseDown);
			this.pictureBoxMain.Paint += new PaintEventHandler(this.pictureBoxMain_Paint);
			// 
			// labelPrev
			// 
			this.labelPrev.BackColor = Color.Transparent;
			this.labelPrev.Font = new Font("MS UI Gothic", 20.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(128)));
			this.labelPrev.ForeColor = SystemColors.GrayText;
			this.labelPrev.Location = new Point(163, 9);
			this.labelPrev.Name = "labelPrev";
			this.labelPrev.Size = new Size(42, 27);
			this.labelPrev.TabIndex = 1;
			this.labelPrev.Text = "12";
			this.labelPrev.TextAlign = ContentAlignment.MiddleLeft;
			this.labelPrev.DoubleClick += new EventHandler(this.labelPrev_DoubleClick);
			// 
			// labelNext
			// 
			this.labelNext.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.labelNext.BackColor = Color.Transparent;
			this.labelNext.Font = new Font("MS UI Gothic", 20.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(128)));
			this.labelNext.ForeColor = SystemColors.GrayText;
			this.labelNext.Location = new Point(588, 9);
			this.labelNext.Name = "labelNext";
			this.labelNext.Size = new Size(42, 27);
			this.labelNext.TabIndex = 1;
			this.labelNext.Text = "12";
			this.labelNext.TextAlign = ContentAlignment.MiddleRight;
			this.labelNext.DoubleClick += new EventHandler(this.labelNext_DoubleClick);
			// 
			// labelMonth
			// 
			this.labelMonth.Anchor = AnchorStyles.None;
			this.labelMonth.BackColor = SystemColors.ControlDarkDark;
			this.labelMonth.Font = new Font("MS UI Gothic", 72F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(128)));
			this.labelMonth.ForeColor = SystemColors.Window;
			this.labelMonth.Location = new Point(326, -4);
			this.labelMonth.Name = "labelMonth";
			this.labelMonth.Size = new Size(140, 128);
			this.labelMonth.TabIndex = 1;
			this.labelMonth.Text = "12";
			this.labelMonth.TextAlign = ContentAlignment.MiddleCenter;
			this.labelMonth.DoubleClick += new EventHandler(this.labelMonth_DoubleClick);
			// 
			// labelYear
			// 
			this.labelYear.Anchor = AnchorStyles.None;
			this.labelYear.BackColor = Color.Transparent;
			this.labelYear.Font = new Font("MS UI Gothic", 18F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(128)));
			this.labelYear.ForeColor = SystemColors.GrayText;
			this.labelYear.Location = new Point(258, 98);
			this.labelYear.Name = "labelYear";
			this.labelYear.Size = new Size(62, 24);
			this.labelYear.TabIndex = 1;
			this.labelYear.Text = "2011";
			this.labelYear.TextAlign = ContentAlignment.MiddleLeft;
			this.labelYear.DoubleClick += new EventHandler(this.labelYear_DoubleClick);
			// 
			// labelEnglish
			// 
			this.labelEnglish.Anchor = AnchorStyles.None;
			this.labelEnglish.BackColor = Color.Transparent;
			this.labelEnglish.Font = new Font("MS UI Gothic", 18F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(128)));
			this.labelEnglish.ForeColor = SystemColors.GrayText;
			this.labelEnglish.Location = new Point(472, 98);
			this.labelEnglish.Name = "labelEnglish";
			this.labelEnglish.Size = new Size(133, 24);
			this.labelEnglish.TabIndex = 1;
			this.labelEnglish.Text = "September";
			this.labelEnglish.TextAlign = ContentAlignment.MiddleLeft;
			this.labelEnglish.DoubleClick += new EventHandler(this.labelEnglish_DoubleClick);
			// 
			// Calendar
			// 
			this.AutoScaleDimensions = new SizeF(6F, 12F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = SystemColors.Window;
			this.Controls.Add(this.labelNext);
			this.Controls.Add(this.labelMonth);
			this.Controls.Add(this.labelEnglish);
			this.Controls.Add(this.labelYear);
			this.Controls.Add(this.labelPrev);
			this.Controls.Add(this.pictureBoxMain);
			this.Controls.Add(this.pictureBoxNext);
			this.Controls.Add(this.pictureBoxPrev);
			this.MinimumSize = new Size(792, 592);
			this.Name = "Calendar";
			this.Size = new Size(792, 592);
			this.Load += new EventHandler(this.Calendar_Load);
			this.Resize += new EventHandler(this.Calendar_Resize);
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxPrev)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxNext)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxMain)).EndInit();
			this.ResumeLayout(false);
		}
    }
}
