/*
 * Public key usage flags with the same values as KeyUsageBits: DigitalSignature at 128 down to
 * EncipherOnly at 1, and DecipherOnly at 32768.
 */
namespace tzguv;

using System;

[Flags]
public enum KeyUses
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
