/*
 * Wraps a 32-bit unsigned error or exit code in a four-byte value type that compares by its raw
 * value, converts explicitly to and from int and uint, and offers a set of named codes.
 */
namespace cujyx
{
    // https://docs.microsoft.com/en-us/windows/win32/api/winerror/
    // wrapper for a Win32 error or process exit code
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 4)]
    public readonly struct Win32ErrorCode
    {
        public static readonly Win32ErrorCode Success = new Win32ErrorCode(0);
        /// <summary>
        /// -1 is stored as 0xFFFFFFFF (4294967295); converting back to int yields -1 again.
        /// </summary>
        public static readonly Win32ErrorCode Failure = new Win32ErrorCode(-1);
        /// <summary>
        /// Same value as Success, so None == Success is true.
        /// </summary>
        public static readonly Win32ErrorCode None = new Win32ErrorCode(0);
        public static readonly Win32ErrorCode AccessDenied = new Win32ErrorCode(5);
        public static readonly Win32ErrorCode Code1000 = new Win32ErrorCode(1000);
        public static readonly Win32ErrorCode Code1001 = new Win32ErrorCode(1001);
        public static readonly Win32ErrorCode Code3000 = new Win32ErrorCode(3000);
        public static readonly Win32ErrorCode Code2000 = new Win32ErrorCode(2000);
        public static readonly Win32ErrorCode Code17030 = new Win32ErrorCode(17030);
        /// <summary>
        /// JobObject.AssignProcess compares this against the exit code from GetExitCodeProcess to
        /// tell a running process from one that has exited.
        /// </summary>
        public static readonly Win32ErrorCode StillActive = new Win32ErrorCode(259);

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private readonly uint value;

        public Win32ErrorCode(uint value) => this.value = value;
        /// <summary>
        /// In the default unchecked context negative ints keep their bit pattern, so -5 becomes
        /// 4294967291.
        /// </summary>
        public Win32ErrorCode(int value) => this.value = (uint)value;

        public uint Value => value;

        public bool Equals(Win32ErrorCode other) => Value == other.Value;

        public override int GetHashCode() => (int)Value;

        public override string ToString() => Value.ToString();

        public static bool operator ==(Win32ErrorCode left, Win32ErrorCode right) => left.Equals(right);
        public static bool operator !=(Win32ErrorCode left, Win32ErrorCode right) => !(left == right);

        public static explicit operator uint(Win32ErrorCode c) => c.Value;
        /// <summary>
        /// Values above int.MaxValue come back negative, e.g. 4294967295 becomes -1.
        /// </summary>
        public static explicit operator int(Win32ErrorCode c) => (int)c.Value;

        public static explicit operator Win32ErrorCode(uint c) => new Win32ErrorCode(c);
        public static explicit operator Win32ErrorCode(int c) => new Win32ErrorCode((uint)c);
    }
}
