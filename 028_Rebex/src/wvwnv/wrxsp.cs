/*
 * Abstract test over an SSH public key; subclasses decide what true means.
 */
namespace wvwnv
{
	abstract class wrxsp
	{
		public abstract bool jnnpo(Rebex.Net.SshPublicKey key);
	}
}
