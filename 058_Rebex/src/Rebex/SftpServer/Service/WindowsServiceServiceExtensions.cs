using System;
using DasMulli.Win32.ServiceUtils;

namespace Rebex.SftpServer.Service;

/// <summary>
/// <see cref="ServiceDefinition"/> extensions.
/// </summary>
public static class WindowsServiceServiceExtensions
{
    /// <summary>
    /// Gets service user name.
    /// </summary>
    public static string UserName(this ServiceDefinition sd)
    {
        if (sd is null)
        {
            throw new ArgumentNullException(nameof(sd));
        }


        // LocalSystem credentials are mapped to the SYSTEM name before any lookup, so callers get
        // that name rather than the credential's own user name.
        if (sd.Credentials == Win32ServiceCredentials.LocalSystem)
        {
            return "SYSTEM";
        }

        return sd.Credentials.UserName;
    }


    /// <summary>
    /// Gets registered user SID.
    /// </summary>
    public static System.Security.Principal.SecurityIdentifier GetRegisteredUser(this ServiceDefinition sd) => sd.GetServiceUserType().SID;


    /// <summary>
    /// Gets <see cref="IWindowsServiceUser"/> for the <see cref="ServiceDefinition"/>.
    /// </summary>
    public static IWindowsServiceUser GetServiceUserType(this ServiceDefinition sd)
    {
        if (sd is null)
        {
            throw new ArgumentNullException(nameof(sd));
        }

        // The user type is derived only from the name, so two definitions with the same user name
        // give the same kind of user.
        return IWindowsServiceUser.For(sd.UserName());
    }
}
