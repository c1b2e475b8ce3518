/*
 * Holds one anniversary as a month and day that recur each year, optionally bounded by a first and
 * a last year, and can copy all four values from another instance. The binary formatter saves it
 * by private field names, so renaming those fields stops existing files from loading.
 */
namespace TelvaLor {
	using System;

	/// <summary>
	/// 記念日（毎年の月日）
	/// </summary>
	[Serializable()]
	public class YskAnniversary {

		// 月
		private int month;
		public int Month {
			get {
				return(this.month);
			}
			set {
				this.month = value;
			}
		}

		// 日
		private int day;
		public int Day {
			get {
				return(this.day);
			}
			set {
				this.day = value;
			}
		}

		// この年から（0:指定なし）
		private int yearSince;
		public int YearSince {
			get {
				return(this.yearSince);
			}
			set {
				this.yearSince = value;
			}
		}

		// この年まで（0:指定なし）
		private int yearTo;
		public int YearTo {
			get {
				return(this.yearTo);
			}
			set {
				this.yearTo = value;
			}
		}

		// 値のコピー
		public void Copy(YskAnniversary other) {
			// other must not be null; every value is overwritten, none is merged.
			Month = other.Month;
			Day = other.Day;
			YearSince = other.YearSince;
			YearTo = other.YearTo;
		}
	}
}
