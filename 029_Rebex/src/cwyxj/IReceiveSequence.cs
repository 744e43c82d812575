/*
 * Extends xotlm with the receive sequence number as a ulong.
 */
namespace cwyxj
{
    internal interface IReceiveSequence : xotlm
  {
    ulong GetReceiveSequenceNumber();
  }
}
