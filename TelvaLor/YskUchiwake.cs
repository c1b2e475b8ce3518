/*
 * One income or expense entry: the date it belongs to, a signed amount, and category, item and
 * memo texts. OneDayForm builds one from each non-blank grid row, and Copy takes all five values
 * from another entry.
 */
namespace TelvaLor {
	using System;

	/// <summary>
	/// 内訳（１件の収入・支出）
	/// </summary>
	[Serializable()]
	public class YskUchiwake {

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

		// 金額（収入は＋、支出は－）
		private long money;
		/// <summary>
		/// Holds whatever integer the form parsed, sign included; the form does not force the sign.
		/// </summary>
		public long Money {
			get {
				return(this.money);
			}
			set {
				this.money = value;
			}
		}

		// 分類
		private string bunrui = "";
		public string Bunrui {
			get {
				return(this.bunrui);
			}
			set {
				this.bunrui = value;
			}
		}

		// 項目
		private string item = "";
		public string Item {
			get {
				return(this.item);
			}
			set {
				this.item = value;
			}
		}

		// メモ
		private string memo = "";
		public string Memo {
			get {
				return(this.memo);
			}
			set {
				this.memo = value;
			}
		}

		// 値のコピー
		public void Copy(YskUchiwake other) {
			Date = other.Date;
			Money = other.Money;
			Bunrui = other.Bunrui;
			Item = other.Item;
			Memo = other.Memo;
		}
	}
}
