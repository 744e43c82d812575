/*
 * No member is zero, and each Description text can be read through reflection for display.
 */
using System.ComponentModel;

namespace rumfr
{
	public enum xpwrw : int
	{
		[Description("FTP")] ubmpu = 1,
		[Description("FTP/SSL implicit")] qjfhk = 2,
		[Description("FTP/SSL explicit")] ugcub = 3,
		[Description("SFTP")] grfqn = 4
	}
}
