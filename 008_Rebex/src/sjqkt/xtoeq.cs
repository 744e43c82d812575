using Rebex;
using Rebex.Net;

namespace sjqkt;

/// <summary>
/// Fixed message texts for the SFTP client; entries with {0} are format strings and need one
/// argument.
/// </summary>
internal class xtoeq
{
	public const string xonii = "Illegal characters in path.";

	public const string jxpob = "Timeout exceeded.";

	public const string lvgpm = "The operation was aborted.";

	public const string wruon = "Sftp object was disposed while an operation was in progress.";

	public const string ocnam = "Either private key or password must be specified.";

	public const string zgjuv = "Not connected to the server.";

	public const string lfzum = "Not authenticated to the server.";

	public const string uxhbx = "Already connecting to the server.";

	public const string blrmf = "Already connected to the server.";

	public const string qhrng = "Already initializing a session.";

	public const string ckwxr = "Already authenticated to the server.";

	public const string ainxj = "Target host name needs to be specified for GSSAPI authentication.";

	public const string napsz = "Unclassifiable SFTP error.";

	public const string sjtaq = "The server has closed the connection.";

	public const string biqwk = "A name reply with a single item was expected.";

	public const string psjye = "Unexpected reply {0} was received.";

	public const string rvpgp = "Unsupported reply {0} was received.";

	public const string tczhv = "Reply for an unknown request was received.";

	public const string fylnh = "Message with invalid length {0} was received.";

	public const string dqapm = "Read response already received.";

	public const string xufli = "Read response was out of order.";

	public const string ywobw = "No such directory.";

	public const string wcrdk = "No such file.";

	public const string gvlct = "Server doesn't support retrieving GetRawList for single file, use GetInfo method instead.";

	/// <summary>
	/// Same text that Seek passes when the target position is negative.
	/// </summary>
	public const string uorfg = "An attempt was made to move the position before the beginning of the stream.";

	public const string mvxdt = "The requested operation is not supported.";

	public const string dczhq = "The '{0}' extension is not supported.";

	public const string iqses = "Unable to apply workaround for WS_FTP SFTPv3 bug.";

	public const string ockwz = "Unable to read file data";

	public const string xrncs = "AuthenticationRequest event must be registered first.";

	public const string zgmwb = "Checksum algorithm is not supported by the server.";

	public const string bkdty = "Duplicate item '{0}' encountered.";

	public const string objgz = "Date is outside the range suitable for SFTP v3.";

	private xtoeq()
	{
	}
}
