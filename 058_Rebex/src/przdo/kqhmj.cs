/*
 * Wraps a 32-bit process exit code as an unsigned value. It offers explicit conversions to and
 * from int and uint, value equality through == and !=, and invariant decimal formatting. The
 * static fields are the codes that other types compare against or pass on, such as iibkx, which
 * ekvdc and ymohg treat as the exit code of a process that is still running.
 */
namespace przdo
{
    using global::System;
    using global::System.Diagnostics;
    using global::System.Globalization;
    using global::System.Runtime.InteropServices;

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public readonly struct kqhmj
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly uint rawValue;

        public kqhmj(uint value) => rawValue = value;

        /// <summary>
        /// The int is reinterpreted bit for bit, so -1 is stored as 4294967295 and ToString prints
        /// that number.
        /// </summary>
        public kqhmj(int value) => rawValue = (uint)value;

        public uint oebxj => rawValue;

        public bool divmv(kqhmj other) =>
            oebxj == other.oebxj;

        public override int GetHashCode() => (int)oebxj;

        public override string ToString() =>
            oebxj.ToString(CultureInfo.InvariantCulture);

        public static bool operator ==(kqhmj left, kqhmj right) =>
            left.divmv(right);

        public static bool operator !=(kqhmj left, kqhmj right) =>
            !(left == right);

        public static explicit operator uint(kqhmj c) =>
            c.oebxj;

        public static explicit operator int(kqhmj c) =>
            (int)c.oebxj;

        public static explicit operator kqhmj(uint c) =>
            new kqhmj(c);

        public static explicit operator kqhmj(int c) =>
            new kqhmj((uint)c);

        /// <summary>
        /// ycofx and nslwj hold the same value, so == treats them as equal.
        /// </summary>
        public static readonly kqhmj ycofx =
            new kqhmj(0x00000000);
        public static readonly kqhmj yntac =
                new kqhmj(-1);
        public static readonly kqhmj nslwj =
            new kqhmj(0x00000000);
        public static readonly kqhmj ndebt =
            new kqhmj(5);
        public static readonly kqhmj qobws =
            new kqhmj(1000);
        public static readonly kqhmj zbdje =
            new kqhmj(1001);
        public static readonly kqhmj hbosx =
            new kqhmj(3000);
        public static readonly kqhmj zpbkb =
            new kqhmj(2000);
        public static readonly kqhmj jugvy =
            new kqhmj(17030);
        public static readonly kqhmj iibkx =
            new kqhmj(0x00000103);
    }
}
