/*
 * Wraps a process exit code as an immutable 4-byte unsigned value with value equality, explicit
 * conversions and named constants. Signed and unsigned inputs map onto the same stored bits, so
 * codes from either source compare directly.
 */
using blqzs;
using System;
using System.Runtime.InteropServices;
namespace blqzs {
/// <summary>
/// Signed inputs are reinterpreted, not range-checked: new ExitCode(-1) stores 4294967295, so
/// Failure's ToString prints that number while casting back to int yields -1 again. Zero and
/// Success hold the same value and compare equal.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size=4)]public readonly struct ExitCode {[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]private readonly uint value; public ExitCode(uint p0) => value = p0; public ExitCode(int p0) => value = (uint)p0; public uint Value => value; public bool Equals(ExitCode p0)=>Value==p0.Value; public override int GetHashCode() => (int)Value; public override string ToString()=>Value.ToString(); public static bool operator==(ExitCode left,ExitCode right)=>left.Equals(right); public static bool operator!=(ExitCode left,ExitCode right)=>!(left==right); public static explicit operator uint(ExitCode c)=>c.Value; public static explicit operator int(ExitCode c)=>(int)c.Value; public static explicit operator ExitCode(uint c)=>new ExitCode(c); public static explicit operator ExitCode(int c)=>new ExitCode((uint)c); public static readonly ExitCode Zero=new ExitCode(0); public static readonly ExitCode Failure=new ExitCode(-1); public static readonly ExitCode Success=new ExitCode(0); public static readonly ExitCode AccessDenied=new ExitCode(5); public static readonly ExitCode Error1000=new ExitCode(1000); public static readonly ExitCode Error1001=new ExitCode(1001); public static readonly ExitCode Error3000=new ExitCode(3000); public static readonly ExitCode Error2000=new ExitCode(2000); public static readonly ExitCode Error17030=new ExitCode(17030); public static readonly ExitCode StillActive=new ExitCode(259);}
}
