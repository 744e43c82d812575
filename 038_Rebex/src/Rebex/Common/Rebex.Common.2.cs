/*
 * Declares small shared types: a value struct holding four ints, flag and mode enums, a callback
 * over an array segment, an interface over symmetric cipher settings and transform factories, and
 * an interface for reading and writing named members by type.
 */
using System;
using System.Security.Cryptography;

#nullable enable

namespace Rebex.Common
{
    /// <summary>
    /// Mutable value type with public fields, so assignment copies all four ints.
    /// </summary>
    internal struct Int32Quad
    {
        public int Item1;
        public int Item2;
        public int Item3;
        public int Item4;
    }

    [Flags]
    public enum BasicFlags
    {
        First = 1,
        Second = 2,
    }

    internal delegate int SegmentHandler<T>(ArraySegment<T> segment);

    internal interface ISymmetricCipher
    {
        byte[] Key { get; set; }
        byte[] IV { get; set; }
        int KeySize { get; set; }
        /// <summary>
        /// Each KeySizes entry gives minimum, maximum and step sizes in bits.
        /// </summary>
        KeySizes[] LegalKeySizes { get; }
        ICryptoTransform CreateEncryptor();
        ICryptoTransform CreateEncryptor(byte[] key, byte[] iv);
        ICryptoTransform CreateDecryptor();
        ICryptoTransform CreateDecryptor(byte[] key, byte[] iv);
        void GenerateKey();
        void GenerateIV();
    }

    [Flags]
    internal enum FeatureFlags
    {
        Bit0 = 1,
        Bit1 = 2,
        Bit2 = 4,
        Bit3 = 8,
        Bit4 = 16,
        Bit5 = 32,
        Bit6 = 64,
        Bit7 = 128,
        Bit8 = 256,
        Bit9 = 512,
        Bit10 = 1024,
        Bit15 = 32768,
        /// <summary>
        /// Combined values are bitwise ORs, for example Bit5 | Bit0 = 32 + 1 = 33.
        /// </summary>
        Bits0And5 = Bit5 | Bit0,
        Bits0And6 = Bit6 | Bit0,
        Bits0And5And6 = Bit6 | Bit5 | Bit0,
        Bits0And6And7 = Bit7 | Bit6 | Bit0,
        /// <summary>
        /// 1024 + 16 + 8 + 4 = 1052.
        /// </summary>
        Bits2To4And10 = Bit10 | Bit4 | Bit3 | Bit2,
    }

    internal interface IMemberAccessor
    {
        T GetValue<T>(object instance, string name);
        void SetValue<T>(object instance, string name, T value);
    }

    [Flags]
    public enum ExtendedFlags
    {
        None = 0,
        Bit1 = 2,
        Bit2 = 4,
        Bit3 = 8,
        /// <summary>
        /// -1 has every bit set in a 32-bit int, so it contains every flag, including bits with no
        /// named member.
        /// </summary>
        All = -1,
    }

    public enum ModeKind
    {
        Extended = 0x10,
        Default = 0,
    }
}
