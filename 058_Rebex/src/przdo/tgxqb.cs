using ServiceController = System.ServiceProcess.ServiceController;
using System;
using System.IO;
using System.Diagnostics;
using System.Security.AccessControl;
using System.Security.Principal;
using System.ServiceProcess;

using DasMulli.Win32.ServiceUtils;
using Rebex.SftpServer.Service;
using Rebex.SftpServer.Service.Conf;

using Serilog;

namespace przdo;

public class tgxqb
{
    private readonly indvn _console;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private readonly string _LaunchFilePath;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private readonly ServiceDefinition _ServiceDefinition;

    // ReSharper disable ConstantNullCoalescingCondition
    public tgxqb(ServiceDefinition serviceDefinition, string launchFilePath, indvn console)
    {
        #pragma warning disable CA1303 // https://learn.microsoft.com/en-us/visualstudio/code-quality/ca1303?view=vs-2022
        _ServiceDefinition = serviceDefinition ?? throw new ArgumentNullException(nameof(serviceDefinition));
        _LaunchFilePath = launchFilePath ?? throw new ArgumentNullException(nameof(launchFilePath));
        _console = console ?? throw new ArgumentNullException(nameof(console));
        #pragma warning restore CA1303
    }
    // ReSharper restore ConstantNullCoalescingCondition

    /// <summary>
    ///     Gets the file system path to the service launch
    ///     file (<c>*.exe</c>).
    /// </summary>
    public string laeqx => _LaunchFilePath;

    public ServiceDefinition qzncg => _ServiceDefinition;
    
    /// <summary>
    ///     Assigns the specified user the required file system rights to write
    ///     to the specified directory.
    /// </summary>
    /// <param name="path">The path to the directory to grant <paramref name="sid" /> access to.</param>
    /// <param name="sid">The <see cref="SecurityIdentifier" /> of the user who shall be granted access.</param>
    /// <param name="rights">The <see cref="FileSystemRights" />.</param>
    private static void GrantDirectoryAccess(string path, SecurityIdentifier sid, FileSystemRights rights)
    {
        var        dirInfo   = new DirectoryInfo(path);
        DirectorySecurity dirSecurity   = dirInfo.GetAccessControl();
        // Inheritance to subfolders and files means content created later gets the same rights.
        var fileSystemAccessRule = new FileSystemAccessRule(sid,
            rights,
            inheritanceFlags: InheritanceFlags.ContainerInherit | InheritanceFlags.ObjectInherit,
            propagationFlags: PropagationFlags.None,
            AccessControlType.Allow);

        // Adds to the existing access list rather than replacing it, so earlier entries stay.
        dirSecurity.AddAccessRule(fileSystemAccessRule);

        dirInfo.SetAccessControl(dirSecurity);
    }

    /// <summary>
    ///     Queries the Windows user <paramref name="password" /> from
    ///     the user. If the password has already been specified in the
    ///     <paramref name="password" /> text string, then said text
    ///     string is returned. If no password has been specified in
    ///     the <paramref name="password" /> text string and the user
    ///     doesn't want to specify any password, then <see langword="null" />
    ///     is returned.
    /// </summary>
    /// <returns>
    ///     A string containing the user password with the content
    ///     of the <paramref name="password" /> text string specified
    ///     or <see langword="null" />.
    /// </returns>
    private string QueryPassword(bhjgx<string>  password)
    {
        // An explicit no-password choice returns null without prompting.
        if (password.kiusa)
        {
            return null!;
        }
        if (password.npzdi) return password.nmwuj;

        return ftdmi.qtrzv(ask_if_no_password: false, "Enter a password for the service:");
    }
    /// <summary>
    ///     Installs the service with the specified <paramref name="options" />.
    /// </summary>
    /// <param name="options">Data to be installed</param>
    public void omlmd(Rebex.SftpServer.Cli.SvcInstallCliOptionsBase options)
    {
        Rebex.SftpServer.Cli.SvcInstallCliOptionsBase install_cli_opt = options;
        gxzze.juhhc("Windows service");
        // Installing twice is refused; the check compares the launch file path against installed
        // service names.
        if (IsServiceInstalled(laeqx))
            throw jsbob.cdalg(new InvalidOperationException("The service has already been installed."));

        // Other start modes such as Disabled are rejected before any account or service work
        // happens.
        if (install_cli_opt.StartMode != ServiceStartMode.Automatic && install_cli_opt.StartMode != ServiceStartMode.Manual)
            throw jsbob.zpuix(new ArgumentException("Only the start modes Automatic and Manual are supported."));

        // Replace a missing service user with the default one.
        var serviceAccount = pyxrq.pmzma(gjaec.eodfd(install_cli_opt.ServiceUser) ?? pyxrq._Unknown);

        // Contains the user password to be used. If the user password
        // does not need to be specified, this variable has the NULL
        // value.
        string? psRebexSftpPassword = serviceAccount.ildtc
            ? null
            : QueryPassword(install_cli_opt.ServicePassword);

        // The password is captured by the lambda and read when the credentials are built, not
        // stored separately.
        _ServiceDefinition.Credentials = serviceAccount.rprxa(qzncg.ServiceName, () => psRebexSftpPassword);
        _ServiceDefinition.AutoStart = install_cli_opt.StartMode == ServiceStartMode.Automatic;

        vdlud.fllgh(_console, "Create service...", () => eesyf.qerkf(qzncg));

        // LocalSystem already has access to both folders, so rights are granted only for other
        // accounts.
        if (_ServiceDefinition.Credentials != Win32ServiceCredentials.LocalSystem)
        {
            // Read and traverse rights only, so the account can read the runtime configuration but
            // not change it.
            GrantAccess(bbxgh.pbtsz, FileSystemRights.ListDirectory |
                                                FileSystemRights.ReadExtendedAttributes |
                                                FileSystemRights.ExecuteFile |
                                                FileSystemRights.ReadAttributes |
                                                FileSystemRights.ReadPermissions |
                                                FileSystemRights.Synchronize);

            // Full control lets the account write into this folder.
            GrantAccess(bbxgh.jwxfv, FileSystemRights.FullControl);
        }

        jmrgw.ybbww.eukbf($"Created service {qzncg.ServiceName}...");

        // install event source
        new przdo.ovdru(this._console).vqcgz();

        // Resolves the account from the credentials just assigned, so it follows any default
        // substituted above.
        void GrantAccess(string path, FileSystemRights rights)
        {
            pyxrq account = pyxrq.pmzma(_ServiceDefinition.Credentials.UserName);
            FileSystemRights currentRights = lhczs.xfoyi(account.hkirr, path);

            Log.Debug("User {ServiceUser} has rights on {Path}: {Rights}", install_cli_opt.ServiceUser, path, currentRights);

            // Skips the write only when every requested flag is already present; a partial match
            // still adds a rule.
            if (currentRights.HasFlag(rights)) return;

            Log.Debug("Granting user {ServiceUser} rights on {Path}: {Rights}", install_cli_opt.ServiceUser, path, rights);
            GrantDirectoryAccess(path, account.hkirr, rights);
        }
    }

    /// <summary>
    ///     Uninstalls the current service if it already exists,
    /// </summary>
    public void hikll()
    {
        gxzze.juhhc("Windows service");
        // Blocks on the task result; a failed result becomes an exception rather than a return
        // value.
        if (!eesyf.fszvl(qzncg.ServiceName).Result.Success)
            throw jsbob.zpuix(new InvalidOperationException("Failed to uninstall the Rebex SFTP Server Service."));
    }

    public void aucjp()
    {
        gxzze.juhhc("Windows service");
        if (!eesyf.hqqpm(qzncg.ServiceName).Result.Success)
            throw jsbob.zpuix(new InvalidOperationException("Failed to start the Rebex SFTP Server Service."));
    }

    public void hgszv()
    {
        gxzze.juhhc("Windows service");
        if (!eesyf.yituj(qzncg.ServiceName).Result.Success)
            throw jsbob.zpuix(new InvalidOperationException("Failed to stop the Rebex SFTP Server Service."));
    }

    public void cykbe()
    {
        gxzze.juhhc("Windows service");
        // Stopping goes through the console helper, so a failure in hgszv can be reported there
        // instead of ending the run.
        vdlud.agvvf(_console, $"Stop service {qzncg.ServiceName}...", hgszv);

        // A true result leaves without the confirmation line, which is written only on the other
        // path.
        if (vdlud.pyhlx(_console, $"Wait for service {qzncg.ServiceName} to stop...",
            IsServiceStopped, null))
        {
            return;
        }

        jmrgw.ybbww.xffbl($"Stopped service {qzncg.ServiceName}.");
    }

    /// <summary>
    ///     Determines whether the service is installed.
    /// </summary>
    /// <returns><c>true</c> if the service is installed; otherwise, <c>false</c>.</returns>
    public bool dubuv() => IsServiceInstalled(qzncg.ServiceName) || IsServiceInstalled(laeqx);

    private static bool IsServiceInstalled(string launchFilePath)
    {
        // Matches by service name, case-insensitively; a path passed here matches only if it was
        // used as the name.
        return ServiceController.GetServices().Any(s =>
            string.Equals(s.ServiceName, launchFilePath, StringComparison.InvariantCultureIgnoreCase));
    }

    /// <summary>
    ///     Writes hints about the service log and configuration files.
    /// </summary>
    /// <param name="logFileName">The path to the service log file.</param>
    public static void wxosx(string logFileName)
    {
        jmrgw.ybbww.tkfie("Information:\r\n\r\n");
        jmrgw.ybbww.lejel($"Check the service log file {logFileName}.");
        jmrgw.ybbww.lejel(
            $"If changing the service runtime configuration file {bbxgh.pbtsz}, then the service must be restarted.");
        jmrgw.ybbww.lejel(
            $"If changing the service account file {bbxgh.jwxfv}, then the service runtime configuration file must also be updated.");
        jmrgw.ybbww.lejel("");
    }

    /// <summary>
    ///     Ensures that the service has completely stopped by checking
    ///     the service launch file and the service name.
    /// </summary>
    /// <returns>
    ///     <c>true</c> if the service has completely stopped;
    ///     otherwise <c>false</c>.
    /// </returns>
    private bool IsServiceStopped()
    {
        // Non-short-circuit OR evaluates both checks; either name reporting stopped counts as
        // stopped.
        return eesyf.lrjus(laeqx) |
               eesyf.lrjus(qzncg.ServiceName);
    }
}
