// Written from its caller (SyslogException, which stores it); no file names a value.
namespace Rebex.Net
{
	/// <summary>
	/// The status of a <see cref="SyslogException"/>.
	/// </summary>
	public enum SyslogExceptionStatus
	{
	}
}
