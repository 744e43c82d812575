using System;

namespace cirmf
{
	/// <summary>
	/// Contains custom event data for the receive host key event.
	/// </summary>
	public class lbzrd : EventArgs
	{
		private readonly string hostName;
		private readonly string fingerprint;
		private System.Nullable<bool> result;
		private vpbxm keys;

		/// <summary>
		/// Gets hostname or IP address of remote endpoint to which connection request was made.
		/// </summary>
		/// <value>
		/// The hostname or IP address to which connection has been established.
		/// </value>
		public string gilmb { get => hostName; }


		/// <summary>
		/// Gets the fingerprint of the received key.
		/// </summary>
		/// <value>Host key fingerprint.</value>
		public string ffcik { get => fingerprint; }


		/// <summary>
		/// Gets or sets a value indicating whether to accept received public key. Default value is <c>false</c>.
		/// </summary>
		/// <value>
		/// <c>true</c> if the specified host key should be considered trusted; otherwise, <c>false</c>.
		/// </value>
		public bool domhs
		{
			// A null result reads as not accepted, the same as false.
			get => result.GetValueOrDefault() == true && result.HasValue;
			set => result = new bool?(value);
		}

		/// <summary>
		/// True only after sncul has cleared the result; the constructor starts it at false, not
		/// null.
		/// </summary>
		internal bool ucxic => !result.HasValue;

		/// <summary>
		/// Resets this result to <c>null</c>.
		/// </summary>
		public void sncul()
		{
			// Clearing to null lets the caller tell that no decision was made, as opposed to an
			// explicit rejection.
			result = default(bool?);
		}

		/// <summary>
		/// Gets a collection of keys associated with this event.
		/// </summary>
		/// <value>Collection of public keys.</value>
		public vpbxm maohd { get => keys; }


		/// <summary>
		/// Initializes an instance of the <see cref="lbzrd"/> class.
		/// </summary>
		/// <param name="hostName">Hostname of the contacted SSH server.</param>
		/// <param name="fingerprint">Host key fingerprint.</param>
		/// <param name="keys">Collection of public keys, first key has index 0.</param>
		/// <param name="isValid"><c>True</c> for valid keys at the same index, else <c>False</c>.</param>
		internal lbzrd(string hostName, string fingerprint, string[] keys, bool[] isValid)
		{
			// The key starts as rejected, so a handler that does nothing declines the key.
			result = false;
			this.hostName = hostName;
			this.fingerprint = fingerprint;
			this.keys = new vpbxm(keys, isValid);
		}
	}
}
