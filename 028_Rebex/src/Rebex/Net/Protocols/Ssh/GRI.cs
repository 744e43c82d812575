/*
 * Reads an incoming packet in two steps: J decrypts the first chunk, checks the length and padding
 * fields and returns how many bytes to read in total; V decrypts the rest, checks the MAC and
 * returns the payload length.
 */
using System.Diagnostics;
using Rebex.IO;
using Rebex.Net.Protocols.Ssh.Packets;
using Rebex.Security.Cryptography;

namespace Rebex.Net.Protocols.Ssh
{
	internal class GRI : FRI
	{
		public GRI()
		{
		}

		public GRI(GRI U, HashingAlgorithm C, System.Security.Cryptography.ICryptoTransform I)
			: base(U, C, I)
		{
		}

		public int J(KZ U)
		{
			if (I != null)
			{
				Z.Reset();
				// The MAC starts with the sequence number, before A() advances it at the end of J.
				Z.Process(this.U, 0, 4);
				byte[] array = U.J();
				int o = U.O;
				I.TransformBlock(array, o, T, array, o);
				Z.Process(array, o, T);
			}
			if (U[0] != 0)
			{
				throw new WCB(connectionError: true, YUB.C, "Broken packet - bad length.");
			}
			// Example: length bytes 00 00 1C give 28; adding 4 gives 32, which must be a multiple
			// of the block size.
			int num = U[1] * 65536 + U[2] * 256 + U[3];
			if (num == 0)
			{
				throw new WCB(connectionError: false, YUB.C, "Broken packet - zero length.");
			}
			num += 4;
			if (num % B != 0)
			{
				throw new WCB(connectionError: false, YUB.C, "Broken packet - not a multiple of block length");
			}
			int num2 = U[4];
			if (num2 < 4)
			{
				throw new WCB(connectionError: false, YUB.C, "Broken packet - insufficient padding.");
			}
			if (num <= num2)
			{
				throw new WCB(connectionError: false, YUB.C, "Broken packet - padding too long.");
			}
			A();
			// The total includes the MAC bytes that V compares at the end.
			return num + N;
		}

		public int V(KZ U, int C)
		{
			if (I != null)
			{
				byte[] array = U.J();
				int num = U.O + T;
				int num2 = C - T - N;
				if (num2 > 0)
				{
					I.TransformBlock(array, num, num2, array, num);
				}
				Z.Process(array, num, num2);
				byte[] hash = Z.GetHash();
				for (int i = 0; i < N; i++)
				{
					if (hash[i] != U[C - N + i])
					{
						throw new WCB(connectionError: false, YUB.T, "Message authentication code does not match.");
					}
				}
			}
			int num3 = U[4];
			// For 52 bytes with a 20-byte MAC and padding 6, this gives 52 - 5 - 6 - 20 = 21
			// payload bytes.
			return C - 5 - num3 - N;
		}
	}
}
