/*
 * Two ways of comparing names: ignoring case, or matching case exactly.
 */
namespace CmdParse
{
	public enum NameMatching
	{
		CaseInsensitive,
		CaseSensitive,
	}
}
