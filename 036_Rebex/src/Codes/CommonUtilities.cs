/*
 * Declares plain internal enums: Phase has four sequential steps, Code and Status are consecutive
 * values starting at 1, so default(0) is no named member of either, and Mode has three small
 * values. Options is a [Flags] enum of single bits plus combined masks.
 */
using System;
using System.Security;
using System.Security.Cryptography;
using Rebex.IO.Compression;

namespace Codes {
    internal enum Phase {
        Step0,
        Step1,
        Step2,
        Step3
    }

    internal enum Code {
        Value1 = 1,
        Value2 = 2,
        Value3 = 3,
        Value4 = 4,
        Value5 = 5,
        Value6 = 6,
        Value7 = 7,
        Value8 = 8,
        Value9 = 9,
        Value10 = 10,
        Value11 = 11,
        Value12 = 12,
        Value13 = 13,
        Value14 = 14,
        Value15 = 15,
        Value16 = 16,
        Value17 = 17,
        Value18 = 18,
        Value19 = 19,
        Value20 = 20,
    }

    [Flags]
    internal enum Options {
        Flag1 = 0x0001,
        Flag2 = 0x0002,
        Flag4 = 0x0004,
        Flag8 = 0x0008,
        Flag16 = 0x0010,
        Flag32 = 0x0020,
        Flag64 = 0x0040,
        Flag128 = 0x0080,
        Flag256 = 0x0100,
        Flag512 = 0x0200,

        Flag32768 = 0x8000,
        /// <summary>
        /// Combined masks by their bits: 0x20|0x01 = 0x21 = 33, and 0x40|0x01 = 0x41 = 65.
        /// </summary>
        Mask33 = Flag32 | Flag1,
        Mask65 = Flag64 | Flag1,

        /// <summary>
        /// 0x40|0x20|0x01 = 0x61 = 97, and 0x80|0x40|0x01 = 0xC1 = 193.
        /// </summary>
        Mask97 = Flag64 | Flag32 | Flag1,
        Mask193 = Flag128 | Flag64 | Flag1,

        /// <summary>
        /// 0x10|0x08|0x04 = 0x1C = 28.
        /// </summary>
        Mask28 = Flag16 | Flag8 | Flag4
    }

    internal enum Status {
        Value1 = 1,
        Value2 = 2,
        Value3 = 3,
        Value4 = 4,
        Value5 = 5,
        Value6 = 6,
        Value7 = 7,
        Value8 = 8,
        Value9 = 9,
        Value10 = 10,
        Value11 = 11,
        Value12 = 12,
        Value13 = 13,
        Value14 = 14,
        Value15 = 15,
        Value16 = 16,
        Value17 = 17,
        Value18 = 18,
        Value19 = 19,
        Value20 = 20,
        Value21 = 21,
        Value22 = 22,
        Value23 = 23,
        Value24 = 24,
        Value25 = 25,
        Value26 = 26,
    }

    internal enum Mode {
        Mode0 = 0x0000,
        Mode1 = 0x0001,
        Mode2 = 0x0002
    }
}
