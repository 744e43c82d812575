// Written from its caller (the SSH session IFM, whose user state PEA.KF asks the running service
// for it): no file declares WEA.
namespace Rebex.Net.Protocols.Ssh
{
	/// <summary>
	/// A service that carries the state of the user it runs for.
	/// </summary>
	internal interface WEA
	{
		object FD();
	}
}
