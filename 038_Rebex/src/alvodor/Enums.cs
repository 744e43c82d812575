/*
 * Declares internal enumerations for directions, algorithm and message codes, endpoint and
 * completion states, priorities and bit sets. Several of them have no member with value zero, so
 * their default value matches no name. FeatureFlags and CapabilityBits also define composite
 * members built from their single bits.
 */
using System;

namespace alvodor {
    /// <summary>
    /// No member is 0, so default(TransformDirection) is neither Encrypt nor Decrypt.
    /// </summary>
    internal enum TransformDirection : int {
        Encrypt = 1,
        Decrypt = 2,
    }

    internal enum AlgorithmCode : int {
        Code1 = 1,
        Code2 = 2,
        Code3 = 3,
        Code4 = 4,
        Code5 = 5,
        Code6 = 6,
        Code7 = 7,
        Code8 = 8,
        Code9 = 9,
        Code10 = 10,
        Code11 = 11,
        Code12 = 12,
        Code13 = 13,
        Code14 = 14,
        Code15 = 15,
        Code16 = 16,
        Code17 = 17,
        Code18 = 18,
        Code19 = 19,
        Code20 = 20,
        Code21 = 21,
        Code22 = 22,
        Code23 = 23,
        Code24 = 24,
        Code25 = 25,
        Code26 = 26,
        Code27 = 27,
    }

    internal enum EndpointState : byte {
        Inactive = 0,
        Active = 1,
        Closed = 2,
    }

    internal enum ProcessingMode : int {
        Default = 0,
        Streaming = 1,
        Buffered = 2,
    }

    internal enum OperationStage : int {
        None = 0,
        Stage1 = 1,
        Stage2 = 2,
        Stage3 = 3,
        Stage4 = 4,
        Stage5 = 5,
        Stage6 = 6,
    }

    [Flags]
    internal enum FeatureFlags : int {
        Feature1 = 1,
        Feature2 = 2,
        Feature3 = 4,
        Feature4 = 8,
        Feature5 = 16,
        Feature6 = 32,
        Feature7 = 64,
        /// <summary>
        /// 111 is 1+2+4+8+32+64, so Default sets every flag except Feature5 (16).
        /// </summary>
        Default = 111,
    }

    internal enum Toggle : int {
        Off = 0,
        On = 1,
    }

    internal enum KeySource : int {
        None = 0,
        Generated = 1,
        Imported = 2,
    }

    /// <summary>
    /// Values 0, 1 and 2 match Begin, Current and End of System.IO.SeekOrigin, so a plain cast
    /// converts between the two enums.
    /// </summary>
    internal enum SeekOriginKind : int {
        Begin = 0,
        Current = 1,
        End = 2,
    }

    internal enum EndpointRole : int {
        Unknown = 0,
        Client = 1,
        Server = 2,
    }

    internal enum MessageCode : int {
        Code1 = 1,
        Code2 = 2,
        Code3 = 3,
        Code4 = 4,
        Code5 = 5,
        Code6 = 6,
        Code7 = 7,
        Code8 = 8,
        Code9 = 9,
        Code10 = 10,
        Code11 = 11,
        Code12 = 12,
        Code13 = 13,
        Code14 = 14,
        Code15 = 15,
        Code16 = 16,
        Code17 = 17,
        Code18 = 18,
        Code19 = 19,
        Code20 = 20,
    }

    /// <summary>
    /// Failed is -1 and there is no 0 member, so an uninitialized value means neither failure nor
    /// success.
    /// </summary>
    internal enum OperationResult : int {
        Failed = -1,
        Succeeded = 1,
        Pending = 2,
    }

    internal enum NegotiationLevel : int {
        None = 0,
        Basic = 1,
        /// <summary>
        /// Full is 3, which includes Basic's bit 1, so (Full &amp; Basic) == Basic, while None is
        /// 0.
        /// </summary>
        Full = 3,
    }

    /// <summary>
    /// Without [Flags], ToString on a combination that no member declares prints a number instead
    /// of member names; bitwise operators still work.
    /// </summary>
    internal enum CapabilityBits : int {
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
        Bit11 = 2048,
        Bit12 = 4096,
        Bit13 = 8192,
        Bit14 = 16384,
        Bit15 = 32768,
        Bit16 = 65536,
        Bit17 = 131072,
        /// <summary>
        /// GroupA is 0xF000B0: Bit4, Bit5 and Bit7 plus bits 20 to 23, which no single member
        /// names.
        /// </summary>
        GroupA = 15728816,
        /// <summary>
        /// GroupB is 0xF000038: Bit3, Bit4 and Bit5 plus bits 24 to 27.
        /// </summary>
        GroupB = 251658296,
        /// <summary>
        /// All is int.MaxValue, with every bit set except the sign bit.
        /// </summary>
        All = 2147483647,
    }

    internal enum FrameKind : byte {
        Data = 0,
        Control = 1,
        Close = 2,
    }

    /// <summary>
    /// Low to High run from 1 to 3, so numeric comparison orders them; the default value 0 is not a
    /// member.
    /// </summary>
    internal enum Priority : int {
        Low = 1,
        Normal = 2,
        High = 3,
    }

    internal enum CompletionState : int {
        Pending = 0,
        Completed = 1,
        Faulted = 2,
    }
}
