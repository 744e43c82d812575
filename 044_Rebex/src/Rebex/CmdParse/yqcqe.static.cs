/*
 * Contract for a scored assignment that is applied later to a target object.
 */
namespace Rebex.CmdParse
{
    public interface IPropertySetter
    {
		void Apply(object target);
		int Score { get; }
    }
}
