/*
 * Wraps a 32-bit unsigned status number in a four-byte value type that compares, hashes and prints
 * by that number alone. Signed inputs are reinterpreted bit for bit, so -1 is stored as
 * 4294967295. Explicit casts convert both ways with int and uint. Named static instances give
 * fixed codes, and Success and None hold the same value, so they compare equal.
 */
namespace SftpServer
{
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 4)]
    public readonly struct StatusCode
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private readonly uint value;

        public StatusCode(uint code) => this.value = code;
        /// <summary>
        /// The cast keeps the bit pattern, so -1 stores 0xFFFFFFFF, as Failure does.
        /// </summary>
        public StatusCode(int code) => this.value = (uint)code;

        public uint Value => this.value;

        public bool Equals(StatusCode other)
        {
            return this.Value == other.Value;
        }

        public override int GetHashCode()
        {
            // Values above int.MaxValue hash to negative numbers in an unchecked context, so
            // Failure hashes to -1.
            return (int)this.Value;
        }

        public override string ToString()
        {
            // Prints the unsigned value, so Failure shows 4294967295, not -1.
            return this.Value.ToString();
        }

        public static readonly StatusCode Success = new StatusCode(System.Math.Abs(0));
        public static readonly StatusCode Failure = new StatusCode(-1);
        /// <summary>
        /// Holds the same value as Success, so None == Success is true.
        /// </summary>
        public static readonly StatusCode None = new StatusCode(System.Math.Abs(0));
        public static readonly StatusCode AccessDenied = new StatusCode(System.Math.Abs(5));
        public static readonly StatusCode Code1000 = new StatusCode(System.Math.Abs(1000));
        public static readonly StatusCode Code1001 = new StatusCode(System.Math.Abs(1001));
        public static readonly StatusCode Code3000 = new StatusCode(System.Math.Abs(3000));
        public static readonly StatusCode Code2000 = new StatusCode(System.Math.Abs(2000));
        public static readonly StatusCode Code17030 = new StatusCode(System.Math.Abs(17030));
        public static readonly StatusCode StillActive = new StatusCode(System.Math.Abs(259));

        public static bool operator ==(StatusCode left, StatusCode right)
        {
            return left.Equals(right);
        }

        public static bool operator !=(StatusCode left, StatusCode right)
        {
            return !(left == right);
        }

        public static explicit operator uint(StatusCode c)
        {
            return c.Value;
        }

        public static explicit operator int(StatusCode c)
        {
            // Values above int.MaxValue come back negative, so (int)Failure gives -1, which
            // mirrors the int constructor.
            return (int)c.Value;
        }

        public static explicit operator StatusCode(uint c)
        {
            return new StatusCode(c);
        }

        public static explicit operator StatusCode(int c)
        {
            return new StatusCode((uint)c);
        }
    }
}
