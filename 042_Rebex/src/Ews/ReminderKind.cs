/*
 * Internal enum with None at 0, followed by Calendar, Task and Message.
 */
namespace Ews
{
	internal enum ReminderKind
	{
		None,
		Calendar,
		Task,
		Message
	}
}
