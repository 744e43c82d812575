/*
 * Seven option bits, where Default is 0x6f, setting every bit except Option16 (0x10).
 */
using System;
namespace tvxml
{
    [Flags]
    internal enum ProtocolFlags
    {
        Option1 = 0x01,
        Option2 = 0x02,
        Option4 = 0x04,
        Option8 = 0x08,
        Option16 = 0x10,
        Option32 = 0x20,
        Option64 = 0x40,
        Default = 0x6f,
    }
}
