using System;

using Rebex.Net;

namespace grcdc
{
	/// <summary>
	/// Provides information about a user authentication attempt.
	/// </summary>
	public class ValidateCredentialsEventArgs : SessionEventArgs
	{
		private string userName;
		private yptjb password;
		private string physicalPath;
		private mnydc credentials;

		private nint token;

		private rspmx virtualRoot;
		private bool validationSucceeded;
		private bool anonymousLogon;


		//---Public properties-------


		/// <summary>
		/// Gets a string containing the user name of the user who is trying to log in.
		/// </summary>
		public string UserName
		{
			get { return userName; }
            private set { userName = value; }
		}

		/// <summary>
		/// Gets the password entered by the user. If null, the client
		/// does not support password authentication, or uses another one.
		/// </summary>
		public yptjb Password
		{
			get { return password; }
            private set { password = value; }
		}

		/// <summary>
		/// Gets or sets a string indicating a physical path.
		/// </summary>
		public string PhysicalPath
		{
			get { return physicalPath; }
			set { physicalPath = value; }
		}

		/// <summary>
		/// Gets an object containing credentials provided with the server session.
		/// </summary>
		public mnydc Credentials
		{
			get { return credentials; }
			private set { credentials = value; }
		}

		/// <summary>
		/// Gets the native value associated with the authentication attempt.
		/// </summary>
		public nint Token
		{
			get { return token; }
            private set { token = value; }
		}

		/// <summary>
		/// Gets the physical location of the virtual root asociated with the
		/// current user account authentication.
		/// </summary>
		internal rspmx VirtualRoot
		{
			get { return virtualRoot; }
            private set { virtualRoot = value; }
		}

		/// <summary>
		/// Gets a value that indicates whether the user was succesfully authenticated.
		/// </summary>
		public bool ValidationSucceeded
		{
			get { return validationSucceeded; }
            private set { validationSucceeded = value; }
		}

		/// <summary>
		/// Gets a value indicating whether the user logged in anonymously.
		/// </summary>
		internal bool AnonymousLogon
		{
			get { return anonymousLogon; }
            private set { anonymousLogon = value; }
		}


		//---Public methods----------


		/// <summary>
		/// Sets the physical location of the virtual root this user is safelly restricted
		/// to and authenticates the user.
		/// </summary>
		/// <param name="root">The physical path of the virtual root.</param>
		public void Accept(rspmx root)
		{
			// Accept sets the root but not ValidationSucceeded, which is fixed when the event data
			// is built.
			this.VirtualRoot = root;
			this.AnonymousLogon = false;
		}


		/// <summary>
		/// Sets the physical location of the virtual root this user is safelly restricted
		/// to, authenticates the user and allows you to associate an
		/// application-specific object with this login attempt.
		/// </summary>
		/// <param name="root">Physical path to the root this user is safelly restricted
		/// to.</param>
		/// <param name="state">An object to which you can associate with this login attempt.</param>
		public void Accept(rspmx root, object state)
		{
			Accept(root);
			this.UserState = state;
		}


		/// <summary>
		/// Fails the current authentication attempt.
		/// </summary>
		public void Reject()
		{
			// Credentials that were already validated cannot be rejected; this check runs before
			// anything is changed.
			if (ValidationSucceeded)
			{
				throw new InvalidOperationException("Cannot reject validated credentials.");
			}
			else
			{
				this.VirtualRoot = null;
			}

			// Reject sets AnonymousLogon to false, as Accept and Reset do.
			this.AnonymousLogon = false;
		}


		/// <summary>
		/// Fails the current authentication attempt.
		/// </summary>
		/// <param name="state">An application-dependent object to be associated with
		/// the current authentication process.</param>
		public void Reject(object state)
		{
			Reject();
			this.UserState = state;
		}


		/// <summary>
		/// Resets the anonymous logon flag and the virtual root.
		/// </summary>
		public void Reset()
		{
			// Reset clears the same values that Accept and Reject set, but it never throws.
			this.VirtualRoot = null;
			this.AnonymousLogon = false;
		}



		//---internal----------------


		internal ValidateCredentialsEventArgs(string protocol, csecb server, xgqgk reason, string userName, yptjb password, nint token,
		             bool validationSucceeded)
			: base(protocol, server, reason)
		{
			this.UserName = userName;
			this.Password = password;
			this.Token = token;
			this.ValidationSucceeded = validationSucceeded;
			// When a password is given, the credentials come from it; otherwise they fall back to
			// the server's store, if that store is a vwaoq.
			if (password != null)
			{
				this.Credentials = password.hkwrv();
			}
			else
			{
				// With no password and no vwaoq store, Credentials stays null.
				var store = server.nrafa as vwaoq;
				if (store != null)
				{
					this.Credentials = store.mmacx;
				}
			}
		}
	}
}
