/*
 * Signed int flags where All is ~0x0, that is -1, which sets every bit, including bits that have
 * no name.
 */
using System;
namespace tvxml
{
    [Flags]
    public enum SshOptions
    {
        None = 0,
        Option2 = 0x2,
        Option4 = 0x4,
        Option8 = 0x8,
        All = ~0x0,
    }
}
