using System;
using Rebex.Net;



namespace grcdc
{
	/// <summary>
	/// Provides data for the authentication methods event.
	/// </summary>
	public class AuthenticationMethodsEventArgs : SessionEventArgs, adfdb
	{
		private dlabl supportedMethods;
		private dlabl allowedMethods;

		private rspmx virtualPath;

		private string userName;
		private mnydc credentials;
		private hposm connectionState;


		//---Public properties-------


		/// <summary>
		/// Gets or sets an URI indicating the requested virtual path.
		/// </summary>
		internal rspmx VirtualPath
		{
            get { return virtualPath; }
            private set { virtualPath = value; }
		}

		/// <summary>
		/// Gets the authentication methods which the client can use during
		/// the authentication process.
		/// </summary>
		public dlabl SupportedMethods
		{
			get { return supportedMethods; }
		}

		/// <summary>
		/// Gets the authentication methods which the client can use
		/// to succesfully authenticate the user.
		/// </summary>
		public dlabl AllowedMethods
		{
			get { return allowedMethods; }
		}

		/// <summary>
		/// Gets or sets the username from the client to be authenticated.
		/// </summary>
		public string UserName
		{
			get { return userName; }
			set { userName = value; }
		}

		/// <summary>
		/// Gets an object containing credentials provided with the server session.
		/// </summary>
		public mnydc Credentials
		{
			get { return credentials; }
            private set { credentials = value; }
		}


		//---Public methods--------


		/// <summary>
		/// Cancels authentication. Fails the current request.
		/// </summary>
		public void Reject()
		{
			// Rejecting only narrows the allowed methods to dgsel; the supported methods are kept.
			this.allowedMethods = dlabl.dgsel;
		}


		/// <summary>
		/// Indicates which of the requested authentication methods may be used in the
		/// next phase of the authentication sequence.
		/// </summary>
		/// <param name="allowedMethods">Authentication methods that are allowed for the current client.</param>
		public void Allow(dlabl allowedMethods)
		{
			// Allowed methods are always cut down to the supported ones, so a method the client
			// cannot use is never allowed. For example, if password and key are supported and
			// password and certificate are asked for, only password remains.
			this.allowedMethods = this.supportedMethods & allowedMethods;
		}


		/// <summary>
		/// Indicates which of the requested authentication methods may be used in the
		/// next phase of the authentication sequence and allows you to associate an
		/// application-specific object with this request.
		/// </summary>
		/// <param name="allowedMethods">Authentication methods that are allowed for the current client.</param>
		/// <param name="state">Application-specific object to be associated with the current
		/// request.</param>
		public void Allow(dlabl allowedMethods, object state)
		{
			Allow(allowedMethods);
			this.UserState = state;
		}


		/// <summary>
		/// Indicates which of the requested authentication methods may be used in the
		/// next phase of the authentication sequence.
		/// </summary>
		/// <param name="allowedMethods">List of authentication methods that are allowed for the current client.</param>
		public void Allow(params dlabl[] allowedMethods)
		{
			// A null array throws, but an empty array allows nothing, because the combined value
			// stays zero.
			if (allowedMethods != null)
			{
				dlabl combined = 0;
				foreach (dlabl m in allowedMethods)
				{
					// The flags are ORed, so duplicates in the list have no effect.
					combined |= m;
				}

				Allow(combined);
			}
			else
			{
				throw new ArgumentNullException("allowedMethods");
			}
		}


		/// <summary>
		/// Indicates the physical location of the resource asociated with the
		/// current request.
		/// </summary>
		/// <param name="path">Physical path to the resource being requested.</param>
		public void SetPath(rspmx path)
		{
			this.SetPath(path, null);
		}

		/// <summary>
		/// Indicates the physical location of the resource asociated with the
		/// current request and associates an application-specific object with this request.
		/// </summary>
		/// <param name="path">Physical path to the resource being requested.</param>
		/// <param name="state">Application-specific object to be associated with the
		/// current request.</param>
		public void SetPath(rspmx path, object state)
		{
			// Setting a path replaces the allowed methods with yrdad, whatever an earlier Allow
			// call chose.
			this.allowedMethods = dlabl.yrdad;
			this.VirtualPath = path;
			// The state is overwritten even when it is null, which the one-argument overload
			// always passes.
			this.UserState = state;
		}


		//--- internal-------------------
		

		internal AuthenticationMethodsEventArgs(string protocol, csecb server, xgqgk reason, dlabl supportedAuthentications)
			: base(protocol, server, reason)
		{
			this.supportedMethods = supportedAuthentications;
			// The connection state starts at this fixed value until it is changed through the
			// adfdb interface.
			this.ConnectionState = (hposm) 15;
			// Credentials are filled only when the server's store is a vwaoq; otherwise they stay
			// null.
			var store = server.nrafa as vwaoq;
			if (store != null)
			{
				this.Credentials = store.mmacx;
			}
			// Every instance starts rejected, so a handler that does nothing allows no methods.
			Reject();
		}

		/// <summary>
		/// Gets or sets the state of the current connection.
		/// </summary>
		internal hposm ConnectionState
		{
			get { return this.connectionState; }
            private set { this.connectionState = value; }
		}


		/// <summary>
		/// Only the parameter named "poxgs" is supported; any other name throws.
		/// </summary>
		object adfdb.rlgbh(string name)
		{
			if (name != "poxgs")
			{
				throw new InvalidOperationException("Command parameter not supported.");
			}

			return this.ConnectionState;
		}

		void adfdb.doiwq(string name, object value)
		{
			if (name != "poxgs")
			{
				throw new InvalidOperationException("Command parameter not supported.");
			}

			// Only an hposm value is accepted; a value of any other type, null included, throws
			// instead of being converted.
			if (value is hposm)
			{
				this.ConnectionState = (hposm) value;
			}
			else
			{
				throw new ArgumentException("'value' not a valid HTTP connection state.", "value");
			}
		}
	}
}
