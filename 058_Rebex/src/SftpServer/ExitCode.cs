/*
 * Wraps a process exit code as a four-byte unsigned value, with explicit conversions to and from
 * int and uint and a set of named codes. Signed input keeps its bit pattern, so comparisons,
 * hashing and text all work on the unsigned value.
 */
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace SftpServer
{
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	public readonly struct ExitCode
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly uint value;

		public ExitCode(uint code)
		{
			value = code;
		}

		public ExitCode(int code)
		{
			// The cast keeps the bits, so -1 is stored as 4294967295.
			value = (uint)code;
		}

		public uint Value => value;

		public bool Equals(ExitCode other)
		{
			return Value == other.Value;
		}

		public override int GetHashCode()
		{
			// Codes above int.MaxValue hash as negative ints; equal codes still hash alike.
			return (int)Value;
		}

		public override string ToString()
		{
			return Value.ToString();
		}

		public static bool operator ==(ExitCode left, ExitCode right)
		{
			return left.Equals(right);
		}

		public static bool operator !=(ExitCode left, ExitCode right)
		{
			return !(left == right);
		}

		public static explicit operator uint(ExitCode c)
		{
			return c.Value;
		}

		public static explicit operator int(ExitCode c)
		{
			// Undoes the constructor's reinterpretation, so Failure converts back to -1.
			return (int)c.Value;
		}

		public static explicit operator ExitCode(uint c)
		{
			return new ExitCode(c);
		}

		public static explicit operator ExitCode(int c)
		{
			return new ExitCode((uint)c);
		}

		public static readonly ExitCode Success = new ExitCode(0);

		public static readonly ExitCode Failure = new ExitCode(-1);

		/// <summary>
		/// Holds the same value as Success, so the two compare equal.
		/// </summary>
		public static readonly ExitCode NoError = new ExitCode(0);

		public static readonly ExitCode AccessDenied = new ExitCode(5);

		public static readonly ExitCode Code1000 = new ExitCode(1000);

		public static readonly ExitCode Code1001 = new ExitCode(1001);

		public static readonly ExitCode Code3000 = new ExitCode(3000);

		public static readonly ExitCode Code2000 = new ExitCode(2000);

		public static readonly ExitCode Code17030 = new ExitCode(17030);

		public static readonly ExitCode StillActive = new ExitCode(259);
	}
}
