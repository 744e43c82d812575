/*
 * Defines key usage bits as flags, so several usages can be combined with bitwise OR.
 */
using System;


namespace pwpwv
{
    [Flags]
    internal enum KeyUsageFlags : int
    {
        /// <summary>
        /// Members are not in bit order, but each value is a distinct power of two.
        /// </summary>
        NonRepudiation = 1 << 6,  // 64
        KeyAgreement = 1 << 3,  // 8
        DecipherOnly = 1 << 15, // 32768
        DigitalSignature = 1 << 7,  // 128
        EncipherOnly = 1 << 0,  // 1
        DataEncipherment = 1 << 4,  // 16
        CrlSign = 1 << 1,  // 2
        KeyEncipherment = 1 << 5,  // 32
        KeyCertSign = 1 << 2   // 4
    }
}
