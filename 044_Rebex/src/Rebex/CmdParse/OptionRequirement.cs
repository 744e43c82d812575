/*
 * Enumerates whether an option must be supplied or may be omitted.
 */
namespace Rebex.CmdParse
{
	public enum OptionRequirement
	{
		Optional,
		Required,
	}
}
