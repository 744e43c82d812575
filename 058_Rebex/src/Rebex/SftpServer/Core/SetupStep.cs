namespace Rebex.SftpServer.Core;

/// <summary>
/// Steps of the setup wizard, in order.
/// </summary>
public enum SetupStep
{
    Welcome = 0,
    License = 1,
    Network = 2,
    Firewall = 3,
    Users = 4,
    Keys = 5,
    Summary = 6,
}
