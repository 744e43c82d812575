/*
 * Abstract root of the recurrence pattern classes; RecurrenceType and TaskRecurrenceType each hold
 * one.
 */
using System.Xml.Serialization;

namespace Rebex.Exchange
{
	internal abstract class RecurrencePatternBaseType
	{
	}
}
