/*
 * Wraps a 32-bit unsigned result code in a four-byte value type. It compares by value, converts to
 * and from int and uint by explicit casts, and exposes named static instances. Signed inputs keep
 * their bits, so -1 and uint.MaxValue are the same code.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace Rebex.SftpServer.Winsvc.Platform.Interop
{
    /// <summary>
    /// Size = 4 pins the struct to the size of its single uint field.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public readonly struct ResultCode
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly uint value;

        public uint Value { get { return this.value; } }

        public ResultCode(uint value)
        {
            this.value = value;
        }

        public ResultCode(int value)
        {
            // The cast keeps the bit pattern, turning -1 into 4294967295 instead of throwing in an
            // unchecked context.
            this.value = ((uint)value);
        }

        public bool Equals(ResultCode other)
        {
            return this.Value == other.Value;
        }

        public override bool Equals(object obj)
        {
            ResultCode code;
            bool result;
            if (obj is ResultCode)
            {
                code = (ResultCode)obj;
                result = this.Equals(code);
            }
            else
            {
                result = false;
            }

            return result;
        }

        public override int GetHashCode()
        {
            // The int cast keeps the same bits, so equal codes hash alike; 4294967295 hashes to
            // -1.
            return (int)this.Value;
        }

        public override string ToString()
        {
            // Prints the unsigned form, so Failure shows as 4294967295 rather than -1.
            return this.Value.ToString();
        }

        public static bool operator ==(ResultCode left, ResultCode right)
        {
            return left.Equals(right);
        }

        public static bool operator !=(ResultCode left, ResultCode right)
        {
            // Defined through == so the two operators cannot disagree.
            return !(left == right);
        }

        public static explicit operator uint(ResultCode c)
        {
            return c.Value;
        }

        public static explicit operator int(ResultCode c)
        {
            return (int)c.Value;
        }

        public static explicit operator ResultCode(uint c)
        {
            return new ResultCode(c);
        }

        public static explicit operator ResultCode(int c)
        {
            return new ResultCode((uint)c);
        }

        public static readonly ResultCode Success = new ResultCode(0);
        /// <summary>
        /// Stored as 4294967295, so it equals new ResultCode(uint.MaxValue) and casts to int as -1.
        /// </summary>
        public static readonly ResultCode Failure = new ResultCode(-1);
        /// <summary>
        /// Shares value 0 with Success, so the two compare equal.
        /// </summary>
        public static readonly ResultCode NoError = new ResultCode(0);
        public static readonly ResultCode AccessDenied = new ResultCode(5);
        public static readonly ResultCode Code1000 = new ResultCode(1000);
        public static readonly ResultCode Code1001 = new ResultCode(1001);
        public static readonly ResultCode Code3000 = new ResultCode(3000);
        public static readonly ResultCode Code2000 = new ResultCode(2000);
        public static readonly ResultCode Code17030 = new ResultCode(17030);
        public static readonly ResultCode StillActive = new ResultCode(259);
    }
}
