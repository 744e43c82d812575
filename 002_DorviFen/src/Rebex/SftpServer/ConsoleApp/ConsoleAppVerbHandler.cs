using System;
using Castle.MicroKernel;
using Rebex.SftpServer.Cli;
using Rebex.SftpServer.ConsoleApp.Cli;
using UserStoreCommand = Rebex.SftpServer.ConsoleApp.Commands.UserStoreCommand;
using KernelExtensions = DorviFen.KernelExtensions;
using ServerHost = DorviFen.ServerHost;

namespace Rebex.SftpServer.ConsoleApp;

/// <summary>
/// Does the work of the verb that the command line named. Only run returns a live object, the
/// running server; every other verb finishes its work and returns null.
/// </summary>
public partial class ConsoleAppVerbHandler
{
    /// <summary>
    /// The verbs of the console program, in the order the parser tries them.
    /// </summary>
    public static readonly Type[] SupportedVerbTypes =
    {
        typeof(RunCliOptions),
        typeof(UserAddCliOptions),
        typeof(UserListCliOptions),
        typeof(UserDeleteCliOptions),
        typeof(UserUpdateCliOptions),
        typeof(UserInspectCliOptions),
        typeof(UserKeyAddCliOptions),
        typeof(UserKeyDeleteCliOptions),
        typeof(SvcInstallCliOptions),
        typeof(SvcStartCliOptions),
        typeof(SvcStopCliOptions),
        typeof(SvcRestartCliOptions),
        typeof(SvcUninstallCliOptions),
        typeof(WindowsHelpCliOptions),
    };

    private readonly IKernel _kernel;

    public ConsoleAppVerbHandler(IKernel kernel)
    {
        _kernel = kernel ?? throw new ArgumentNullException(nameof(kernel));
    }

    public IDisposable HandleVerb(VerbOptionsBase options)
    {
        switch (options)
        {
            case RunCliOptions:
                // Disposing the result stops the started plugins, and with them the server.
                return ServerHost.StartPluginsAsync(_kernel).GetAwaiter().GetResult();
            case UserAddCliOptions add:
                Users.AddUser(add);
                return null;
            case UserListCliOptions list:
                Users.ListUsers(list);
                return null;
            case UserDeleteCliOptions delete:
                Users.DeleteUser(delete);
                return null;
            case UserKeyAddCliOptions keyAdd:
                Users.AddUserKey(keyAdd);
                return null;
            case UserKeyDeleteCliOptions keyDelete:
                Users.DeleteUserKey(keyDelete);
                return null;
            case UserUpdateCliOptions update:
                Users.UpdateUser(update);
                return null;
            case UserInspectCliOptions inspect:
                Users.InspectUser(inspect);
                return null;
            default:
                // The svc verbs go to the service installer (ConsoleAppVerbHandler.Service.cs).
                bool handled = false;
                HandleServiceVerb(options, ref handled);
                if (handled)
                    return null;
                throw new NotSupportedException("Verb " + options?.GetType().Name + " is not supported.");
        }
    }

    /// <summary>
    /// Written in ConsoleAppVerbHandler.Service.cs; while that file waits on the service installer, the
    /// compiler drops the call and the svc verbs end as not supported.
    /// </summary>
    partial void HandleServiceVerb(VerbOptionsBase options, ref bool handled);

    /// <summary>
    /// Resolved for each verb, so that a verb that doesn't touch the users doesn't build them.
    /// </summary>
    private UserStoreCommand Users => KernelExtensions.Get<UserStoreCommand>(_kernel);
}
