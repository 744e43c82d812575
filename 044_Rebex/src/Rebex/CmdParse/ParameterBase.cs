/*
 * Contract: write a parsed value onto a target and expose a score.
 */
namespace Rebex.CmdParse
{
	public interface ParameterBase
	{
		void SetValue(object target);
		int Score { get; }
	}
}
