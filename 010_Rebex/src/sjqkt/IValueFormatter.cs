/*
 * Turns a value of any type into a string.
 */
using Rebex.IO.FileSystem;
using Rebex.IO.FileSystem.Notifications;

namespace sjqkt
{
	internal interface IValueFormatter
	{
		string Format<T>(T value);
	}
}
