/*
 * Key usage flags with the first eight uses in the low byte, DigitalSignature at its top bit, and
 * DecipherOnly at bit 15.
 */
namespace tzguv;

using System;

[Flags]
internal enum KeyUsageBits
{
    DigitalSignature = 128,
    NonRepudiation = 64,
    KeyEncipherment = 32,
    DataEncipherment = 16,
    KeyAgreement = 8,
    KeyCertSign = 4,
    CrlSign = 2,
    EncipherOnly = 1,
    DecipherOnly = 32768
}
