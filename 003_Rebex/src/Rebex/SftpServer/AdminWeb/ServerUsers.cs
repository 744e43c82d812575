// Written from their callers (AuthController, ApiUsersController, UserStore, the user models and validators):
// the admin's user manager, sign-in and lockout contracts, which no file declares. They stand over the SFTP
// server's own users: 058's UserMan over the users' database of the data folder, taken from the server's container
// setup (002's ContainerSetup) for each call, as each `user` verb of the server takes it, so the admin and the verbs
// see the same users (the database is opened shared). No second user store is written; the lockouts are the server's own
// (058's LockoutService over the users' database), so the admin, the server and the `user` verbs see the same locks.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using Rebex.SftpServer.Config.RuntimeConfig;
using Rebex.SftpServer.Users;

namespace Rebex.SftpServer.AdminWeb
{
	public interface IUserManager
	{
		User this[string username] { get; }

		IReadOnlyCollection<User> GetAllUsers();

		bool TryGetUser(string username, out User user);

		void AddUser(User user);

		void UpdateUser(User user);

		bool RemoveUser(string username);

		void SetPassword(User user, string password);
	}

	public interface IUserRepository
	{
		bool GetUser(string username, out User user);

		IReadOnlyCollection<User> GetUsers();
	}

	/// <summary>
	/// The server's users: each call takes 058's <see cref="UserMan"/> from the server's container setup.
	/// </summary>
	public class ServerUserManager : IUserManager, IUserRepository
	{
		public T Use<T>(Func<UserMan, T> action) => Use<UserMan, T>(action);

		/// <summary>
		/// A component of the server's container (such as its lockout service), for one call.
		/// </summary>
		public T Use<TComponent, T>(Func<TComponent, T> action)
		{
			using var container = global::DorviFen.ContainerSetup.CreateContainer(new Rebex.SftpServer.ConsoleApp.settings());
			return action(container.Resolve<TComponent>());
		}

		public User this[string username] => Use(users => users[username]);

		public IReadOnlyCollection<User> GetAllUsers() => Use(users => users.GetUsers());

		public IReadOnlyCollection<User> GetUsers() => GetAllUsers();

		public bool TryGetUser(string username, out User user)
		{
			User found = null;
			bool exists = Use(users => users.GetUser(username, out found));
			user = found;
			return exists;
		}

		public bool GetUser(string username, out User user) => TryGetUser(username, out user);

		public void AddUser(User user) => Use(users => { users.Add(user); return true; });

		public void UpdateUser(User user) => Use(users => { users.Update(user); return true; });

		public bool RemoveUser(string username) => Use(users => users.RemoveUser(username));

		public void SetPassword(User user, string password) => Use(users => { users.SetUserPassword(user, password); return true; });
	}

	public enum AuthenticationResult
	{
		Success,
		Partial,
		InvalidPassword,
		UserNotFound,
		UserUnavailable,
		MethodNotSupported,
	}

	public class PasswordAuthenticationRequest
	{
		public PasswordAuthenticationRequest(User user, string password, IPAddress remoteAddress)
		{
			User = user;
			Password = password;
			RemoteAddress = remoteAddress;
		}

		public User User { get; }

		public string Password { get; }

		public IPAddress RemoteAddress { get; }
	}

	public class AuthenticationOutcome
	{
		public AuthenticationOutcome(AuthenticationResult result, User user)
		{
			Result = result;
			User = user;
		}

		public AuthenticationResult Result { get; }

		public User User { get; }
	}

	public interface IAuthenticator
	{
		AuthenticationOutcome Authenticate(string username, Func<User, PasswordAuthenticationRequest> createRequest);
	}

	/// <summary>
	/// Checks a password as the server's log-on does (058's <see cref="UserMan.ValidatePassword"/>); a locked-out
	/// user is unavailable, and a wrong password counts towards the server's lockout policy.
	/// </summary>
	public class ServerAuthenticator : IAuthenticator
	{
		private readonly ServerUserManager users;
		private readonly IPasswordLockoutService lockouts;

		public ServerAuthenticator(ServerUserManager users, IPasswordLockoutService lockouts)
		{
			this.users = users ?? throw new ArgumentNullException(nameof(users));
			this.lockouts = lockouts ?? throw new ArgumentNullException(nameof(lockouts));
		}

		public AuthenticationOutcome Authenticate(string username, Func<User, PasswordAuthenticationRequest> createRequest)
		{
			if (!users.TryGetUser(username, out var user))
				return new AuthenticationOutcome(AuthenticationResult.UserNotFound, null);
			if (lockouts.GetLockout(user.Username) != null)
				return new AuthenticationOutcome(AuthenticationResult.UserUnavailable, user);
			if (!user.PasswordAuthLocalActive)
				return new AuthenticationOutcome(AuthenticationResult.MethodNotSupported, user);
			var request = createRequest(user);
			bool valid = users.Use(manager => manager.ValidatePassword(user, request.Password));
			users.Use<ILockoutService, bool>(lockout =>
			{
				if (valid)
					lockout.RegisterSuccessfulLogin(user.Username);
				else
					lockout.RegisterFailedLogin(user.Username);
				return valid;
			});
			return new AuthenticationOutcome(valid ? AuthenticationResult.Success : AuthenticationResult.InvalidPassword, user);
		}
	}

	public class UserLockoutInfo
	{
		public UserLockoutInfo(DateTime? until) => Until = until;

		/// <summary>
		/// Null: locked until unlocked.
		/// </summary>
		public DateTime? Until { get; }

		public DateTime? ExpiresOn => Until;
	}

	public interface IPasswordLockoutService
	{
		UserLockoutInfo GetLockout(string username);

		void LockUser(string username, DateTime? until);

		void RemoveLockout(string username);

		void ResetLockout(string username);
	}

	/// <summary>
	/// The server's lockouts (058's <see cref="ILockoutService"/> of the server's container): an administrator's lock, or
	/// the one that failed logons set; one that has expired no longer counts.
	/// </summary>
	public class PasswordLockoutService : IPasswordLockoutService
	{
		private readonly ServerUserManager users;

		public PasswordLockoutService(ServerUserManager users) => this.users = users ?? throw new ArgumentNullException(nameof(users));

		public UserLockoutInfo GetLockout(string username) =>
			username == null ? null : users.Use<ILockoutService, UserLockoutInfo>(lockout => lockout.GetLockoutState(username) is { } state ? new UserLockoutInfo(state.LockedUntil) : null);

		public void LockUser(string username, DateTime? until) => users.Use<ILockoutService, bool>(lockout => { lockout.SetLockoutEnd(username, until); return true; });

		public void RemoveLockout(string username) => users.Use<ILockoutService, bool>(lockout => { lockout.UnlockUser(username); return true; });

		public void ResetLockout(string username) => RemoveLockout(username);
	}

	public interface IServicesOverview
	{
		object ServerType { get; }
	}

	public class ServicesOverview : IServicesOverview
	{
		public ServicesOverview(object serverType, object sftpService = null, object waService = null)
		{
			ServerType = serverType;
			SftpService = sftpService;
			WAService = waService;
		}

		public object ServerType { get; }

		/// <summary>
		/// The server's and the admin's operating-system services (Service.Server.ServiceStatusInfo); none when they run
		/// from the console.
		/// </summary>
		public object SftpService { get; }

		public object WAService { get; }
	}

	/// <summary>
	/// The server run from the console (or the admin's process): the account it runs under.
	/// </summary>
	public class StandaloneServicesOverview
	{
		public StandaloneServicesOverview(string userName) => Account = new ServiceAccountInfo(new NetworkCredential(userName, (string)null));

		public ServiceAccountInfo Account { get; }
	}

	public class ServiceAccountInfo
	{
		public ServiceAccountInfo(NetworkCredential credentials) => Credentials = credentials;

		public NetworkCredential Credentials { get; }
	}

	public class ServiceServicesOverview
	{
	}

	public class RDPServsOverview
	{
	}

	public static class RuleSetNames
	{
		public const string AddUser = "AddUser";

		public const string UserNameValidation = AddUser;
	}

	/// <summary>
	/// The rules of the users' validator. User names are not restricted by a pattern (as the server's user
	/// validator is set up by its container).
	/// </summary>
	public interface IServerConfiguration
	{
		ServerValidationRules Validation { get; }
	}

	public class ServerValidationRules
	{
		public string UsernameValidationRegex { get; set; }
	}

	public class ServerValidationConfiguration : IServerConfiguration
	{
		public ServerValidationRules Validation { get; } = new ServerValidationRules();
	}

	/// <summary>
	/// A user's shell settings. 058's user holds none, so the admin shows the defaults.
	/// </summary>
	public class VirtualFtpServerShellSettings
	{
		public string HomeDirectory { get; set; }

		public string Path { get; set; }

		public Rebex.SftpServer.Terminal.ShellType? ShellType { get; set; }
	}

	public static class DateTimeParsing
	{
		/// <summary>
		/// Reads a UTC time ("u" format, as UserLockoutModel writes it); null stays null. Throws ArgumentException
		/// on text that is no time.
		/// </summary>
		public static DateTime? ParseAsUtcTime(this string value)
		{
			if (string.IsNullOrEmpty(value))
				return null;
			if (!DateTime.TryParse(value, System.Globalization.CultureInfo.InvariantCulture,
				System.Globalization.DateTimeStyles.AdjustToUniversal | System.Globalization.DateTimeStyles.AssumeUniversal, out var time))
				throw new ArgumentException($"'{value}' is not a valid time.", nameof(value));
			return time;
		}
	}

	/// <summary>
	/// Whether a folder that a user's path would map exists, and what this process may do in it.
	/// </summary>
	public class ServerUserPathValidator : garrito.IUserPathValidator
	{
		public Models.ValidateUserPathResult ValidateUserPath(string username, string userPath)
		{
			if (string.IsNullOrEmpty(userPath) || !System.IO.Directory.Exists(userPath))
				return new Models.ValidateUserPathResult { Exists = false, AccessRights = FileAccessRights.None };
			var rights = FileAccessRights.None;
			try
			{
				System.IO.Directory.EnumerateFileSystemEntries(userPath).Any();
				rights |= FileAccessRights.Read | FileAccessRights.List;
			}
			catch (Exception ex) when (ex is UnauthorizedAccessException || ex is System.IO.IOException)
			{
			}
			bool writable = OperatingSystem.IsWindows()
				? (new System.IO.DirectoryInfo(userPath).Attributes & System.IO.FileAttributes.ReadOnly) == 0
				: (System.IO.File.GetUnixFileMode(userPath) & (System.IO.UnixFileMode.UserWrite | System.IO.UnixFileMode.GroupWrite | System.IO.UnixFileMode.OtherWrite)) != 0;
			if (writable)
				rights |= FileAccessRights.Write | FileAccessRights.Delete;
			return new Models.ValidateUserPathResult { Exists = true, AccessRights = rights };
		}
	}
}

namespace Rebex.SftpServer.AdminWeb
{
	/// <summary>
	/// The server's running configuration as the users' page reads it (the default shell type); the admin is
	/// handed none, and the users' page then takes the default.
	/// </summary>
	public interface IMutableConfigSnapshot
	{
		SftpRootSnapshot SystemSftpRoot { get; }
	}

	public class SftpRootSnapshot
	{
		public RootFolderSnapshot RootFolder { get; set; }
	}

	public class RootFolderSnapshot
	{
		public Rebex.SftpServer.Terminal.ShellType ShellType { get; set; }
	}
}

namespace Rebex.SftpServer.AdminWeb.Services.Factories
{
	/// <summary>
	/// Makes the controller of the named operating-system service (058's ServiceController, as the server's svc
	/// verbs control it).
	/// </summary>
	public delegate mhtpo.IServiceController ICreateServiceController(string serviceName);
}
