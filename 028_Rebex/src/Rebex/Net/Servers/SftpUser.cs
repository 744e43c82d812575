using System;
using System.Text;
using Rebex.Security.Cryptography;

namespace Rebex.Net.Servers
{
	/// <summary>
	/// Contains information about an user account on an FTP or SSH server.
	/// </summary>
	public class SftpUser
	{
		private const HashingAlgorithmId PasswordHashAlgorithm = HashingAlgorithmId.SHA256;

		private string _userName;

		/// <summary>
		/// Gets the user name for this account.
		/// </summary>
		public string UserName => _userName;

        /// <summary>
        /// A copy made from another user returns that user; an original returns itself.
        /// </summary>
        internal SftpUser GetMaster()
        {
            return _master ?? this;
        }


        /// <summary>
        /// Initializes a new instance of the <see cref="SftpUser"/> class, using the
        /// specified user name and password.
        /// </summary>
        /// <param name="userName">The user name.</param>
        /// <param name="password">The password.</param>
        /// <remarks>At least the user name must be specified.</remarks>
        public SftpUser(string userName, string password)
        {
			if (userName == null) throw new ArgumentNullException("userName");

			_userName = userName;
			if (password != null)
			{
				byte[] bts = Encoding.UTF8.GetBytes(password);
				// Each account gets its own random 64-byte HMAC key, so equal passwords give
				// different stored hashes.
				hmac = CryptoRandomNumberGenerator.NextBytes(64);
				using (var _hash = new HashFunction(PasswordHashAlgorithm))
				{
					_hash.Mode = HashMode.Hmac;
					_hash.AppendKey(hmac);
					hashedPassword = _hash.ComputeHashFinal(bts);
				}
			}
		}

		private readonly SftpUser _master;
		private readonly byte[] hmac;
		private readonly byte[] hashedPassword;
		/// <summary>
		/// The copy shares the master's key and hash arrays, so both accept the same password.
		/// </summary>
		internal SftpUser(SftpUser master)
        {
            _master = master;
            _userName = master._userName;
            hmac = master.hmac;
            hashedPassword = master.hashedPassword;
        }
		/// <summary>
		/// Validates password.
		/// </summary>
		/// <param name="password">The password to check.</param>
		/// <returns><c>true</c> if the password matches; otherwise <c>false</c>.</returns>
		public bool ValidatesUserPassword(string password)
		{
			// A user made with a null password has no hash and never validates.
			if (password == null) return false;
			if (hashedPassword == null) return false;
			byte[] bts = Encoding.UTF8.GetBytes(password);
			using (var hash = new HashFunction(PasswordHashAlgorithm))
			{
				hash.Mode = HashMode.Hmac;
				hash.AppendKey(hmac);
				byte[] bts2 = hash.ComputeHashFinal(bts);
				// The loop returns at the first differing byte, so timing varies with where the
				// mismatch is.
				for (var l = 0; l < bts2.Length; l++)
					if (this.hashedPassword[l] != bts2[l])
						return false;
				return true;
			}
		}
		/// <summary>
		/// Returns the user name.
		/// </summary>
		public override string ToString()
		{
			return _userName;
		}


    }
}
