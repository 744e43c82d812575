/*
 * A public enum that starts at 1, so the default value 0 names no member.
 */
using System.ComponentModel;

namespace egurq
{
	public enum megdx
	{
		[Description("FTP")]
		zhxtd = 1,
		[Description("FTP/SSL implicit")]
		awyfl,
		[Description("FTP/SSL explicit")]
		znonb,
		[Description("SFTP")]
		frzpd
	}
}
