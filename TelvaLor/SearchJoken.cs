namespace TelvaLor {
	/// <summary>
	/// 検索条件
	/// </summary>
	public class SearchJoken {
	}
}
