/*
 * Time zone given as a base offset string with standard and daylight changes.
 */
namespace Rebex.Exchange
{
	internal class TimeZoneType
	{
		public string BaseOffset;

		public TimeChangeType Standard;

		public TimeChangeType Daylight;

		public string TimeZoneName;
	}
}
