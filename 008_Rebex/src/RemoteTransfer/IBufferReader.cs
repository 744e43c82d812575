/*
 * Contract with a single method that takes a buffer, an offset and a count and returns an int.
 */
namespace RemoteTransfer {
  internal interface IBufferReader {
    int Read(byte[] buffer, int offset, int count);
  }

}
