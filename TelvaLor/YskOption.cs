/*
 * Serializable display and input settings: negative-entry mode, colours for schedule text, the
 * daily plus and minus totals, two marks and memo text, two fonts, a theme number, the
 * repeat-start marker and whether memos show on the calendar. The constructor calls Clear, so the
 * defaults come from FenriRix.Calendar rather than from the field initializers. Copy transfers
 * every setting from another instance.
 */
namespace TelvaLor {
	using System;
	using System.Drawing;

	using FenriRix;

	/// <summary>
	/// 設定クラス
	/// </summary>
	[Serializable()]
	public class YskOption {

		// マイナス入力モード
		private bool minusMode = false;
		public bool MinusMode {
			get {
				return(this.minusMode);
			}
			set {
				this.minusMode = value;
			}
		}

		// カレンダーの予定文字
		private Color colorScheduleText = Color.Orange;
		public Color ColorScheduleText {
			get {
				return(this.colorScheduleText);
			}
			set {
				this.colorScheduleText = value;
			}
		}

		// 日計の＋
		private Color colorPlus = Color.Blue;
		public Color ColorPlus {
			get {
				return(this.colorPlus);
			}
			set {
				this.colorPlus = value;
			}
		}

		// 日計の－
		private Color colorMinus = Color.Red;
		public Color ColorMinus {
			get {
				return(this.colorMinus);
			}
			set {
				this.colorMinus = value;
			}
		}

		// マークの色
		private Color colorMark1 = Color.Blue;
		public Color ColorMark1 {
			get {
				return(this.colorMark1);
			}
			set {
				this.colorMark1 = value;
			}
		}
		private Color colorMark2 = Color.Red;
		public Color ColorMark2 {
			get {
				return(this.colorMark2);
			}
			set {
				this.colorMark2 = value;
			}
		}

		// 予定表示日の文字フォント
		private Font fontScheduleText = new Font(FenriRix.Calendar.FontFace, 9f, FontStyle.Bold);
		public Font FontScheduleText {
			get {
				return(this.fontScheduleText);
			}
			set {
				this.fontScheduleText = value;
			}
		}

		// テーマ
		private int theme = 0;
		/// <summary>
		/// Plain int with no range check; 0 after Clear.
		/// </summary>
		public int Theme {
			get {
				return(this.theme);
			}
			set {
				this.theme = value;
			}
		}

		// 繰り返し 開始の文字列
		private string repeatStartString = "◆";
		public string RepeatStartString {
			get {
				return(this.repeatStartString);
			}
			set {
				repeatStartString = value;
			}
		}

		// カレンダー上で覚書を表示するかどうか
		private bool showMemoOnCalendar = false;
		public bool ShowMemoOnCalendar {
			get {
				return(this.showMemoOnCalendar);
			}
			set {
				this.showMemoOnCalendar = value;
			}
		}

		// 覚書表示日の文字色
		private Color colorMemoText = Color.Black;
		public Color ColorMemoText {
			get {
				return(this.colorMemoText);
			}
			set {
				this.colorMemoText = value;
			}
		}

		// 覚書表示日の文字フォント
		private Font fontMemoText = new Font(FenriRix.Calendar.FontFace, 9f, FontStyle.Bold);
		public Font FontMemoText {
			get {
				return(this.fontMemoText);
			}
			set {
				this.fontMemoText = value;
			}
		}


		/// <summary>
		/// constructor
		/// </summary>
		public YskOption() {
			// Overwrites the initializer values; for example, colorScheduleText becomes
			// FenriRix.Calendar.OrangeColor instead of Color.Orange.
			Clear();
		}

		// 初期化
		public void Clear() {
			minusMode = false;
			colorScheduleText = FenriRix.Calendar.OrangeColor;
			colorPlus = FenriRix.Calendar.BlueColor;
			colorMinus = FenriRix.Calendar.RedColor;
			colorMark1 = FenriRix.Calendar.BlueColor;
			colorMark2 = FenriRix.Calendar.RedColor;
			// Each Clear call creates new Font objects instead of reusing the previous ones.
			fontScheduleText = new Font(FenriRix.Calendar.FontFace, 9f, FontStyle.Bold);
			theme = 0;
			repeatStartString = "◆";
			showMemoOnCalendar = false;
			colorMemoText = Color.Black;
			fontMemoText = new Font(FenriRix.Calendar.FontFace, 9f, FontStyle.Bold);
		}

		// copy from other
		public void Copy(YskOption other) {
			MinusMode = other.MinusMode;
			ColorScheduleText = other.ColorScheduleText;
			ColorPlus = other.ColorPlus;
			ColorMinus = other.ColorMinus;
			ColorMark1 = other.ColorMark1;
			ColorMark2 = other.ColorMark2;
			// Colors are value types and are copied, but Font is a reference type. After Copy both
			// instances hold the same two Font objects, so disposing one instance's font affects
			// the other.
			FontScheduleText = other.FontScheduleText;
			Theme = other.Theme;
			RepeatStartString = other.RepeatStartString;
			ShowMemoOnCalendar = other.ShowMemoOnCalendar;
			ColorMemoText = other.ColorMemoText;
			FontMemoText = other.FontMemoText;
		}
	}
}
