/*
 * Enumerations for case sensitivity and whether an option takes a value.
 */
namespace CmdParse
{
	public enum CaseSensitivity
	{
		IgnoreCase,
		CaseSensitive
	}

    public enum OptionValueMode
    {
        None,
        Optional,
        Required,
    }
}
