/*
 * One item name in use, with an independent IsEmpty flag; ReplaceItemForm leaves out entries whose
 * flag is set.
 */
namespace TelvaLor {
	/// <summary>
	/// Summary description for YskUseItem.
	/// </summary>
	public class YskUseItem {
		private string name;
		public string Name {
			get {
				return(this.name);
			}
			set {
				this.name = value;
			}
		}

		private bool empty;
		public bool IsEmpty {
			get {
				return(empty);
			}
			set {
				this.empty = value;
			}
		}

		public YskUseItem() {
			name = "";
			empty = false;
		}
	}
}
