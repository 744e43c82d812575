/*
 * Gathers constant names for elliptic curves and ML-KEM parameter sets, an index limit, several
 * flag and level enumerations, and interfaces for property bags, block transforms, buffer sources
 * and asynchronous segment processing.
 */
using System;

namespace idwzl {
    internal enum SelectionKind : int {
        Selection0,
        Selection1,
        Selection2
    }

    internal interface IPropertyBag {
        object GetValue(string name);
        void SetValue(string name, object value);
    }

    /// <summary>
    /// The names are lowercase and contain no hyphens, so ordinal comparisons need input in exactly
    /// this form. None is the literal string none, not null. nistp256 and secp256r1 name the same
    /// curve, as do nistp384 with secp384r1 and nistp521 with secp521r1.
    /// </summary>
    internal static class CurveNames {
        public const string None = "none";
        public const string NistP256 = "nistp256";
        public const string NistP384 = "nistp384";
        public const string NistP521 = "nistp521";
        public const string BrainpoolP256R1 = "brainpoolp256r1";
        public const string BrainpoolP384R1 = "brainpoolp384r1";
        public const string BrainpoolP512R1 = "brainpoolp512r1";
        public const string Secp256K1 = "secp256k1";
        public const string Secp256R1 = "secp256r1";
        public const string Secp384R1 = "secp384r1";
        public const string Secp521R1 = "secp521r1";
        public const string Curve25519 = "curve25519";
        public const string X25519 = "x25519";
        public const string Ed25519 = "ed25519";
    }

    internal static class Limits {
        /// <summary>
        /// MaxIndex is Count minus one, so valid indexes run from 0 to 15 and a loop over them
        /// should stop below Count.
        /// </summary>
        internal const int MaxIndex = 15;
        internal const int Count = 16;
    }

    [Flags]
    internal enum PartFlags {
        First = 1,
        Second = 2,
        /// <summary>
        /// Both is 3, the OR of First (1) and Second (2).
        /// </summary>
        Both = 3
    }

    [Flags]
    internal enum SettingFlags {
        None = 0,
        Flag1 = 1,
        Flag2 = 2,
        Flag4 = 4
    }

    internal enum LevelKind : int {
        Level0 = 0,
        Level1 = 1,
        Level2 = 2,
    }

    internal interface IEnabledState : jvych {
        bool IsEnabled { get; }
    }

    [Flags]
    internal enum BitMask : int {
        /// <summary>
        /// Bits 8 through 14 have no member, so a mask of 255 covers Bit0 to Bit7 and Bit15 (32768)
        /// stands apart from them.
        /// </summary>
        Bit7 = 128,
        Bit6 = 64,
        Bit5 = 32,
        Bit4 = 16,
        Bit3 = 8,
        Bit2 = 4,
        Bit1 = 2,
        Bit0 = 1,
        Bit15 = 32768
    }

    internal interface IValueHolder {
        jktmd Value { get; }
    }

    internal enum Preference : int {
        Unspecified = -1,
        Option1 = 1,
        Option2 = 2,
    }

    internal static class MLKemNames {
        public const string MLKem512 = "MLKem512";
        public const string MLKem768 = "MLKem768";
        public const string MLKem1024 = "MLKem1024";
    }

    [Flags]
    internal enum CombinedFlags {
        None = 0,
        Base = 1,
        /// <summary>
        /// BaseWithTwo is 3 (1|2) and BaseWithFour is 5 (1|4); no member names 2 or 4 alone, so
        /// those bits appear only together with Base.
        /// </summary>
        BaseWithTwo = 3,
        BaseWithFour = 5
    }

    internal interface ISegmentProcessor : mxpya, IDisposable, dfofa {
        uybxl<int> Process(ArraySegment<byte> segment);
        uasit Complete();
    }

    internal interface IBlockTransform {
        int BlockSize { get; }
        void EncryptBlock(byte[] input, int inputOffset, byte[] output, int outputOffset);
        void DecryptBlock(byte[] input, int inputOffset, byte[] output, int outputOffset);
    }

    internal interface IBufferSource {
        cjugm<byte> GetBuffer();
        bool IsAvailable { get; }
        long Length { get; }
        bool IsComplete { get; }
    }
}
