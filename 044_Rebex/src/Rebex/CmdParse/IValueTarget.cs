/*
 * Declares a target that accepts an object value and exposes an integer Order.
 */
namespace Rebex.CmdParse
{
	public interface IValueTarget
	{
		void SetValue( object value );
		int Order { get; }
	}
}
