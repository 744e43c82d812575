/*
 * Job id, uzpfx entries, itszt schedules and an IsEnabled flag with a Specified companion.
 */
namespace ioqcn
{
	internal class UMCallDataRequestType : pyhvi
	{
		public duzzj JobId;

		public uzpfx[] Entries;

		public itszt[] Schedules;

		public bool IsEnabled;

		public bool IsEnabledSpecified;
	}
}
