/*
 * Immutable display/value pair for list binding. Its property names match the DisplayMember and
 * ValueMember strings that ReplaceItemForm sets, and ToString returns the display text.
 */
namespace TelvaLor {
	/** 文字列リストのプロパティクラス */
	public class StringProperty {
		private string display;
		public string Display {
			get {
				return(display);
			}
		}
		private string value;
		public string Value {
			get {
				return(value);
			}
		}

		public StringProperty(string display, string value) {
			this.display = display;
			this.value = value;
		}

		/** 表示用 */
		public override string ToString() {
			return(display);
		}
	}
}
