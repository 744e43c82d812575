/*
 * Bit flags with no zero member, so default(CertificateOptions) names no option.
 */
using System;
namespace tvxml
{
    [Flags]
    public enum CertificateOptions
    {
        Option1 = 0x00000001,
        Option2 = 0x00000002,
        Option16 = 0x00000010,
        Option2048 = 0x00000800,
        Option65536 = 0x00010000,
    }
}
