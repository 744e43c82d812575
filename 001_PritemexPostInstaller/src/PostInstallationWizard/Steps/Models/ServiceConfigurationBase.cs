/*
 * Collects how a Windows service should be installed: whether to register and start it, and
 * whether to run under the default account or a chosen local account with a password. Validate
 * checks the custom account only when one is selected. ToOptions turns the settings into install
 * options with automatic start mode.
 */
using System.ServiceProcess;
using Rebex.SftpServer.Cli;
using Rebex.SftpServer.ConsoleApp.Cli;

namespace PritemexPostInstaller.PostInstallationWizard.Steps.Models;

public abstract class ServiceConfigurationBase : ModelBase
{
    private bool _registerAsService = true;
    private bool _startImmediately = true;
    private bool _useCustomAccount;
    /// <summary>
    /// Both password fields start empty, so if the user touches neither, the match check in
    /// Validate passes.
    /// </summary>
    private string _confirmPassword = string.Empty;
    private string _password = string.Empty;
    private string _username;
    private string _friendlyName;
    private bool _started;

    protected ServiceConfigurationBase(string friendlyName, string defaultUsername)
    {
        DefaultUsername = defaultUsername;
        _friendlyName = friendlyName;
        _username = DefaultUsername;
    }

    public bool RegisterAsService
    {
        get => _registerAsService;
        set => SetField(ref _registerAsService, value);
    }

    public bool StartImmediately
    {
        get => _startImmediately;
        set => SetField(ref _startImmediately, value);
    }

    public bool UseCustomAccount
    {
        get => _useCustomAccount;
        set => SetField(ref _useCustomAccount, value);
    }

    public string DefaultUsername { get; }

    public string Username
    {
        get => _username;
        set => SetField(ref _username, value);
    }

    public string FriendlyName
    {
        get => _friendlyName;
        set => SetField(ref _friendlyName, value);
    }

    public string ConfirmPassword
    {
        get => _confirmPassword;
        set => SetField(ref _confirmPassword, value);
    }

    public string Password
    {
        get => _password;
        set => SetField(ref _password, value);
    }

    public bool Started
    {
        get => _started;
        set => SetField(ref _started, value);
    }

    public bool Validate()
    {
        if (UseCustomAccount)
        {
            if (string.IsNullOrWhiteSpace(Username))
            {
                return ShowError("Username must not be empty");
            }

            // The account must already exist locally; the out value is discarded.
            if (!LocalAccount.DoesUserExist(Username, out var _))
            {
                return ShowError("User " + Username + " does not exist");
            }

            // Only equality is checked, so an empty password pair is accepted here.
            if (Password != ConfirmPassword)
            {
                return ShowError("Passwords do not match");
            }
        }

        return true;
    }

    public SvcInstallCliOptionsBase ToOptions()
    {
        // Only a custom account gets a password. When Nullify yields null, the option becomes None
        // rather than Some.
        string? customPassword = UseCustomAccount ? Password.Nullify() : null;

        // A custom username is trimmed; otherwise the default account name is used as given.
        return new SvcInstallCliOptions
        {
            ServiceUser = UseCustomAccount ? Username.Trim() : DefaultUsername,
            ServicePassword = customPassword is null ? Optional<string>.None : Optional<string>.Some(customPassword),
            StartMode = ServiceStartMode.Automatic,
        };
    }
}
