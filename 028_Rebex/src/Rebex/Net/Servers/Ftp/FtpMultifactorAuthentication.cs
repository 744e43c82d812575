using System;
using System.Threading.Tasks;
using Rebex.Net.Servers;

namespace Rebex.Net.Servers.Ftp
{
	/// <summary>
	/// Information used for multifactor authentication.
	/// </summary>
	internal class FtpMultifactorAuthentication
	{
		/// <summary>
		/// Gets the initialization status for multifactor authentication.
		/// </summary>
		/// <value>The multifactor initialization status.</value>
		public FtpMultifactorInitializationStatus InitializationStatus { get; private set; }

		/// <summary>
		/// Gets the user name.
		/// </summary>
		public string UserName { get; private set; }

		/// <summary>
		/// Gets the user.
		/// </summary>
		public ServerUser User { get; private set; }

		/// <summary>
		/// Gets the MFA initialization callback. This function should initialize
		/// MFA and return a boolean result of such operation.
		/// </summary>
		/// <value>
		/// The multifactor initialization callback.
		/// </value>
		public Func<string, Task<bool?>> MultifactorCallback { get; private set; }

		/// <summary>
		/// Gets the user error.
		/// </summary>
		/// <value>
		/// The user error.
		/// </value>
		public string UserError { get; private set; }

		/// <summary>
		/// Gets the MFA prompt.
		/// </summary>
		public string MfaPrompt { get; private set; }

		/// <summary>
		/// Gets a value indicating whether the user is logged in.
		/// </summary>
		public bool IsLogged
		{
			get
			{
				return InitializationStatus == FtpMultifactorInitializationStatus.Logged;
			}
		}

		/// <summary>
		/// Resets all multifactor information.
		/// </summary>
		public void Reset()
		{
			// Returns to the only state from which StartWaitingForPassword is allowed.
			InitializationStatus = FtpMultifactorInitializationStatus.Uninitialized;
			UserName = null;
			User = null;
			MultifactorCallback = null;
			UserError = null;
			MfaPrompt = null;
		}

		/// <summary>
		/// Each step throws InvalidOperationException when it is called out of order: Uninitialized
		/// goes to WaitingForPassword, then to WaitingForAccount, then to Logged.
		/// </summary>
		internal void StartWaitingForPassword(string userName)
		{
			if (InitializationStatus != FtpMultifactorInitializationStatus.Uninitialized)
				throw new InvalidOperationException("Cannot change state to WaitingForPassword.");

			InitializationStatus = FtpMultifactorInitializationStatus.WaitingForPassword;
			UserName = userName;
		}

		internal void StartWaitingForAccount(ServerUser user, Func<string, Task<bool?>> multifactorCallback, string userError, string mfaPrompt)
		{
			// A user is required here because Complete later checks that User is not null.
			if (user == null)
				throw new ArgumentNullException("user");

			if (InitializationStatus != FtpMultifactorInitializationStatus.WaitingForPassword)
				throw new InvalidOperationException("Cannot change state to WaitingForAccount.");

			InitializationStatus = FtpMultifactorInitializationStatus.WaitingForAccount;
			User = user;
			MultifactorCallback = multifactorCallback;
			UserError = userError;
			MfaPrompt = mfaPrompt;
		}

		internal void Complete()
		{
			// The User check also covers a state reached without StartWaitingForAccount having set
			// a user.
			if (InitializationStatus != FtpMultifactorInitializationStatus.WaitingForAccount || User == null)
				throw new InvalidOperationException("Cannot complete MFA in this state.");

			InitializationStatus = FtpMultifactorInitializationStatus.Logged;
		}

		internal void SetLogged(ServerUser user)
		{
			if (user == null)
				throw new ArgumentNullException("user");

			// Direct login skips the account step and may come from the start or right after a
			// user name; it is refused while waiting for an account or when already logged in.
			if (InitializationStatus != FtpMultifactorInitializationStatus.Uninitialized && InitializationStatus != FtpMultifactorInitializationStatus.WaitingForPassword)
				throw new InvalidOperationException("Cannot change state to Logged.");

			InitializationStatus = FtpMultifactorInitializationStatus.Logged;
			User = user;
		}
	}
}
