// Written from its callers (the SSH server's group exchange in 028_Rebex: Servers/QZA.cs).
using System.Collections.Generic;

namespace Rebex.Security.Cryptography
{
	/// <summary>
	/// The Diffie-Hellman groups that an SSH server offers in group exchange, by modulus size:
	/// the well-known groups of <see cref="DiffieHellmanGroups"/>.
	/// </summary>
	internal class DiffieHellmanParametersCache
	{
		private static readonly int[] sizes = { 1024, 1536, 2048, 3072, 4096, 6144, 8192 };

		/// <summary>
		/// Gets the group whose modulus has the size given (one of <see cref="GetSupportedKeySizes"/>).
		/// </summary>
		public DiffieHellmanParameters GetDiffieHellmanParameters(int keySize)
		{
			byte[] p;
			switch (keySize)
			{
				case 1024: p = DiffieHellmanGroups.Prime1024; break;
				case 1536: p = DiffieHellmanGroups.Modp1536; break;
				case 2048: p = DiffieHellmanGroups.Modp2048; break;
				case 3072: p = DiffieHellmanGroups.Modp3072; break;
				case 4096: p = DiffieHellmanGroups.Modp4096; break;
				case 6144: p = DiffieHellmanGroups.Modp6144; break;
				case 8192: p = DiffieHellmanGroups.Modp8192; break;
				default: throw new CryptographicException(StringUtil.Format("No Diffie-Hellman group of {0} bits.", keySize));
			}
			return new DiffieHellmanParameters { P = (byte[])p.Clone(), G = (byte[])DiffieHellmanGroups.Generator.Clone() };
		}

		/// <summary>
		/// Gets the sizes of the groups of at least the minimum size given, smallest first.
		/// </summary>
		public int[] GetSupportedKeySizes(int minimum)
		{
			var result = new List<int>();
			foreach (int size in sizes)
			{
				if (size >= minimum)
					result.Add(size);
			}
			return result.ToArray();
		}
	}
}
