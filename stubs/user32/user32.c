/*
 * Stand-in for USER32.DLL under Mono (not the Windows library).
 *
 * ItemMasterForm_Load calls GetSystemMenu / RemoveMenu to take the close item out of the
 * window's system menu. Under Mono the window has no system menu to take the close item
 * from, so both calls do nothing: GetSystemMenu gives no menu and RemoveMenu removes nothing.
 * TelvaLor's project builds this file with gcc into libUSER32.DLL.so beside TelvaLor.exe,
 * the name under which Mono looks up [DllImport("USER32.DLL")].
 */
#include <stdint.h>

void *GetSystemMenu(void *hWnd, uint32_t bRevert)
{
	(void)hWnd;
	(void)bRevert;
	return 0;
}

uint32_t RemoveMenu(void *hMenu, uint32_t nPosition, uint32_t wFlags)
{
	(void)hMenu;
	(void)nPosition;
	(void)wFlags;
	return 0;
}
