/*
 * Which dash prefix an option used: one dash for Short, two for Long.
 */
namespace Rebex.CmdParse
{
	public enum PrefixType
	{
		Short,
		Long
	}
}
