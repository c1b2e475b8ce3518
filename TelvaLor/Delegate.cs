namespace TelvaLor {
	using System;
	using System.Collections.Generic;

	using FenriRix;

	// 日選択
	public delegate void EventSelectedDay(DateTime dt);

	// アイテム選択
	public delegate void EventSelectItem(string item);

	// アイテム保存
	public delegate void EventSaveItemMaster(List<YskItemMasterFolder> listFolder, List<YskItemMaster> listItem);

	// 次検索
	public delegate void EventSearchNext(SearchJoken joken);

	// 前検索
	public delegate void EventSearchPrev(SearchJoken joken);

	// ＤＢ保存
	public delegate void EventSaveOneDay(YskOneDay oneday);

	// 年月選択
	public delegate void EventDblclkYearCalendar(int year, int month);

	// メモ変更
	public delegate void EventChangeMemo(string memo);

	// ダイアログ終了
	public delegate void EventDialogClosed(int type, int action);

	// 選択
	public delegate void EventSelected(int type, string text);

}
