/*
 * One entry of the item master: a name with its own id, the id of the folder it sits in, and a
 * sort number, with Copy to take all four values from another entry. The binary formatter saves it
 * by private field names, so renaming those fields stops existing files from loading.
 */
namespace TelvaLor {
	using System;

	/// <summary>
	/// 項目マスターの項目
	/// </summary>
	[Serializable()]
	public class YskItemMaster {

		// 項目ID
		private int id;
		public int Id {
			get {
				return(this.id);
			}
			set {
				this.id = value;
			}
		}

		// 所属フォルダID
		private int idFolder;
		public int IdFolder {
			get {
				return(this.idFolder);
			}
			set {
				this.idFolder = value;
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
		public string Name {
			get {
				return(this.name);
			}
			set {
				this.name = value;
			}
		}

		// 値のコピー
		public void Copy(YskItemMaster other) {
			Id = other.Id;
			IdFolder = other.IdFolder;
			NoSort = other.NoSort;
			Name = other.Name;
		}
	}
}
