/*
 * Channel data modes with gapped values 0, 2 and 4, leaving 1 and 3 unnamed.
 */
namespace snsrg
{
internal enum ChannelDataMode
{
Normal = 0,

Extended = 2,

Mixed = 4
}
}
