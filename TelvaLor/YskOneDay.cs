/*
 * Holds one day's data: a date number, lists of YskUchiwake, YskAnniversary and YskRepeatSchedule
 * entries, and one diary object and one flag object. Copy makes this day a deep copy of another.
 */
namespace TelvaLor {
	using System.Collections.Generic;

	/// <summary>
	/// １日分のデータ
	/// </summary>
	public class YskOneDay {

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

		// 内訳リスト
		private List<YskUchiwake> listUchiwake = new List<YskUchiwake>();
		public List<YskUchiwake> ListUchiwake {
			get {
				return(this.listUchiwake);
			}
		}

		// 日毎予定&ダイアリー
		private YskScheduleDiary schedulediary = new YskScheduleDiary();
		public YskScheduleDiary ScheduleDiary {
			get {
				return(this.schedulediary);
			}
			set {
				this.schedulediary = value;
			}
		}

		// 記念日リスト
		private List<YskAnniversary> listAnniversary = new List<YskAnniversary>();
		public List<YskAnniversary> ListAnniversary {
			get {
				return(this.listAnniversary);
			}
		}

		// マーク
		private YskFlag flag = new YskFlag();
		public YskFlag Flag {
			get {
				return(this.flag);
			}
			set {
				this.flag = value;
			}
		}

		// 繰り返しリスト
		private List<YskRepeatSchedule> listRepeatSchedule = new List<YskRepeatSchedule>();
		public List<YskRepeatSchedule> ListRepeatSchedule {
			get {
				return(this.listRepeatSchedule);
			}
		}


		/// <summary>
		/// constructor
		/// </summary>
		public YskOneDay() {
			// The lists are already empty here; the Clear calls on schedulediary and flag run
			// those types' own reset.
			date = 0;
			listUchiwake.Clear();
			schedulediary.Clear();
			listAnniversary.Clear();
			flag.Clear();
			listRepeatSchedule.Clear();
		}

		// 値のコピー
		public void Copy(YskOneDay other) {
			Date = other.Date;
			// Each list is cleared and refilled with new objects, so later edits never reach
			// other's entries. other must be a different instance, because copying from itself
			// empties the three lists before they are read.
			listUchiwake.Clear();
			foreach (YskUchiwake u in other.ListUchiwake) {
				YskUchiwake dest = new YskUchiwake();
				dest.Copy(u);
				ListUchiwake.Add(dest);
			}
			// Diary and flag are copied into the objects this day already holds rather than
			// replaced, so earlier references to them see the new values.
			ScheduleDiary.Copy(other.ScheduleDiary);
			listAnniversary.Clear();
			foreach (YskAnniversary a in other.listAnniversary) {
				YskAnniversary dest = new YskAnniversary();
				dest.Copy(a);
				ListAnniversary.Add(dest);
			}
			Flag.Copy(other.Flag);
			listRepeatSchedule.Clear();
			foreach (YskRepeatSchedule rs in other.listRepeatSchedule) {
				YskRepeatSchedule dest = new YskRepeatSchedule();
				dest.Copy(rs);
				ListRepeatSchedule.Add(dest);
			}
		}
	}
}
