/*
 * Internal enum with Unknown at 0, Calendar at 1 and Task at 2.
 */
namespace Ews
{
	internal enum ReminderItemType
	{
		Unknown,
		Calendar,
		Task
	}
}
