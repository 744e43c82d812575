using System;
using System.Net;

namespace PritemexPostInstaller;

/// <summary>
/// The address of an endpoint, as ConfigPatcher writes it into the settings.
/// </summary>
internal static class EndPointExtensions
{
    /// <summary>
    /// Only an IPEndPoint carries an address; any other endpoint type is rejected.
    /// </summary>
    public static IPAddress GetIPAddress(this EndPoint endPoint)
        => endPoint is IPEndPoint ipEndPoint ? ipEndPoint.Address : throw new NotSupportedException();
}
