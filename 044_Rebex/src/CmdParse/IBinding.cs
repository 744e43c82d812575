/*
 * Contract for an action applied to a target object, carrying an integer Score.
 */
namespace CmdParse
{
    public interface IBinding
    {
        void Apply(object target);
        int Score { get; }
    }
}
