/*
 * Key usage bits laid out like .NET's X509KeyUsageFlags; DecipherOnly sits at 0x8000, outside the
 * low byte.
 */
using System;
namespace tvxml
{
    [Flags]
    internal enum KeyUsageBits
    {
        DigitalSignature = 0x80,
        NonRepudiation = 0x40,
        KeyEncipherment = 0x20,
        DataEncipherment = 0x10,
        KeyAgreement = 0x08,
        KeyCertSign = 0x04,
        CrlSign = 0x02,
        EncipherOnly = 0x01,
        DecipherOnly = 0x8000,
    }
}
