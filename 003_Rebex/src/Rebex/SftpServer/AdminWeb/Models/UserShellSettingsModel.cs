/*
 * Copies a user's shell settings into an editable model for the admin web.
 */
using Rebex.SftpServer.Terminal;

namespace Rebex.SftpServer.AdminWeb.Models;

public class UserShellSettingsModel
{
    public string ShellHomeDirectory { get; set; }

    public string ShellPath { get; set; }

    public ShellType? ShellType { get; set; }

    /// <summary>
    /// The caller supplies this value rather than it being read from the settings, while ShellType
    /// above is copied as is and may be null.
    /// </summary>
    public ShellType ShellTypeDefault { get; set; }

    public static UserShellSettingsModel FromSettings(VirtualFtpServerShellSettings settings, ShellType shellTypeDefault)
    {
        return new UserShellSettingsModel()
        {
            ShellHomeDirectory = settings.HomeDirectory,
            ShellPath = settings.Path,
            ShellType = settings.ShellType,
            ShellTypeDefault = shellTypeDefault
        };
    }
}
