/*
 * A per-day on/off flag keyed by a date in year*10000+month*100+day form. Clear resets it to date
 * 0 and off, and Copy takes both values from another flag.
 */
namespace TelvaLor {
	using System;

	/// <summary>
	/// 日毎のフラグ
	/// </summary>
	[Serializable()]
	public class YskFlag {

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

		// フラグ
		private bool flag;
		public bool Flag {
			get {
				return(this.flag);
			}
			set {
				this.flag = value;
			}
		}

		// 初期化
		public void Clear() {
			date = 0;
			flag = false;
		}

		// 値のコピー
		public void Copy(YskFlag other) {
			Date = other.Date;
			Flag = other.Flag;
		}
	}
}
