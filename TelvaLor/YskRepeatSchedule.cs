/*
 * Describes a repeating schedule: the kind of repetition, a start date and an optional end date in
 * year*10000+month*100+day form, and one flag for each weekday. Copy takes every value from
 * another instance, including the weekday flags, whatever the type.
 */
namespace TelvaLor {
	using System;

	/// <summary>
	/// 繰り返し予定
	/// </summary>
	[Serializable()]
	public class YskRepeatSchedule {

		// 繰り返しの種類
		public enum RepeatType {Daily, Weekly, Monthly, Annually}

		// 種類
		private RepeatType type;
		/// <summary>
		/// The enum is saved as its numeric value, so reordering or inserting members changes the
		/// meaning of schedules already stored.
		/// </summary>
		public RepeatType Type {
			get {
				return(this.type);
			}
			set {
				this.type = value;
			}
		}

		// 開始日
		private int startDate;
		public int StartDate {
			get {
				return(this.startDate);
			}
			set {
				this.startDate = value;
			}
		}

		// 終了日（0:終了なし）
		private int endDate;
		public int EndDate {
			get {
				return(this.endDate);
			}
			set {
				this.endDate = value;
			}
		}

		// 毎週の日曜日
		private bool sunday;
		/// <summary>
		/// The seven day flags are independent, so any number of days can be on at once.
		/// </summary>
		public bool Sunday {
			get {
				return(this.sunday);
			}
			set {
				this.sunday = value;
			}
		}

		// 毎週の月曜日
		private bool monday;
		public bool Monday {
			get {
				return(this.monday);
			}
			set {
				this.monday = value;
			}
		}

		// 毎週の火曜日
		private bool tuesday;
		public bool Tuesday {
			get {
				return(this.tuesday);
			}
			set {
				this.tuesday = value;
			}
		}

		// 毎週の水曜日
		private bool wednesday;
		public bool Wednesday {
			get {
				return(this.wednesday);
			}
			set {
				this.wednesday = value;
			}
		}

		// 毎週の木曜日
		private bool thursday;
		public bool Thursday {
			get {
				return(this.thursday);
			}
			set {
				this.thursday = value;
			}
		}

		// 毎週の金曜日
		private bool friday;
		public bool Friday {
			get {
				return(this.friday);
			}
			set {
				this.friday = value;
			}
		}

		// 毎週の土曜日
		private bool saturday;
		public bool Saturday {
			get {
				return(this.saturday);
			}
			set {
				this.saturday = value;
			}
		}

		// 値のコピー
		public void Copy(YskRepeatSchedule other) {
			// other must not be null; all ten values are overwritten.
			Type = other.Type;
			StartDate = other.StartDate;
			EndDate = other.EndDate;
			Sunday = other.Sunday;
			Monday = other.Monday;
			Tuesday = other.Tuesday;
			Wednesday = other.Wednesday;
			Thursday = other.Thursday;
			Friday = other.Friday;
			Saturday = other.Saturday;
		}
	}
}
