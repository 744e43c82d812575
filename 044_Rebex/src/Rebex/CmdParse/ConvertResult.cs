/*
 * Outcome of converting a token: success, no value token available, or a failed conversion.
 */
namespace Rebex.CmdParse
{
	public enum ConvertResult
	{
		Ok,
		NoTokenLeft,
		Failed
	}
}
