// Written from its callers (nlgdm.trscp, ulbjz.mhceh): where a key is persisted by the Windows key storage provider.
namespace przdo
{
	internal sealed class xqeyo
	{
		private const uint MachineKeyFlag = 0x20;

		internal xqeyo(string keyName)
		{
			txslx = keyName;
		}

		/// <summary>
		/// The name the key is kept under.
		/// </summary>
		internal string txslx { get; }

		/// <summary>
		/// Whether the key is kept in the machine's key store rather than the user's.
		/// </summary>
		internal bool ibiiz { get; set; }

		/// <summary>
		/// The key storage provider's flags for these options (NCRYPT_MACHINE_KEY_FLAG for a machine key).
		/// </summary>
		internal uint uysrf()
		{
			return ibiiz ? MachineKeyFlag : 0u;
		}
	}
}
