/*
 * Sign or encrypt usage, where Both is 3, the union of 1 and 2.
 */
using System;
namespace tvxml
{
    [Flags]
    public enum KeyUsageMode
    {
        Sign = 1,
        Encrypt = 2,
        Both = 3,
    }
}
