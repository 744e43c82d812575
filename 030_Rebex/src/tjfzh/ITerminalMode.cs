/*
 * A mode pairs a read-only three-way SettingState with a settable IsSet flag.
 */
namespace tjfzh
{
	internal interface ITerminalMode
	{
		SettingState State { get; }

		bool IsSet { get; set; }
	}
}
