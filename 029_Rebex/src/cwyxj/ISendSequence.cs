/*
 * Extends unwph with the send sequence number as a ulong.
 */
namespace cwyxj
{
    internal interface ISendSequence : unwph
  {
    ulong GetSendSequenceNumber();
  }
}
