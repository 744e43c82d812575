/*
 * A scored assignment that is applied later to a target object.
 */
namespace Rebex.CmdParse
{
    public interface IAssignment
    {
        void Apply(object target);

        int Score { get; }
    }
}
