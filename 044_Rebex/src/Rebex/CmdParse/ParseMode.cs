/*
 * Two modes: case-sensitive or case-insensitive parsing.
 */
namespace Rebex.CmdParse
{
	public enum ParseMode
	{
		CaseSensitive,
		CaseInsensitive
	}
}
