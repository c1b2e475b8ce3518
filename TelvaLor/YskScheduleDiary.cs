/*
 * Holds the schedule and diary text for one date. Clear resets the date to 0 and both texts to
 * empty, and Copy takes all three values from another instance.
 */
namespace TelvaLor {
	using System;

	/// <summary>
	/// 日毎の予定と日記
	/// </summary>
	[Serializable()]
	public class YskScheduleDiary {

		// 日付
		private int date;
		public int Date {
			get {
				return(this.date);
			}
			set {
				this.date = value;
			}
		}

		// 予定
		private string schedule = "";
		/// <summary>
		/// Starts as an empty string, so a fresh instance never gives the form's text boxes null.
		/// </summary>
		public string Schedule {
			get {
				return(this.schedule);
			}
			set {
				this.schedule = value;
			}
		}

		// 日記
		private string diary = "";
		public string Diary {
			get {
				return(this.diary);
			}
			set {
				this.diary = value;
			}
		}

		// 初期化
		public void Clear() {
			date = 0;
			schedule = "";
			diary = "";
		}

		// 値のコピー
		public void Copy(YskScheduleDiary other) {
			Date = other.Date;
			Schedule = other.Schedule;
			Diary = other.Diary;
		}
	}
}
