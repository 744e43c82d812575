// The trial's licence-server endpoints, moved out of RuntimeConstants.cs unchanged: TrialConstants stands nowhere
// and is not written (a trial check), so this piece stays out of the build while the rest of the class is in.
using System.Net;

namespace Rebex.SftpServer;

public static partial class RuntimeConstants
{
    /// <summary>
    /// Every host name from TrialConstants.AuthServerUrls becomes an endpoint on port 8880.
    /// </summary>
    public static readonly EndPoint[] AuthServerEndpoints = ArrayUtils.ConvertAll<string, EndPoint>(TrialConstants.AuthServerUrls, r => ((HostName)r).ToEndPoint(8880));
}
