/*
 * Describes an optional first server user, where a blank username means no user is created.
 * Otherwise, Validate checks the passwords and the optional root directory. ToUser then builds a
 * local account whose password is stored through the supplied user manager.
 */
using Rebex.SftpServer;
using Rebex.SftpServer.Config.RuntimeConfig;
using Rebex.SftpServer.Users;

namespace PritemexPostInstaller.PostInstallationWizard.Steps.Models;

public class UserSetupConfiguration : ModelBase
{
    private string _username = string.Empty;
    private string _password = string.Empty;
    private string _repeatPassword = string.Empty;
    private bool _adminAccess = true;
    private string _rootDirectory = @"";

    public string Username
    {
        get => _username;
        set
        {
            SetField(ref _username, value);            
            // CreateUser depends on Username, so bindings to it are notified every time this
            // setter runs.
            OnPropertyChanged(nameof(CreateUser));
        }
    }

    public bool CreateUser => !string.IsNullOrWhiteSpace(Username);

    public string Password
    {
        get => _password;
        set => SetField(ref _password, value);
    }

    public string RepeatPassword
    {
        get => _repeatPassword;
        set => SetField(ref _repeatPassword, value);
    }

    public bool AdminAccess
    {
        get => _adminAccess;
        set => SetField(ref _adminAccess, value);
    }

    public string RootDirectory
    {
        get => _rootDirectory;
        set => SetField(ref _rootDirectory, value);
    }

    public bool Validate()
    {
        if (CreateUser)
        {
            // Password checks come first; the username check after them applies only to a username
            // that CreateUser already found non-blank.
            if (string.IsNullOrWhiteSpace(Password))
            {
                return ShowError("Password must not be empty");
            }

            if (Password != RepeatPassword)
            {
                return ShowError("Passwords must match");
            }

            if (string.IsNullOrWhiteSpace(Username))
            {
                return ShowError("Username must not be empty");
            }

            // A blank root directory is allowed. A missing directory only produces a warning, and
            // OK accepts it anyway.
            if(!string.IsNullOrWhiteSpace(RootDirectory))
            {
                if (!Directory.Exists(RootDirectory.Trim()))
                {
                    if (!ShowSoftError("Directory does not exist"))
                    {
                        return false;
                    }
                }
            }
        }

        return true;
    }

    public AzeroUserAccount ToUser(IUserManager userManager)
    {
        var user = new AzeroUserAccount
        {
            Username = Username.Trim(),
            AuthenticationMode = AuthenticationMode.Local,
        };

        string rPath = RootDirectory.Trim();

        // With a root directory, "/" maps to it with full access rights; without one, Paths is
        // left unset.
        if (rPath != string.Empty)
        {
            user.Paths = new[] { new PathMapping("/", rPath, FileAccessRights.FULL) };
        }

        // The password is trimmed, so leading or trailing spaces the user typed do not become part
        // of the credential.
        userManager.SetCredentials(user, Password.Trim());

        return user;
    }
}
