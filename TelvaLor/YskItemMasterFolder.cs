/*
 * One folder of the item master tree: its id, the id of its parent folder, a sort number and a
 * name, with Copy to take all four values from another folder.
 */
namespace TelvaLor {
	using System;

	/// <summary>
	/// 項目マスターのフォルダ
	/// </summary>
	[Serializable()]
	public class YskItemMasterFolder {

		// フォルダID
		private int idFolder;
		public int IdFolder {
			get {
				return(this.idFolder);
			}
			set {
				this.idFolder = value;
			}
		}

		// 親フォルダID（0:ルート）
		private int idParent;
		public int IdParent {
			get {
				return(this.idParent);
			}
			set {
				this.idParent = value;
			}
		}

		// 並び順
		private int noSort;
		public int NoSort {
			get {
				return(this.noSort);
			}
			set {
				this.noSort = value;
			}
		}

		// 名前
		private string name = "";
		/// <summary>
		/// Starts as an empty string, so a new folder never hands out a null name.
		/// </summary>
		public string Name {
			get {
				return(this.name);
			}
			set {
				this.name = value;
			}
		}

		// 値のコピー
		public void Copy(YskItemMasterFolder other) {
			IdFolder = other.IdFolder;
			IdParent = other.IdParent;
			NoSort = other.NoSort;
			Name = other.Name;
		}
	}
}
