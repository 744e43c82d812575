/*
 * An option pairs a read-only SettingState with a settable IsEnabled flag.
 */
namespace tjfzh
{
	internal interface ITerminalOption
	{
		SettingState State { get; }

		bool IsEnabled { get; set; }
	}
}
