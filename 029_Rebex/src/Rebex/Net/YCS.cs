using System.Text;

using Rebex.Security.Cryptography;

namespace Rebex.Net
{
  /// <summary>
  /// Represents SSH_MSG_NEWKEYS packet.
  /// </summary>
  internal class YCS : __SshPacket
  {
    /// <summary>
    /// Creates new empty unpopulated instance.
    /// </summary>
    public YCS()
    {
    }

    /// <summary>
    /// Reads a packet from byte array.
    /// </summary>
    public YCS(byte[] buf, int ind, int len, Encoding ienc)
    {
      SshPacketReader rdr = new SshPacketReader(buf, ind, len, ienc);
      byte packet_type = rdr.Z();
      // Any type other than 21 ends the exchange with a protocol error.
      if (packet_type != 21) { throw new SshException(SshExceptionCode.ProtocolError, string.Format(System.Globalization.CultureInfo.InvariantCulture, "Unexpected packet {0}.", packet_type)); }
    }

    /// <summary>
    /// Writes the contents of packet to output stream.
    /// </summary>
    /// <param name="os">Output stream.</param>
    public override void BR(SshPacketWriter os)
    {
      BR(os, (byte)21);
    }
  }
}
