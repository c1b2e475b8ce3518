/*
 * A name plus an IsEmpty flag that is set independently of the name; a new instance has an empty
 * name and IsEmpty false.
 */
namespace TelvaLor {
	/// <summary>
	/// Summary description for YskUseBunrui.
	/// </summary>
	public class YskUseBunrui {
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

		public YskUseBunrui() {
			name = "";
			empty = false;
		}
	}
}
