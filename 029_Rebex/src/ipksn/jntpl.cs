/*
 * Disposable; pwpuf takes an SshAuthenticationAgentType and an int, and two methods return an int
 * for a fouyj<byte>.
 */
namespace ipksn
{
	internal interface jntpl : System.IDisposable
	{
		void pwpuf(Rebex.Net.SshAuthenticationAgentType p0, int p1);
		void cawyy();
		int yntoc(fouyj<byte> p0);
		int hadro(fouyj<byte> p0);
	}
}
