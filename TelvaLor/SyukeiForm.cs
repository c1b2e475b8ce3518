/*
 * Shows income and expense summaries from a YskData document in a DataGridView, as a dialog. The
 * caller sets Doc, SyukeiType and Date before showing it. Load chooses a default year and month
 * and may run a summary at once. The summary button clears the grid and picks one of six builders
 * from the category checkbox, the year or year-month radio buttons and the total-only checkbox;
 * each builder calls a Syukei method, builds its own columns and rows, fills the net values and
 * adds totals. The conditions of the last run are then stored in fields, so that MakeHyodai and
 * the clipboard copy describe the grid that is shown, not the controls as they are now.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using FenriRix;

namespace TelvaLor
{
    public partial class SyukeiForm : DialogBase
    {
        // 宣言
        private bool syukei;
        /// <summary>
        /// Every builder passes this to Syukei, and the category builders call GetUsedBunrui on it
        /// directly, so it must be assigned before a summary runs, including the one Load starts
        /// when SyukeiType is 1 or 2.
        /// </summary>
        private YskData doc;
        /// <summary>
        /// Read in Load: 1 runs a year summary at once, 2 switches to year-month and runs it, and
        /// any other value only shows the form.
        /// </summary>
        private int syukeiType;
        /// <summary>
        /// A packed date that YtMisc.GetYear, GetMonth and GetDay split apart; 0 means no date was
        /// given, and today is used instead.
        /// </summary>
        private int date;
        /// <summary>
        /// Snapshot of the last run's conditions, written at the end of buttonSyukei_Click: 0 for a
        /// year summary, 1 for year-month.
        /// </summary>
        private int syukeiResultType;
        /// <summary>
        /// Set on every run from the year combo box.
        /// </summary>
        private int syukeiResultYear;
        /// <summary>
        /// Updated only when syukeiResultType is 1, so after a year summary it can still hold the
        /// month of an earlier run; MakeHyodai reads it only for type 1.
        /// </summary>
        private int syukeiResultMonth;
        /// <summary>
        /// Category flag of the last run; MakeHyodai adds the category suffix only when this is
        /// true.
        /// </summary>
        private bool syukeiResultBunrui;
        /// <summary>
        /// Recorded on every run, but MakeHyodai only reads it when syukeiResultBunrui is true.
        /// </summary>
        private bool syukeiResultTotalOnly;
        // プロパティ
        public YskData Doc
        {
            // Write-only: the form never gives the document back, it only reads from it.
            set { this.doc = value; }
        }
        public int SyukeiType
        {
            get { return syukeiType; }
            set { syukeiType = value; }
        }
        public int Date
        {
            get { return date; }
            set { date = value; }
        }
        // DataGridViewの背景色
        Color colorSun = Color.FromArgb(255, 192, 192);
        /// <summary>
        /// Applied to the whole row in the daily grid, or the whole column in the per-category
        /// daily grid, for Saturdays.
        /// </summary>
        Color colorSat = Color.FromArgb(192, 255, 255);
        Color colorWeek = Color.FromArgb(255, 255, 255);
        Color colorSunSammary = Color.FromArgb(241, 192, 202);
        Color colorSatSammary = Color.FromArgb(194, 239, 249);
        Color colorSammary = Color.FromArgb(200, 191, 231);
        Color colorSammarySyukei = Color.FromArgb(224, 200, 240);
        /// <summary>
        /// Used only in the per-category daily grid, where the shaded rows would otherwise hide the
        /// weekend tint, for Sunday or holiday columns and Saturday columns.
        /// </summary>
        Color colorSunEven = Color.FromArgb(255, 198, 195);
        Color colorSatEven = Color.FromArgb(198, 255, 252);
        /// <summary>
        /// Shading for rows at odd indexes (the second, fourth and so on) in the per-category
        /// grids, so that neighbouring categories are easier to tell apart.
        /// </summary>
        Color colorEven = Color.FromArgb(255, 255, 224);
        Color colorSunTop = Color.FromArgb(255, 197, 159);
        Color colorSatTop = Color.FromArgb(208, 243, 211);
        Color colorTop = Color.FromArgb(255, 208, 80);

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SyukeiForm()
        {
            // All controls and their event wiring come from the designer part of this class.
            InitializeComponent();
        }
        
        /// <summary>
        /// フォームロード
        /// </summary>
        private void SyukeiForm_Load(object sender, EventArgs e)
        {
            // Checking this raises radioButton_CheckedChanged, which enables the year box and
            // disables the month box.
            radioButton1.Checked = true;
            // Disabled again here as well, so the month box starts disabled even if the radio
            // button was already checked and no change event fired.
            comboBoxMonth.Enabled = false;

            // コンボボックスのデフォルト値設定
            // 入力日を取得
			DateTime dtmToday;
            // date == 0 is the only value read as no date; any other value is split into year,
            // month and day and passed to the DateTime constructor.
            if( date == 0 ){
				// パラメータがない場合は本日の日付を採用
				dtmToday = DateTime.Now;
			}
			else{
				// 指定されている日付をデフォルト値にする
				dtmToday = new DateTime( YtMisc.GetYear( date ), YtMisc.GetMonth( date ), YtMisc.GetDay( date ) );
			}
            // The year list holds 2001 to 2030 in order, so index = year - 2001 and month index =
            // month - 1; e.g. July 2015 gives indexes 14 and 6. For a year outside that range
            // nothing is selected, the combo Text stays empty, and int.Parse in buttonSyukei_Click
            // needs a year to be picked first.
            if( dtmToday.Year >= 2001 && dtmToday.Year <= 2030 ){
            	comboBoxYear.SelectedIndex = dtmToday.Year - 2001;
            	comboBoxMonth.SelectedIndex = dtmToday.Month - 1;
            }

            // 集計タイプによっては直ちに集計する
            if( syukeiType == 1 ){
            	// Runs the same path as a click on the button, which also sets the syukei flag
            	// read just below.
            	buttonSyukei_Click( this, EventArgs.Empty );
            }
            else if( syukeiType == 2 ){
            	// The radio button is switched before the call because buttonSyukei_Click reads it
            	// to pick the year-month builder; this also enables the month box through
            	// radioButton_CheckedChanged.
            	radioButton2.Checked = true;
            	buttonSyukei_Click( this, EventArgs.Empty );
            }
            
            // These lines run after any immediate summary above, so the copy button and its
            // checkboxes are enabled only when a summary has already been shown.
            checkBoxColTitle.Checked = true;
            
            buttonCopy.Enabled = syukei;
            checkBoxHeader.Enabled = syukei;
            checkBoxColTitle.Enabled = syukei;
        }
        
        /// <summary>
        /// 「閉じる」ボタンクリック
        /// </summary>
        private void buttonClose_Click(object sender, EventArgs e)
        {
            // The designer also sets this button as the CancelButton with DialogResult Cancel, so
            // pressing Esc closes the dialog as well.
            Close();
        }
        
        /// <summary>
        /// 「集計」ボタンクリック
        /// </summary>
        private void buttonSyukei_Click(object sender, EventArgs e)
        {
            // Rows and columns are both cleared because every builder adds its own column layout
            // and addresses columns by index from 0, which is only correct when it starts from an
            // empty grid.
            dataGridViewResult.Rows.Clear();
            dataGridViewResult.Columns.Clear();
            
            // 分類ごとかどうかで処理を区別する
            if( checkBoxBunrui.Checked ){
            	// 分類ごと
            	if( radioButton1.Checked ){
            		// 選択年だけを集計する
            		if( checkBoxTotalOnly.Checked ){
            			// 計のみ
            			SyukeiBunruiYearTotalOnly();
            		}
            		else{
            			// 計以外
            			SyukeiBunruiYear();
            		}
            	}
            	else if( radioButton2.Checked ){
            		// 選択年月だけを集計する
            		if( checkBoxTotalOnly.Checked ){
            			// 計のみ
            			SyukeiBunruiYearMonthTotalOnly();
            		}
            		else{
            			// 計以外
            			SyukeiBunruiYearMonth();
            		}
            	}
            }
            else{
            	// 分類ごとではない
	            if( radioButton1.Checked ){
	                // 選択年だけを集計処理を実行
	                SyukeiYear();
	            }
	            else if( radioButton2.Checked ){
	                // 選択年月だけを集計処理を実行
	                SyukeiYearMonth();
	            }
            }
            // 集計済み状態にする
            syukei = true;

            // 集計結果種別(0:年集計,1:年月集計)
            syukeiResultType = 0;
            // Derived from the radio state alone; when neither button is checked the type stays 0.
            if( radioButton2.Checked ){
            	syukeiResultType = 1;
            }
            // 集計年
            if( syukeiResultType == 0 ){
            	// The year is parsed again from the combo text, the same value the builder just
            	// used.
            	syukeiResultYear = int.Parse( comboBoxYear.Text );
            }
            else if( syukeiResultType == 1 ){
            	// For year-month both values are stored, so that MakeHyodai can print, e.g.,
            	// 2015年7月.
            	syukeiResultYear = int.Parse( comboBoxYear.Text );
            	syukeiResultMonth = int.Parse( comboBoxMonth.Text );
            }
            // 分類集計フラグ
            syukeiResultBunrui = checkBoxBunrui.Checked;
            // The total-only state is stored even while that checkbox is disabled; that is
            // harmless because it only matters together with syukeiResultBunrui.
            syukeiResultTotalOnly = checkBoxTotalOnly.Checked;
            
            // ボタンとチェックの有効化
            buttonCopy.Enabled = true;
            // Enabled here for every later run; Load enables them only when a summary already ran
            // on open.
            checkBoxHeader.Enabled = true;
            checkBoxColTitle.Enabled = true;

            // Shows the conditions of this run above the grid, built from the fields just set.
            textBoxSyukeiResult.Text = String.Format( "集計条件 : {0}", MakeHyodai() );
        }

        /// <summary>
        /// 年集計
        /// </summary>
        private void SyukeiYear()
        {
            // 集計する年
            int intYear = int.Parse( comboBoxYear.Text );

            // 集計を実行
            List<YskSyukeiData> sdataList = Syukei.SyukeiYear( doc, intYear );

            // 列追加
            dataGridViewResult.Columns.Add( "columnMonth", "月" );
            // Fixed layout: column 0 month label, 1 income, 2 expense, 3 net; the fill code below
            // uses these indexes.
            dataGridViewResult.Columns[0].Width = 40;
            dataGridViewResult.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewResult.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;
            
            dataGridViewResult.Columns.Add( "columnIn", "入金" );
            dataGridViewResult.Columns[1].Width = 80;
            dataGridViewResult.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            // "N0" shows the long values with group separators and no decimals, and NullValue ""
            // keeps cells that were never set blank.
            dataGridViewResult.Columns[1].DefaultCellStyle.Format = "N0";
            dataGridViewResult.Columns[1].DefaultCellStyle.NullValue = "";
            dataGridViewResult.Columns[1].SortMode = DataGridViewColumnSortMode.NotSortable;
            
            dataGridViewResult.Columns.Add( "columnOut", "出金" );
            dataGridViewResult.Columns[2].Width = 80;
            dataGridViewResult.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewResult.Columns[2].DefaultCellStyle.Format = "N0";
            dataGridViewResult.Columns[2].DefaultCellStyle.NullValue = "";
            dataGridViewResult.Columns[2].SortMode = DataGridViewColumnSortMode.NotSortable;
            
            dataGridViewResult.Columns.Add( "columnTotal", "計" );
            dataGridViewResult.Columns[3].Width = 80;
            dataGridViewResult.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewResult.Columns[3].DefaultCellStyle.Format = "N0";
            dataGridViewResult.Columns[3].DefaultCellStyle.NullValue = "";
            dataGridViewResult.Columns[3].SortMode = DataGridViewColumnSortMode.NotSortable;
            
            // 行追加
            dataGridViewResult.Rows.Add( 13 );
            
            // 縦タイトル作成
            for (int i = 0; i < 12; i++)
            {
                // Rows 0 to 11 are the months, so month m goes to row m - 1; the Rows.Add(13)
                // above leaves row 12 for the totals.
                dataGridViewResult.Rows[i].Cells[0].Value = String.Format( "{0}月", i + 1 );
            }
            dataGridViewResult.Rows[12].Cells[0].Value = "計";
            // Every cell of the total row is tinted, the label cell included.
            for (int i = 0; i < dataGridViewResult.ColumnCount; i++)
            {
                dataGridViewResult.Rows[12].Cells[i].Style.BackColor = colorSammarySyukei;
            }
            // Running totals for the total row, summed only from entries whose month passed the
            // range check.
            long totalPlus = 0;
            long totalMinus = 0;

            // 集計値格納
            foreach( YskSyukeiData data in sdataList ){
            	// 範囲チェック
            	if( data.Month >= 1 && data.Month <= 12 ){
	            	// Zero amounts are left unset, so they appear blank instead of 0.
	            	if( data.MoneyPlus != 0 ){
	            		dataGridViewResult.Rows[data.Month - 1].Cells[1].Value = data.MoneyPlus;
	            	}
	            	if( data.MoneyMinus != 0 ){
	            		dataGridViewResult.Rows[data.Month - 1].Cells[2].Value = data.MoneyMinus;
	            	}
	            	// The net is income minus expense; e.g. 50,000 in and 32,000 out gives 18,000,
	            	// and an exact balance leaves the cell blank.
	            	if( (data.MoneyPlus - data.MoneyMinus) != 0 ){
	            		dataGridViewResult.Rows[data.Month - 1].Cells[3].Value = data.MoneyPlus - data.MoneyMinus;
	            	}
	            	// The totals add every in-range entry, while the cells above are assigned, not
	            	// added to.
	            	totalPlus += data.MoneyPlus;
	            	totalMinus += data.MoneyMinus;
            	}
            }
            // 計の列
            if( totalPlus != 0 ){
            	// The total row follows the same rule: a zero total leaves its cell blank.
            	dataGridViewResult.Rows[12].Cells[1].Value = totalPlus;
            }
            if( totalMinus != 0 ){
            	dataGridViewResult.Rows[12].Cells[2].Value = totalMinus;
            }
            if( (totalPlus - totalMinus) != 0 ){
            	dataGridViewResult.Rows[12].Cells[3].Value = totalPlus - totalMinus;
            }
        }
        
        /// <summary>
        /// 月集計
        /// </summary>
        private void SyukeiYearMonth()
        {
            // 集計する年と月
            int intYear = int.Parse( comboBoxYear.Text );
            // Both combo texts are parsed; the month box holds "1" to "12", so intMonth is always
            // a valid month.
            int intMonth = int.Parse( comboBoxMonth.Text );

			// 集計を実行
	        List<YskSyukeiData> sdataList = Syukei.SyukeiYearMonth( doc, intYear, intMonth );

            // その月の最終日を取得
            DateTime dtmTargetDay = new DateTime( intYear, intMonth, 1 );
            // First day of the next month minus one day gives this month's last day; e.g. Feb 2024
            // → Mar 1 → Feb 29, so lastDay is 29.
            dtmTargetDay = dtmTargetDay.AddMonths( 1 ).AddDays( -1 );
            int lastDay = dtmTargetDay.Day;
            
            // 列追加
            dataGridViewResult.Columns.Add( "columnDay", "日" );
            // Column 0 is wider here than in the year grid because it holds labels like "5 (水)".
            dataGridViewResult.Columns[0].Width = 64;
            dataGridViewResult.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewResult.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;
            
            dataGridViewResult.Columns.Add( "columnIn", "入金" );
            dataGridViewResult.Columns[1].Width = 80;
            dataGridViewResult.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewResult.Columns[1].DefaultCellStyle.Format = "N0";
            dataGridViewResult.Columns[1].DefaultCellStyle.NullValue = "";
            dataGridViewResult.Columns[1].SortMode = DataGridViewColumnSortMode.NotSortable;
            
            dataGridViewResult.Columns.Add( "columnOut", "出金" );
            dataGridViewResult.Columns[2].Width = 80;
            dataGridViewResult.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewResult.Columns[2].DefaultCellStyle.Format = "N0";
            dataGridViewResult.Columns[2].DefaultCellStyle.NullValue = "";
            dataGridViewResult.Columns[2].SortMode = DataGridViewColumnSortMode.NotSortable;
            
            dataGridViewResult.Columns.Add( "columnTotal", "計" );
            dataGridViewResult.Columns[3].Width = 80;
            dataGridViewResult.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewResult.Columns[3].DefaultCellStyle.Format = "N0";
            dataGridViewResult.Columns[3].DefaultCellStyle.NullValue = "";
            dataGridViewResult.Columns[3].SortMode = DataGridViewColumnSortMode.NotSortable;

			// 行追加
            dataGridViewResult.Rows.Add( lastDay + 1 );

            // 縦タイトル作成
			DateTime dtmWork = new DateTime( intYear, intMonth, 1 );
            // Rows 0 to lastDay - 1 are days 1 to lastDay; the Rows.Add(lastDay + 1) above adds
            // one more row, at index lastDay, for the totals.
            for (int i = 0; i < lastDay; i++)
            {
                // DayOfWeek is 0 for Sunday through 6 for Saturday. That number indexes the
                // seven-character weekday string, so Wednesday (3) gives its fourth character.
                dataGridViewResult.Rows[i].Cells[0].Value = String.Format( "{0} ({1})", dtmWork.Day, "日月火水木金土".Substring( (int)dtmWork.DayOfWeek, 1 ) );
                // 日曜祝日または日曜日の場合はタイトル背景色を変える
                DayInfomation.DayInfo dayInfo = DayInfomation.GetDayInfo( dtmWork );
                // Both holiday kinds from DayInfomation are checked before the weekday, so a
                // holiday on a Saturday gets the Sunday colour, not the Saturday one.
                if( (dayInfo.holiday == DayInfomation.DayInfo.HOLIDAY.SYUKUJITSU) || (dayInfo.holiday == DayInfomation.DayInfo.HOLIDAY.HOLIDAY) ){
                	for (int j = 0; j < dataGridViewResult.ColumnCount; j++){
		                dataGridViewResult.Rows[i].Cells[j].Style.BackColor = colorSun;
		            }
                }
                else{
	                // Used only when the day is not a holiday: Sundays get colorSun, Saturdays
	                // colorSat, and weekdays keep the default background.
	                if( dtmWork.DayOfWeek == DayOfWeek.Sunday ){
		                for (int j = 0; j < dataGridViewResult.ColumnCount; j++){
		                    dataGridViewResult.Rows[i].Cells[j].Style.BackColor = colorSun;
		                }
	                }
	                else if( dtmWork.DayOfWeek == DayOfWeek.Saturday ){
		                for (int j = 0; j < dataGridViewResult.ColumnCount; j++){
		                    dataGridViewResult.Rows[i].Cells[j].Style.BackColor = colorSat;
		                }
	                }
                }
                
                // 日付を次の日に進める
                dtmWork = dtmWork.AddDays( 1 );
            }
            // The total row sits right after the last day, e.g. at index 30 for a 30-day month.
            dataGridViewResult.Rows[lastDay].Cells[0].Value = "計";
            for (int i = 0; i < dataGridViewResult.ColumnCount; i++)
            {
                dataGridViewResult.Rows[lastDay].Cells[i].Style.BackColor = colorSammarySyukei;
            }
            long totalPlus = 0;
            long totalMinus = 0;

            // 集計値格納
            foreach( YskSyukeiData data in sdataList ){
            	// 範囲チェック
            	if( data.Day >= 1 && data.Day <= lastDay ){
	            	if( data.MoneyPlus != 0 ){
	            		dataGridViewResult.Rows[data.Day - 1].Cells[1].Value = data.MoneyPlus;
	            	}
	            	if( data.MoneyMinus != 0 ){
	            		dataGridViewResult.Rows[data.Day - 1].Cells[2].Value = data.MoneyMinus;
	            	}
	            	if( (data.MoneyPlus - data.MoneyMinus) != 0 ){
	            		dataGridViewResult.Rows[data.Day - 1].Cells[3].Value = data.MoneyPlus - data.MoneyMinus;
	            	}
	            	totalPlus += data.MoneyPlus;
	            	totalMinus += data.MoneyMinus;
            	}
            }
            // 計の列
            if( totalPlus != 0 ){
            	dataGridViewResult.Rows[lastDay].Cells[1].Value = totalPlus;
            }
            if( totalMinus != 0 ){
            	dataGridViewResult.Rows[lastDay].Cells[2].Value = totalMinus;
            }
            if( (totalPlus - totalMinus) != 0 ){
            	dataGridViewResult.Rows[lastDay].Cells[3].Value = totalPlus - totalMinus;
            }
        }
        
        /// <summary>
        /// 分類ごとに年集計
        /// </summary>
        private void SyukeiBunruiYear()
        {
            // 集計する年
            int intYear = int.Parse( comboBoxYear.Text );
            
            // 利用されている分類を取得
            List<YskUseBunrui> bunruiList = doc.GetUsedBunrui();

            // 集計を実行
            List<YskSyukeiData> sdataList = Syukei.SyukeiYearBunrui( doc, intYear );

            // 列追加
            dataGridViewResult.Columns.Add( "column0", "分類" );
            // Column 0 holds the category names and is frozen, so it stays in view while scrolling
            // across the month columns.
            dataGridViewResult.Columns[0].Width = 160;
            dataGridViewResult.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewResult.Columns[0].Frozen = true;
            dataGridViewResult.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;
            // Month m is placed at column index m (1 to 12), so the fill code below can use
            // data.Month as the column index with no offset.
            for (int i = 0; i < 12; i++)
            {
	            dataGridViewResult.Columns.Add( String.Format( "column{0}", i + 1 ), String.Format( "{0}月", i + 1 ) );
	            dataGridViewResult.Columns[i + 1].Width = 64;
	            dataGridViewResult.Columns[i + 1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
	            dataGridViewResult.Columns[i + 1].DefaultCellStyle.Format = "N0";
	            dataGridViewResult.Columns[i + 1].DefaultCellStyle.NullValue = "";
	            dataGridViewResult.Columns[i + 1].SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            dataGridViewResult.Columns.Add( "columnTotal", "計" );
            // Column 13 holds the per-category yearly total; its default style and header carry
            // the total colour.
            dataGridViewResult.Columns[13].Width = 64;
            dataGridViewResult.Columns[13].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewResult.Columns[13].DefaultCellStyle.Format = "N0";
            dataGridViewResult.Columns[13].DefaultCellStyle.NullValue = "";
            dataGridViewResult.Columns[13].DefaultCellStyle.BackColor = colorSammarySyukei;
            dataGridViewResult.Columns[13].HeaderCell.Style.BackColor = colorSammarySyukei;
            dataGridViewResult.Columns[13].SortMode = DataGridViewColumnSortMode.NotSortable;

			// 行
            int countBunrui = bunruiList.Count;
            
            // 行追加
            dataGridViewResult.Rows.Add( countBunrui + 1 );

            // 縦タイトル作成
            for( int i = 0; i < bunruiList.Count; i++ ){
            	// ColumnCount - 1 leaves out the last (total) column, so it keeps its total colour
            	// on shaded rows.
            	if( (i % 2) != 0 ){
	            	for( int j = 0; j < dataGridViewResult.ColumnCount - 1; j++ ){
	            		dataGridViewResult.Rows[i].Cells[j].Style.BackColor = colorEven;
	            	}
            	}
            	// Row order follows the list from GetUsedBunrui, and the fill loop looks rows up
            	// by position in the same list.
            	dataGridViewResult.Rows[i].Cells[0].Value = bunruiList[i].Name;
            }
            // The row at index countBunrui, after the last category, is the total row; with no
            // categories it is row 0.
            dataGridViewResult.Rows[countBunrui].Cells[0].Value = "計";
            for( int i = 0; i < dataGridViewResult.ColumnCount; i++ ){
                dataGridViewResult.Rows[countBunrui].Cells[i].Style.BackColor = colorSammarySyukei;
            }

			// 集計値格納
            foreach( YskSyukeiData data in sdataList ){
			    // Linear search by name for the row; if two categories share a name, the first one
			    // is used, and an entry whose category is not in the list stays at -1 and is
			    // skipped.
			    int index = -1;
			    for( int i = 0, max = bunruiList.Count; i < max; i ++ ){
			    	YskUseBunrui bunrui = bunruiList[i];
			    	if( data.Bunrui == bunrui.Name ){
			    		index = i;
			    		break;
			    	}
			    }      	
            	if( index >= 0 ){
            		if( data.Month >= 1 && data.Month <= 12 ){
            			if( (data.MoneyPlus - data.MoneyMinus) != 0 ){
        					// Only the net is stored. The total loops below unbox cell values as
        					// long, so the value written here has to be a boxed long.
        					dataGridViewResult.Rows[index].Cells[data.Month].Value = data.MoneyPlus - data.MoneyMinus;
        				}
        			}
            	}
            }
            
            // 垂直計
            for( int i = 1; i <= 12; i++ ){
            	// Vertical totals: for each month column, add up all category rows (all rows
            	// except the last) and put the sum in the total row, leaving it blank when the sum
            	// is zero.
            	long total = 0;
				for( int j = 0; j < dataGridViewResult.RowCount - 1; j++ ){
					if( dataGridViewResult.Rows[j].Cells[i].Value != null ){
						total += (long)dataGridViewResult.Rows[j].Cells[i].Value;
					}
				}
				if( total != 0 ){
					dataGridViewResult.Rows[dataGridViewResult.RowCount - 1].Cells[i].Value = total;
				}
            }
            // 水平計
            for( int i = 0; i < dataGridViewResult.RowCount; i++ ){
            	// Horizontal totals run over all rows including the total row, so its column 13
            	// becomes the grand total; e.g. month totals of 100 and -40 give 60.
            	long total = 0;
				for( int j = 1; j <= 12; j++ ){
					if( dataGridViewResult.Rows[i].Cells[j].Value != null ){
						total += (long)dataGridViewResult.Rows[i].Cells[j].Value;
					}
				}
				if( total != 0 ){
					dataGridViewResult.Rows[i].Cells[13].Value = total;
				}
            }

            // 入出金が0件の行を削除
            for( int i = dataGridViewResult.Rows.Count - 2; i >= 0; i-- ){
            	// The loop starts at Rows.Count - 2 so the total row is never removed, and it runs
            	// backwards so that removing a row does not shift rows not yet checked. A row is
            	// dropped when every month cell is blank, i.e. its net was zero each month.
            	bool hasValue = false;
				for( int j = 1; j <= 12; j++ ){
					if( dataGridViewResult.Rows[i].Cells[j].Value != null ){
						hasValue = true;
						break;
					}
				}
				if( hasValue == false ){
            		dataGridViewResult.Rows.RemoveAt( i );
            	}
            }
        }
        
        /// <summary>
        /// 分類ごとに年集計（計のみ）
        /// </summary>
        private void SyukeiBunruiYearTotalOnly()
        {
            // 集計する年
            int intYear = int.Parse( comboBoxYear.Text );
            
            // 利用されている分類を取得
            List<YskUseBunrui> bunruiList = doc.GetUsedBunrui();

            // 集計を実行
            List<YskSyukeiData> sdataList = Syukei.SyukeiYearBunruiTotalOnly( doc, intYear );

            // 列追加
            dataGridViewResult.Columns.Add( "column0", "分類" );
            // Layout: column 0 category name, column 1 the single net total.
            dataGridViewResult.Columns[0].Width = 160;
            dataGridViewResult.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewResult.Columns[0].Frozen = true;
            dataGridViewResult.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridViewResult.Columns.Add( "columnTotal", "計" );
            dataGridViewResult.Columns[1].Width = 64;
            dataGridViewResult.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewResult.Columns[1].DefaultCellStyle.Format = "N0";
            dataGridViewResult.Columns[1].DefaultCellStyle.NullValue = "";
            dataGridViewResult.Columns[1].SortMode = DataGridViewColumnSortMode.NotSortable;

			// 行
            int countBunrui = bunruiList.Count;
            
            // 行追加
            dataGridViewResult.Rows.Add( countBunrui + 1 );

            // 縦タイトル作成
            for( int i = 0; i < bunruiList.Count; i++ ){
            	// With two columns, ColumnCount - 1 is 1, so only the name cell of a shaded row
            	// gets colorEven.
            	if( (i % 2) != 0 ){
	            	for( int j = 0; j < dataGridViewResult.ColumnCount - 1; j++ ){
	            		dataGridViewResult.Rows[i].Cells[j].Style.BackColor = colorEven;
	            	}
            	}
            	dataGridViewResult.Rows[i].Cells[0].Value = bunruiList[i].Name;
            }
            dataGridViewResult.Rows[countBunrui].Cells[0].Value = "計";
            for( int i = 0; i < dataGridViewResult.ColumnCount; i++ ){
                dataGridViewResult.Rows[countBunrui].Cells[i].Style.BackColor = colorSammarySyukei;
            }

			// 集計値格納
            foreach( YskSyukeiData data in sdataList ){
			    int index = -1;
			    for( int i = 0, max = bunruiList.Count; i < max; i ++ ){
			    	YskUseBunrui bunrui = bunruiList[i];
			    	if( data.Bunrui == bunrui.Name ){
			    		index = i;
			    		break;
			    	}
			    }  
            	if( index >= 0 ){
        			// Each entry carries a single total per category, written into column 1 when
        			// its net is nonzero; the month is not checked here.
        			if( (data.MoneyPlus - data.MoneyMinus) != 0 ){
    					dataGridViewResult.Rows[index].Cells[1].Value = data.MoneyPlus - data.MoneyMinus;
    				}
            	}
            }
            
            // 垂直計
            long tatekei = 0;
            // Sums column 1 over the category rows into the last row; tatekei stays 0 and the cell
            // stays blank when everything cancels out.
            for( int i = 0; i < dataGridViewResult.RowCount - 1; i++ ){
				if( dataGridViewResult.Rows[i].Cells[1].Value != null ){
					tatekei += (long)dataGridViewResult.Rows[i].Cells[1].Value;
				}
			}
			if( tatekei != 0 ){
				dataGridViewResult.Rows[dataGridViewResult.RowCount - 1].Cells[1].Value = tatekei;
			}

            // 縦計が0件の行を削除
            for( int i = dataGridViewResult.Rows.Count - 2; i >= 0; i-- ){
            	// Skips the total row at Rows.Count - 1 and removes categories whose total cell is
            	// blank, working backwards so indexes stay valid.
            	if( dataGridViewResult.Rows[i].Cells[1].Value == null ){
            		dataGridViewResult.Rows.RemoveAt( i );
            	}
            }
        }
        
        /// <summary>
        /// 分類ごとに月集計
        /// </summary>
        private void SyukeiBunruiYearMonth()
        {
            // 集計する年と月
            int intYear = int.Parse( comboBoxYear.Text );
            // The month is parsed here as well because this grid has one column per day of that
            // month.
            int intMonth = int.Parse( comboBoxMonth.Text );

            // 利用されている分類を取得
            List<YskUseBunrui> bunruiList = doc.GetUsedBunrui();

			// 集計を実行
            List<YskSyukeiData> sdataList = Syukei.SyukeiYearMonthBunrui( doc, intYear, intMonth );

            // その月の最終日を取得
            DateTime dtmTargetDay = new DateTime( intYear, intMonth, 1 );
            dtmTargetDay = dtmTargetDay.AddMonths( 1 ).AddDays( -1 );
            // Same last-day rule as SyukeiYearMonth; e.g. April gives 30, so this grid has 32
            // columns.
            int lastDay = dtmTargetDay.Day;
            
            // 日、土曜の列保持用
        	List<int> listSun = new List<int>();
        	List<int> listSat = new List<int>();

            // 列追加
            dataGridViewResult.Columns.Add( "column0", "分類" );
            dataGridViewResult.Columns[0].Width = 160;
            dataGridViewResult.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewResult.Columns[0].Frozen = true;
            dataGridViewResult.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;
            
            // dtmWork walks the month one day at a time and is moved forward after each column is
            // set up.
            DateTime dtmWork = new DateTime( intYear, intMonth, 1 );
            for (int i = 0; i < lastDay; i++)
            {
	            // Column i + 1 is day i + 1, with a header such as "3 (金)", so data.Day can be
	            // used as the column index directly.
	            dataGridViewResult.Columns.Add( String.Format( "column{0}", i + 1 ), 
	            	String.Format( "{0} ({1})", dtmWork.Day, "日月火水木金土".Substring( (int)dtmWork.DayOfWeek, 1 ) ) );

                // 日曜祝日または日曜日の場合はタイトル背景色を変える
                DayInfomation.DayInfo dayInfo = DayInfomation.GetDayInfo( dtmWork );
                if( (dayInfo.holiday == DayInfomation.DayInfo.HOLIDAY.SYUKUJITSU) || (dayInfo.holiday == DayInfomation.DayInfo.HOLIDAY.HOLIDAY) ){
		            // Holidays are checked first, as in the daily grid; the colour goes on both
		            // the column's default cell style and its header.
		            dataGridViewResult.Columns[i + 1].DefaultCellStyle.BackColor = colorSun;
		            dataGridViewResult.Columns[i + 1].HeaderCell.Style.BackColor = colorSun;
					listSun.Add( i );
                }
                else{
	                if( dtmWork.DayOfWeek == DayOfWeek.Sunday ){
			            dataGridViewResult.Columns[i + 1].DefaultCellStyle.BackColor = colorSun;
			            dataGridViewResult.Columns[i + 1].HeaderCell.Style.BackColor = colorSun;
						listSun.Add( i );
	                }
	                else if( dtmWork.DayOfWeek == DayOfWeek.Saturday ){
			            dataGridViewResult.Columns[i + 1].DefaultCellStyle.BackColor = colorSat;
			            dataGridViewResult.Columns[i + 1].HeaderCell.Style.BackColor = colorSat;
						listSat.Add( i );
	                }
                }
                
                // 日付を次の日に進める
                dtmWork = dtmWork.AddDays( 1 );
	            // 列の挿入
	            dataGridViewResult.Columns[i + 1].Width = 80;
	            // Format and alignment are set after the day is moved forward, using only the
	            // column index i + 1.
	            dataGridViewResult.Columns[i + 1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
	            dataGridViewResult.Columns[i + 1].DefaultCellStyle.Format = "N0";
	            dataGridViewResult.Columns[i + 1].DefaultCellStyle.NullValue = "";
	            dataGridViewResult.Columns[i + 1].SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            dataGridViewResult.Columns.Add( "columnTotal", "計" );
            // The total column sits at lastDay + 1; e.g. for a 31-day month it is column 32.
            dataGridViewResult.Columns[lastDay + 1].Width = 64;
            dataGridViewResult.Columns[lastDay + 1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewResult.Columns[lastDay + 1].DefaultCellStyle.Format = "N0";
            dataGridViewResult.Columns[lastDay + 1].DefaultCellStyle.NullValue = "";
            dataGridViewResult.Columns[lastDay + 1].DefaultCellStyle.BackColor = colorSammarySyukei;
            dataGridViewResult.Columns[lastDay + 1].HeaderCell.Style.BackColor = colorSammarySyukei;
            dataGridViewResult.Columns[lastDay + 1].SortMode = DataGridViewColumnSortMode.NotSortable;

			// 行
            int countBunrui = bunruiList.Count;
            
            // 行追加
            dataGridViewResult.Rows.Add( countBunrui + 1 );

            // 縦タイトル作成
            for( int i = 0; i < bunruiList.Count; i++ ){
	            if( (i % 2) != 0 ){
		            for( int j = 0; j < dataGridViewResult.ColumnCount - 1; j++ ){
		            	// flag is 0 for a weekday, 1 for Sunday or holiday, 2 for Saturday. j - 1
		            	// turns the column into a day offset; for the name column, j = 0 gives -1,
		            	// which matches nothing, so it gets colorEven. The loop stops before the
		            	// total column.
		            	int flag = 0;
		            	// 土曜日と日曜の色をセット
		            	foreach( int index in listSun ){
		            		if( (j - 1) == index ){
		            			flag = 1;
		            			break;
		            		}
		            	}
		            	if( flag == 0 ){
			            	foreach( int index in listSat ){
			            		if( (j - 1) == index ){
			            			flag = 2;
			            			break;
			            		}
			            	}
		            	}
		            	// Row cell styles override the column defaults, so shaded rows use the
		            	// blended weekend colours to keep Sunday and Saturday columns visible.
		            	if( flag == 1 ){
		            		// 日曜
		            		dataGridViewResult.Rows[i].Cells[j].Style.BackColor = colorSunEven;
		            	}
		            	else if( flag == 2 ){
		            		// 土曜
		            		dataGridViewResult.Rows[i].Cells[j].Style.BackColor = colorSatEven;
		            	}
		            	else{
		            		// その他
		            		dataGridViewResult.Rows[i].Cells[j].Style.BackColor = colorEven;
		            	}
		            }
	            }
            	dataGridViewResult.Rows[i].Cells[0].Value = bunruiList[i].Name;
            }
            dataGridViewResult.Rows[countBunrui].Cells[0].Value = "計";
            for( int i = 0; i < dataGridViewResult.ColumnCount; i++ ){
                dataGridViewResult.Rows[countBunrui].Cells[i].Style.BackColor = colorSammarySyukei;
            }

			// 集計値格納
            foreach( YskSyukeiData data in sdataList ){
			    int index = -1;
			    for( int i = 0, max = bunruiList.Count; i < max; i ++ ){
			    	YskUseBunrui bunrui = bunruiList[i];
			    	if( data.Bunrui == bunrui.Name ){
			    		index = i;
			    		break;
			    	}
			    }      	
            	if( index >= 0 ){
            		// Entries for days past lastDay are skipped, so they never index beyond the
            		// day columns.
            		if( data.Day >= 1 && data.Day <= lastDay ){
            			if( (data.MoneyPlus - data.MoneyMinus) != 0 ){
        					dataGridViewResult.Rows[index].Cells[data.Day].Value = data.MoneyPlus - data.MoneyMinus;
        				}
        			}
            	}
            }
            
            // 垂直計
            for( int i = 1; i <= lastDay; i++ ){
            	// Sums the category rows of one day column into the total row; zero sums are left
            	// blank.
            	long total = 0;
				for( int j = 0; j < dataGridViewResult.RowCount - 1; j++ ){
					if( dataGridViewResult.Rows[j].Cells[i].Value != null ){
						total += (long)dataGridViewResult.Rows[j].Cells[i].Value;
					}
				}
				if( total != 0 ){
					dataGridViewResult.Rows[dataGridViewResult.RowCount - 1].Cells[i].Value = total;
				}
            }
            // 水平計
            for( int i = 0; i < dataGridViewResult.RowCount; i++ ){
            	// Includes the total row, so its last cell becomes the grand total of the month.
            	long total = 0;
				for( int j = 1; j <= lastDay; j++ ){
					if( dataGridViewResult.Rows[i].Cells[j].Value != null ){
						total += (long)dataGridViewResult.Rows[i].Cells[j].Value;
					}
				}
				if( total != 0 ){
					dataGridViewResult.Rows[i].Cells[lastDay + 1].Value = total;
				}
            }

            // 入出金が0件の行を削除
            for( int i = dataGridViewResult.Rows.Count - 2; i >= 0; i-- ){
            	// Same removal rule as the yearly grid, but checking day columns 1 to lastDay.
            	bool hasValue = false;
				for( int j = 1; j <= lastDay; j++ ){
					if( dataGridViewResult.Rows[i].Cells[j].Value != null ){
						hasValue = true;
						break;
					}
				}
				if( hasValue == false ){
            		dataGridViewResult.Rows.RemoveAt( i );
            	}
            }
        }
        
        /// <summary>
        /// 分類ごとに月集計（計のみ）
        /// </summary>
        private void SyukeiBunruiYearMonthTotalOnly()
        {
            // 集計する年と月
            int intYear = int.Parse( comboBoxYear.Text );
            // The month is only passed to Syukei here; this grid has no day columns, only one
            // total column.
            int intMonth = int.Parse( comboBoxMonth.Text );

            // 利用されている分類を取得
            List<YskUseBunrui> bunruiList = doc.GetUsedBunrui();

			// 集計を実行
            List<YskSyukeiData> sdataList = Syukei.SyukeiYearMonthBunruiTotalOnly( doc, intYear, intMonth );

            // 列追加
            dataGridViewResult.Columns.Add( "column0", "分類" );
            dataGridViewResult.Columns[0].Width = 160;
            dataGridViewResult.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewResult.Columns[0].Frozen = true;
            dataGridViewResult.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridViewResult.Columns.Add( "columnTotal", "計" );
            dataGridViewResult.Columns[1].Width = 64;
            dataGridViewResult.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewResult.Columns[1].DefaultCellStyle.Format = "N0";
            dataGridViewResult.Columns[1].DefaultCellStyle.NullValue = "";
            dataGridViewResult.Columns[1].SortMode = DataGridViewColumnSortMode.NotSortable;

			// 行
            int countBunrui = bunruiList.Count;
            
            // 行追加
            dataGridViewResult.Rows.Add( countBunrui + 1 );

            // 縦タイトル作成
            for( int i = 0; i < bunruiList.Count; i++ ){
	            // Only the name column gets colorEven, because ColumnCount - 1 is 1 in this
	            // two-column layout.
	            if( (i % 2) != 0 ){
		            for( int j = 0; j < dataGridViewResult.ColumnCount - 1; j++ ){
		            	dataGridViewResult.Rows[i].Cells[j].Style.BackColor = colorEven;
		            }
	            }
            	dataGridViewResult.Rows[i].Cells[0].Value = bunruiList[i].Name;
            }
            // The total row is the last row, at index countBunrui.
            dataGridViewResult.Rows[countBunrui].Cells[0].Value = "計";
            for( int i = 0; i < dataGridViewResult.ColumnCount; i++ ){
                dataGridViewResult.Rows[countBunrui].Cells[i].Style.BackColor = colorSammarySyukei;
            }

			// 集計値格納
            foreach( YskSyukeiData data in sdataList ){
			    // Rows are matched by category name, the same way as in the other category
			    // builders.
			    int index = -1;
			    for( int i = 0, max = bunruiList.Count; i < max; i ++ ){
			    	YskUseBunrui bunrui = bunruiList[i];
			    	if( data.Bunrui == bunrui.Name ){
			    		index = i;
			    		break;
			    	}
			    }       	
            	if( index >= 0 ){
        			// The net for the month goes into the single total column, leaving it blank
        			// when it is zero.
        			if( (data.MoneyPlus - data.MoneyMinus) != 0 ){
    					dataGridViewResult.Rows[index].Cells[1].Value = data.MoneyPlus - data.MoneyMinus;
    				}
            	}
            }
            
            // 垂直計
            long tatekei = 0;
            // The vertical total excludes the last row, which is the target of the sum.
            for( int i = 0; i < dataGridViewResult.RowCount - 1; i++ ){
				if( dataGridViewResult.Rows[i].Cells[1].Value != null ){
					tatekei += (long)dataGridViewResult.Rows[i].Cells[1].Value;
				}
			}
			if( tatekei != 0 ){
				dataGridViewResult.Rows[dataGridViewResult.RowCount - 1].Cells[1].Value = tatekei;
			}

            // 縦計が0件の行を削除
            for( int i = dataGridViewResult.Rows.Count - 2; i >= 0; i-- ){
            	// Categories with a blank total are removed, going backwards from the row above
            	// the total row.
            	if( dataGridViewResult.Rows[i].Cells[1].Value == null ){
            		dataGridViewResult.Rows.RemoveAt( i );
            	}
            }
        }

        /// <summary>
        /// 集計タイプ
        /// </summary>
        private void radioButton_CheckedChanged(object sender, EventArgs e)
        {
            // Both radio buttons share this handler and it fires for the one unchecked as well as
            // the one checked, so it reads the current state instead of the sender.
            if( radioButton1.Checked ){
            	// 月無効
                comboBoxYear.Enabled = true;
                comboBoxMonth.Enabled = false;
            }
            else if( radioButton2.Checked ){
                comboBoxYear.Enabled = true;
                comboBoxMonth.Enabled = true;
            }
        }

        /// <summary>
        /// 分類タイプ
        /// </summary>
        private void checkBoxBunrui_CheckedChanged(object sender, EventArgs e)
        {
            // Total-only is available only for per-category summaries; turning categories off
            // disables the box but keeps its Checked value, which buttonSyukei_Click only reads in
            // the category branch.
            if( checkBoxBunrui.Checked ){
            	checkBoxTotalOnly.Enabled = true;
            }
            else{
            	checkBoxTotalOnly.Enabled = false;
            }
        }
        
        /// <summary>
        /// 可変の集計表タイトルを作成する
        /// </summary>
        private string MakeHyodai()
        {
			// Built only from the stored result fields; e.g. type 1, 2015, 7, category on,
			// total-only off gives "2015年7月 (分類ごと) 集計".
			String hyodai = "";
			if( syukeiResultType == 0 ){
				hyodai = string.Format( "{0}年", syukeiResultYear );
			}
			else if( syukeiResultType == 1 ){
				hyodai = string.Format( "{0}年{1}月", syukeiResultYear, syukeiResultMonth );
			}
			if( syukeiResultBunrui ){
				if( syukeiResultTotalOnly ){
					hyodai += " (分類ごと - 計のみ)";
				}
				else{
					hyodai += " (分類ごと)";
				}
			}
			hyodai += " 集計";
            return hyodai;
        }
        
        /// <summary>
        /// クリップボードにコピーボタンクリック
        /// </summary>
        private void buttonCopy_Click(object sender, EventArgs e)
        {
        	// Nothing is copied until a summary has run; the button is also disabled until then.
        	if( syukei == false ){
        		return;
        	}
			// Output is tab-separated columns with CRLF line breaks, which spreadsheets split into
			// cells when pasted.
			String str = "";
			if( checkBoxHeader.Checked ){
	        	// 集計条件をヘッダーに追加
	        	str += MakeHyodai() + "\r\n";
			}
			
			// Header texts are joined with tabs, and the first one has no leading tab.
			if( checkBoxColTitle.Checked ){
				for( int i = 0; i < dataGridViewResult.ColumnCount; i++ ){
					if( i == 0 ){
						str += dataGridViewResult.Columns[i].HeaderText;
					}
					else{
						str += "\t" + dataGridViewResult.Columns[i].HeaderText;
					}
				}
				str += "\r\n";
			}
			
			// Cell Value is added as raw text, not the formatted display, so numbers lose the N0
			// separators and blank cells become empty fields; e.g. "1月\t50000\t\t50000".
			for( int i = 0; i < dataGridViewResult.RowCount; i++ ){
				for( int j = 0; j < dataGridViewResult.ColumnCount; j++){
					if( j == 0 ){
						str += dataGridViewResult.Rows[i].Cells[j].Value;
					}
					else{
						str += "\t" + dataGridViewResult.Rows[i].Cells[j].Value;
					}
				}
				str += "\r\n";
			}
			// The text goes onto the clipboard at once; the grid always has at least its total
			// row, so str is never empty.
			Clipboard.SetText( str );
        }
    }
}
