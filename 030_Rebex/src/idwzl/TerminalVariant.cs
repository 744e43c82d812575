/*
 * Names terminal variants; None is the zero default.
 */
namespace idwzl
{
	internal enum TerminalVariant : int
	{
		None = 0,
		Primary = 1,
		Secondary = 2,
	}
}
