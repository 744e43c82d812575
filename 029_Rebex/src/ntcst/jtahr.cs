/*
 * Concrete zlozc with type ajuko.tpxna; zlozc does all parsing and serialization of the host key,
 * value and signature.
 */
namespace ntcst
{
	using Rebex.Net;
	using Rebex.Net.Protocols.Ssh.Packets;

	/// <summary>
	/// KEXDH_REPLY.
	/// </summary>
	internal class jtahr : zlozc
	{
		public jtahr(nbuvr reader)
			: base(reader, ajuko.tpxna)
		{
		}

		public jtahr(byte[] hostKey, byte[] serverValue, byte[] signature)
			: base(hostKey, serverValue, signature, ajuko.tpxna)
		{
		}
	}
}
