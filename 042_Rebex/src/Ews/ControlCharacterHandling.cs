/*
 * Internal enum with four options numbered 0 to 3, None being zero and default.
 */
namespace Ews
{
	internal enum ControlCharacterHandling
	{
		None,
		Keep,
		Remove,
		Replace
	}
}
