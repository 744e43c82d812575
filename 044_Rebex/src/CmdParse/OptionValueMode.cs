/*
 * Whether an option takes no value, an optional value, or a required one.
 */
namespace CmdParse
{
	public enum OptionValueMode
	{
		None,
		Optional,
		Required,
	}
}
