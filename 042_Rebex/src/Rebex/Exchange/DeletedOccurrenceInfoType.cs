/*
 * Identifies a deleted occurrence of a series solely by its Start time.
 */
using System;

namespace Rebex.Exchange
{
	internal class DeletedOccurrenceInfoType
	{
		public DateTime Start;
	}
}
