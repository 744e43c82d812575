/*
 * Internal enum with Default at 0, Set at 1 and Clear at 2.
 */
namespace Ews
{
	internal enum PropertySetMode
	{
		Default,
		Set,
		Clear
	}
}
