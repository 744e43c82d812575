/*
 * Occurrence range given by an optional Start, End and Count, each with a Specified flag, plus an
 * optional comparison switch.
 */
using System.Xml.Serialization;


namespace Rebex.Exchange
{
	internal class OccurrencesRangeType
	{
		public System.DateTime Start;

		public bool StartSpecified;

		public System.DateTime End;

		public bool EndSpecified;

		public int Count;

		public bool CountSpecified;

		public bool CompareOriginalStartTime;

		public bool CompareOriginalStartTimeSpecified;
	}
}
