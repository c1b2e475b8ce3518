namespace TelvaLor {
	/// <summary>
	/// システム情報
	/// </summary>
	public class SystemInfo {
		// データのバージョン(互換性用)
		public const int DataVersion = 1;
	}
}
