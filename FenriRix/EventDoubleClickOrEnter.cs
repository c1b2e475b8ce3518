/*
 * Callback type that hands subscribers a single DateTime value.
 */
using System;

namespace FenriRix
{
	public delegate void EventDoubleClickOrEnter(DateTime dt);
}
