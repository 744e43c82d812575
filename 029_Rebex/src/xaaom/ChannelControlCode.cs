/*
 * Byte control codes for a channel, numbered consecutively from 20 to 23.
 */
using xaaom;

namespace xaaom
{
    internal enum ChannelControlCode : byte
    {
        Goodbye = 20,
		Duplicate = 21,
		Rekey = 22,
		Branch = 23,
    }
}
