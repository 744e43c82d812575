/*
 * Abstract transition base adding a TimeOffset string and a Month number.
 */
using System.Xml.Serialization;

namespace Rebex.Exchange
{
	internal abstract class RecurringTimeTransitionType:TransitionType
	{
		public string TimeOffset;

		public int Month;
	}
}
