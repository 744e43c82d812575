/*
 * Builds a STAT or LSTAT request for a path, with followLinks deciding the type byte. The body is
 * the request id and the path, plus the attribute mask when the protocol version is above 3.
 */
namespace RemoteTransfer {
  using System;

  // SSH_FXP_LSTAT
  // uint32 id
  // string path
  // uint32 flags (v4+)
  //
  // SSH_FXP_STAT
  // uint32 id
  // string path
  // uint32 flags (v4+)
  internal class StatRequest : SftpPacket {
    private int protocolVersion;
    private bool followLinks;
    private uint requestId;
    private string path;
    private SftpAttributeFlags flags;

    public override void WriteTo(PacketWriter buffer) {
      // True sends Stat, which follows symbolic links; false sends Lstat, which reports on the
      // link itself.
      if (this.followLinks) {
        Write(buffer, (byte)SftpPacketType.Stat);
      } else {
        Write(buffer, (byte)SftpPacketType.Lstat);
      }
      Write(buffer, requestId);
      Write(buffer, path);
      // Version 3 sends only the id and path, while version 4 and later append the uint32 flags.
      if (this.protocolVersion > 3) {
        Write(buffer, (uint)flags);
      }
    }

    public StatRequest(uint requestId, string path, bool followLinks, SftpAttributeFlags flags, int version) {
      this.protocolVersion = version;
      this.requestId = requestId;
      this.path = path;
      this.followLinks = followLinks;
      this.flags = flags;
    }

    public override System.String ToString() {
      // The text names the same packet type that WriteTo chose.
      if (this.followLinks) {
        return System.String.Format(System.Globalization.CultureInfo.InvariantCulture, "SSH_FXP_STAT ({0}, '{1}')", requestId, path);
      }
      return System.String.Format(System.Globalization.CultureInfo.InvariantCulture, "SSH_FXP_LSTAT ({0}, '{1}')", requestId, path);
    }
  }
}
