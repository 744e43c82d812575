/*
 * Internal enum of five operations numbered 0 to 4; None is the default.
 */
namespace Ews
{
	internal enum UpdateOperation
	{
		None,
		Set,
		Append,
		Delete,
		Replace
	}
}
