/*
 * Abstract test that accepts or rejects an SshPublicKey through U.
 */
namespace Rebex.Net.Protocols.Ssh
{
	internal abstract class WRI
	{
		public abstract bool U(SshPublicKey key);

		protected WRI()
		{
		}
	}
}
