/*
 * Contract for an object that binds something onto a given object and exposes an integer Score.
 */
namespace Rebex.CmdParse.Binders
{
	public interface IBinder
	{
		void Bind(object obj);
		int Score { get; }
	}
}
