/*
 * Time change: an offset string, an untyped Item, a time and a zone name.
 */
using System;

namespace Rebex.Exchange
{
	internal class TimeChangeType
	{
		public string Offset;

		public object Item;

		public DateTime Time;

		public string TimeZoneName;
	}
}
