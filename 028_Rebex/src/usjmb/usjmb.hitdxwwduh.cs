/*
 * Binds a host key to the negotiated algorithm name and forwards both byte-producing calls to that
 * key, passing the name on each call.
 */
namespace usjmb
{
	internal partial class hitdx
	{
		private class HostKeySigner : vtigf
		{
			private readonly axfdv hostKey;

			private readonly string algorithmName;

			public HostKeySigner(axfdv hostKey, string algorithmName)
			{
				this.hostKey = hostKey;
				this.algorithmName = algorithmName;
			}

			public byte[] lzqxu()
			{
				return ((psynl)hostKey).swbgf(algorithmName);
			}

			public byte[] rozmt(byte[] data)
			{
				return hostKey.pxkwf(data, algorithmName, false);
			}
		}
	}
}
