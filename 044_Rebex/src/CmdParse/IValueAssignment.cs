/*
 * Represents a deferred value write onto a target object, with an integer Score.
 */
namespace CmdParse
{
	public interface IValueAssignment
	{
		void Apply(object target);
		int Score { get; }
	}
}
