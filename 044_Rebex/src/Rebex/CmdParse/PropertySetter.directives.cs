/*
 * Contract for setters that apply themselves to a target and expose an integer Score.
 */
namespace Rebex.CmdParse
{
    public interface IPropertySetter
    {
        void Apply(object target);
        int Score { get; }
    }
}
