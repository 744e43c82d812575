/*
 * One occurrence: its ItemId, Start, End and OriginalStart, none of them optional.
 */
using System;

namespace Rebex.Exchange
{
	internal class OccurrenceInfoType
	{
		public ItemIdType ItemId;

		public DateTime Start;

		public DateTime End;

		public DateTime OriginalStart;
	}
}
