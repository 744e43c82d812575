using System.Text;
using Rebex.IO;
using Rebex.Net;
using Rebex.Security.Cryptography;
using Rebex.Helpers;
using SshExceptionCode = Rebex.Net.Internal.SshDisconnectReason;

namespace Rebex.Net
{
  /// <summary>
  /// Represents SSH_MSG_KEXDH_REPLY packet.
  /// </summary>
  internal class MCS : __SshPacket
  {
    byte[] hostkey;
    byte[] fpub;
    byte[] sig;

		protected MCS(byte[] buf, int ind, int len, NCS expected_pid, Encoding ienc)
		{
			SshPacketReader rdr = new SshPacketReader(buf, ind, len, ienc);
			byte packet_type = rdr.Z();
			// The expected type is a parameter so derived packets that share this layout can reuse
			// the parser.
			if (packet_type != (byte)expected_pid) { throw new SshException(SshExceptionCode.ProtocolError, string.Format(System.Globalization.CultureInfo.InvariantCulture, "Unexpected packet {0}.", packet_type)); }

			hostkey = rdr.J();
			fpub = rdr.J();
			sig = rdr.J();
		}

    /// <summary>
    /// Reads a packet from byte array.
    /// </summary>
    public MCS(byte[] buf, int ind, int len, Encoding ienc) : this(buf, ind, len, NCS.KexdhReply, ienc)
    {
    }

    /// <summary>
    /// Gets the server's public key exchange value.
    /// </summary>
    public byte[] YO()
    {
			return fpub;
		}

    /// <summary>
    /// Gets server signature data. 
    /// </summary>
    public byte[] ZO()
    {
      // a 40-byte signature without the algorithm name is wrapped for ssh-dss host keys
      if (sig.Length == 40)
      {
        // The host key blob starts with its algorithm name, read here as an ASCII string.
        SshPacketReader rdr = new SshPacketReader(hostkey, 0, hostkey.Length, EncodingTools.ASCII);

        string hostkeyid = rdr.L();

        if (hostkeyid == "ssh-dss")
        {
          SshPacketWriter fixedhostkey = new SshPacketWriter(EncodingTools.ASCII);
          BR(fixedhostkey, hostkeyid);
          BR(fixedhostkey, sig, false);

          return fixedhostkey.ToArray();
        }
      }

      return sig;
    }

    /// <summary>
    /// Gets the server host key blob.
    /// </summary>
    public byte[] MO()
    {
      return hostkey;
    }
	}
}
