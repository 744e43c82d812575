/*
 * Tracks one login attempt as a state machine over xgwqm, along with the user name, the
 * authenticated ServerUser, a multifactor callback, an error text and a prompt. Each transition
 * method checks the current state and throws InvalidOperationException on a move it does not
 * allow, so callers must keep the documented order. Reset returns every field to its starting
 * value from any state, and IsLogged is true only in the final state.
 */
namespace lagni
{
	using Rebex.Net.Servers;
	using Rebex.Net.Servers.Core;
	using System;
	using System.Threading.Tasks;

	/// <summary>
	/// Login progress: ktncn, then StartWaitingForPassword to ofhyf, StartWaitingForAccount to
	/// sbchg and Complete to klkfe; SetLogged goes straight to klkfe from ktncn or ofhyf.
	/// </summary>
	internal class jzzfu
	{
		/// <summary>
		/// The default value is ktncn, so a new instance starts in the initial state without
		/// calling Reset.
		/// </summary>
		private xgwqm initializationStatus;

		private string userName;

		private ServerUser user;

		private Func<string, Task<bool?>> multifactorCallback;

		private string userError;

		private string mfaPrompt;

		public xgwqm InitializationStatus
		{
			get
			{
				return this.initializationStatus;
			}
			private set
			{
				this.initializationStatus = value;
			}
		}

		public string UserName
		{
			get
			{
				return this.userName;
			}
			private set
			{
				this.userName = value;
			}
		}

		public ServerUser User
		{
			get
			{
				return this.user;
			}
			private set
			{
				this.user = value;
			}
		}

		public Func<string, Task<bool?>> MultifactorCallback
		{
			get
			{
				return this.multifactorCallback;
			}
			private set
			{
				this.multifactorCallback = value;
			}
		}

		public string UserError
		{
			get
			{
				return this.userError;
			}
			private set
			{
				this.userError = value;
			}
		}

		public string MfaPrompt
		{
			get
			{
				return this.mfaPrompt;
			}
			private set
			{
				this.mfaPrompt = value;
			}
		}

		public bool IsLogged
		{
			get
			{
				return this.InitializationStatus == xgwqm.klkfe;
			}
		}

		public void Reset()
		{
			this.InitializationStatus = xgwqm.ktncn;
			this.UserName = null;
			this.User = null;
			this.MultifactorCallback = null;
			this.UserError = null;
			this.MfaPrompt = null;
		}

		internal void StartWaitingForPassword(string userName)
		{
			// Only the initial state is accepted, so a second user name is rejected until Reset;
			// userName is stored as given, including null.
			if (this.InitializationStatus != 0)
			{
				throw new InvalidOperationException("Cannot change state to WaitingForPassword.");
			}
			this.InitializationStatus = xgwqm.ofhyf;
			this.UserName = userName;
		}

		internal void StartWaitingForAccount(ServerUser user, Func<string, Task<bool?>> multifactorCallback, string userError, string mfaPrompt)
		{
			// Null is rejected before the state check, so it raises ArgumentNullException even
			// when the state is also wrong.
			if (user == null)
			{
				throw new ArgumentNullException("user");
			}
			if (this.InitializationStatus != xgwqm.ofhyf)
			{
				throw new InvalidOperationException("Cannot change state to WaitingForAccount.");
			}
			this.InitializationStatus = xgwqm.sbchg;
			this.User = user;
			// The callback, error text and prompt are stored without checks and may be null.
			this.MultifactorCallback = multifactorCallback;
			this.UserError = userError;
			this.MfaPrompt = mfaPrompt;
		}

		/// <summary>
		/// Needs the user stored by StartWaitingForAccount; this finishes the second step.
		/// </summary>
		internal void Complete()
		{
			if (this.InitializationStatus != xgwqm.sbchg || this.User == null)
			{
				throw new InvalidOperationException("Cannot complete MFA in this state.");
			}
			// Only the state changes here, and User, the callback and the prompt keep their
			// values.
			this.InitializationStatus = xgwqm.klkfe;
		}

		internal void SetLogged(ServerUser user)
		{
			if (user == null)
			{
				throw new ArgumentNullException("user");
			}
			// Accepted from ktncn or ofhyf, skipping the account step; from sbchg or klkfe it
			// throws, so a logged-in attempt needs Reset before it can log in again.
			if (this.InitializationStatus != 0 && this.InitializationStatus != xgwqm.ofhyf)
			{
				throw new InvalidOperationException("Cannot change state to Logged.");
			}
			this.InitializationStatus = xgwqm.klkfe;
			// UserName is not touched, so it is still null when the move starts from ktncn.
			this.User = user;
		}
	}
}
