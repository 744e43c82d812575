/*
 * Parses a NAME reply from a received byte range. It checks the type byte, reads the request id
 * and an item count, then builds that many SftpItem entries from the same reader. Each item
 * consumes its share of the buffer, so the items have to be parsed one after another in order.
 */
namespace RemoteTransfer {
  using System;

  // SSH_FXP_NAME
  // uint32 id
  // uint32 count
  // repeat count times:
  //     string filename
  //     ATTRS attrs
  internal class NameResponse : SftpPacket {
    private uint requestId;
    private Rebex.Net.SftpItem[] arrResults;

    public uint RequestId {
      get { return requestId; }
    }

    public Rebex.Net.SftpItem[] Items {
      get { return this.arrResults; }
    }

    public NameResponse(byte[] buffer, int offset, int count, System.Text.Encoding encoding, int version, bool workaroundWsFtp) {
      PacketReader reader = new PacketReader(buffer, offset, count, encoding);

      byte msgType = reader.ReadByte();
      // Any other type byte throws InvalidOperationException before the id is read.
      if (msgType != (byte)SftpPacketType.Name) {
        throw new System.InvalidOperationException("Invalid message.");
      }

      requestId = reader.ReadUInt32();
      uint resultCount = reader.ReadUInt32();
      System.Collections.ArrayList resultList = new System.Collections.ArrayList();
      for (int i = 0; i < resultCount; i++) {
        // workaroundWsFtp is passed unchanged to the parser of every item.
        Rebex.Net.SftpItem item = new Rebex.Net.SftpItem(reader, version, workaroundWsFtp);
        resultList.Add(item);
      }
      // A count of 0 yields an empty array rather than null, so Items and ToString remain usable.
      this.arrResults = (Rebex.Net.SftpItem[])resultList.ToArray(typeof(Rebex.Net.SftpItem));
    }

    public override System.String ToString() {
      // Pluralizes by count: 0 gives "0 items" and 1 gives "1 item".
      return System.String.Format(System.Globalization.CultureInfo.InvariantCulture, "SSH_FXP_NAME ({0}, {1} item{2})",
        requestId, arrResults.Length, (arrResults.Length != 1 ? "s" : ""));
    }
  }
}
