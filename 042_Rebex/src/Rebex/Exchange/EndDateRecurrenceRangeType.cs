/*
 * Recurrence range bounded by EndDate, which it adds to the inherited StartDate.
 */
using System;

namespace Rebex.Exchange
{
	internal class EndDateRecurrenceRangeType:RecurrenceRangeBaseType
	{
		public DateTime EndDate;
	}
}
