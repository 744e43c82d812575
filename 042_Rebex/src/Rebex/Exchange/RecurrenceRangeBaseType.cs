/*
 * Abstract range base holding StartDate; its subclasses add an end date, a count, or nothing.
 */
using System;
using System.Xml.Serialization;

namespace Rebex.Exchange
{
	internal abstract class RecurrenceRangeBaseType
	{
		public DateTime StartDate;
	}
}
