/*
 * Three option kinds: short, long, and unknown long options.
 */
namespace Rebex.CmdParse
{
	public enum ParamType
	{
		UnknownLongOption,
		ShortOption,
		LongOption
	}
}
