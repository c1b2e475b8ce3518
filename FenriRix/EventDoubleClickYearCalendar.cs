/*
 * Callback type that hands subscribers a year and month as integers.
 */
namespace FenriRix
{
	public delegate void EventDoubleClickYearCalendar(int year, int month);
}
