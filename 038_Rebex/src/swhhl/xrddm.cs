// Written from its callers (LogExtensions.IsLevelEnabled, 028's FtpServerUtil.AreaLogWriter): a writer that is both log forms.
using Rebex;

namespace swhhl
{
	internal interface xrddm : Rebex.ILogWriter, ILog
	{
	}
}
