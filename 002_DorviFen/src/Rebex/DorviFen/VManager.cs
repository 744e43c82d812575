/*
 * Carries out the post-install steps as static operations over fixed paths. These cover issuing an
 * optional trial license and asking the configuration questions, clearing old configuration files,
 * and removing, installing and starting services. They also rewrite endpoint and data-directory
 * settings through IISManager, add a user and open firewall rules. The class holds no state of its
 * own and works only on files under Paths and on objects resolved from the given kernel. The start
 * methods set Started on the passed configuration only after Start returns without throwing.
 */
using System.IO;
using System.Linq;
using Castle.MicroKernel;
using Rebex.DorviFen.PritemexPostInstaller;
using Rebex.SftpServer.ConsoleApp.Cli;

namespace Rebex.DorviFen;

public static class VManager
{
    public static PostInstallConfiguration AskConfiguration(bool issueTrialLicense, string rawKey, IKernel kernel)
    {
        if (issueTrialLicense)
        {
            // Any existing license file is removed before the trial is written to the same path. A
            // missing file is not an error for File.Delete.
            File.Delete(Paths.LicenseFile);
            var options = new IssueTrialCliOptions { RawKey = rawKey, Output = Paths.LicenseFile };
            LicenseManager.IssueTrial(options);
        }

        // The questions run after the license step, whether or not a trial was issued.
        var questions = kernel.Resolve<ConsoleQuestions>();
        var configuration = questions.AskAll();
        return configuration;
    }

    public static void ClearConfiguration()
    {
        var patterns = new[]
        {
            "placeholder-01", "placeholder-02", "placeholder-03", "placeholder-04", "placeholder-05",
            "placeholder-06", "placeholder-07", "placeholder-08", "placeholder-09", "placeholder-10",
            "placeholder-11", "placeholder-12", "placeholder-13", "placeholder-14"
        };

        // Each pattern is split into a directory relative to CfgDir and a file-name mask. Files in
        // that one directory are matched without regard to case and without recursion, and
        // inaccessible entries are skipped.
        foreach (var pattern in patterns)
        {
            var fileName = Path.GetFileName(pattern);
            var directory = Path.Combine(Paths.CfgDir, Path.GetDirectoryName(pattern) ?? "");
            var options = new EnumerationOptions
            {
                MatchCasing = MatchCasing.CaseInsensitive,
                RecurseSubdirectories = false,
                ReturnSpecialDirectories = false,
                IgnoreInaccessible = true
            };

            // Directories that don't exist are skipped, so clearing an already clean install does
            // nothing for that pattern.
            if (Directory.Exists(directory))
            {
                foreach (var file in Directory.GetFiles(directory, fileName, options))
                {
                    File.Delete(file);
                }
            }
        }

        // Runs after all deletions so that directories emptied by them are pruned too, including
        // CfgDir itself if nothing is left.
        DeleteEmptyDirectories(Paths.CfgDir);
    }

    /// <summary>
    /// Works bottom-up: children are handled first, so a parent that held only empty subdirectories
    /// is itself empty by the time it is checked.
    /// </summary>
    private static void DeleteEmptyDirectories(string directory)
    {
        if (!Directory.Exists(directory))
        {
            return;
        }

        foreach (var subdirectory in Directory.EnumerateDirectories(directory))
        {
            DeleteEmptyDirectories(subdirectory);
        }

        if (Directory.EnumerateFileSystemEntries(directory).Any())
        {
            return;
        }

        Directory.Delete(directory);
    }

    public static void RemoveServices()
    {
        ServiceRemover.RemoveAll(false);
    }

    public static void ConfigureEndpoints(SSHEndpointConfiguration sshEndpoints, WAEndpointConfiguration webAdminEndpoints)
    {
        // The data directory is written into the server config even when both endpoint sets use
        // defaults.
        IISManager.Escape(Paths.ServerConfigFile, Paths.DataDir);

        if (!sshEndpoints.UseDefault)
        {
            IISManager.UpdateBindings(Paths.ServerConfigFile, sshEndpoints.GetEndpoints());
        }

        // Web admin bindings are rewritten only for non-default endpoints, and in their own config
        // file.
        if (webAdminEndpoints.UseDefault)
        {
            return;
        }

        IISManager.UpdateBindingsInfo(Paths.WebAdminConfigFile, webAdminEndpoints.GetEndpoints());
    }

    public static void ConfigureWebAdminDataDir()
    {
        IISManager.Escape(Paths.WebAdminEnvFile, Paths.DataDir);
    }

    public static void InstallService(ServiceConfiguration serviceConfig)
    {
        // A new handler is built on each call. The service kind and name here must match those in
        // StartService so both address the same service.
        var handler = new ServiceCommandHandler(ServiceKind.Sftp, "dorvifen", ServiceHost.Native);
        var options = serviceConfig.ToOptions();
        handler.Install(options);
    }

    public static void InstallWebAdminService(WAServiceConfiguration serviceConfig)
    {
        var handler = new ServiceCommandHandler(ServiceKind.WebAdmin, "dorvifen-webadmin", ServiceHost.Native);
        var options = serviceConfig.ToOptions();
        handler.Install(options);
    }

    public static void CreateUser(IKernel kernel, UserSetupConfiguration userConfig)
    {
        var cmd = kernel.Resolve<UserAddCommandHandler>();
        var user = userConfig.ToUser(cmd);

        // Admin access replaces whatever roles ToUser assigned with just "admin". Otherwise the
        // roles from ToUser stay.
        if (userConfig.AdminAccess)
        {
            user.Roles = new[] { "admin" };
        }

        cmd.UserAdd(user);
    }

    /// <summary>
    /// The two rules are added independently, so one can be added without the other.
    /// </summary>
    public static void ConfigureFirewall(bool sftp, bool webAdmin, SSHEndpointConfiguration sshEndpoints, WAEndpointConfiguration webAdminEndpoints)
    {
        if (sftp)
        {
            FirewallManager.AddRule("DorviFen SFTP Server", Paths.Executables.Server, sshEndpoints.IPEndPoints);
        }

        if (!webAdmin)
        {
            return;
        }

        FirewallManager.AddRule("DorviFen Web Administration", Paths.Executables.WebAdmin, webAdminEndpoints.IPEndPoints);
    }

    public static void StartService(ServiceConfiguration serviceConfig)
    {
        var handler = new ServiceCommandHandler(ServiceKind.Sftp, "dorvifen", ServiceHost.Native);
        handler.Start();
        // Started is set only after Start returns, so a throwing Start leaves the flag unchanged.
        serviceConfig.Started = true;
    }

    public static void StartWebAdminService(WAServiceConfiguration serviceConfig)
    {
        var handler = new ServiceCommandHandler(ServiceKind.WebAdmin, "dorvifen-webadmin", ServiceHost.Native);
        handler.Start();
        serviceConfig.Started = true;
    }
}
