namespace Rebex.Security
{
	using System;
	using System.Security.Cryptography;
	using Rebex.Security.Cryptography;

	/// <summary>
	/// Derives key bytes from a password, making use of PBKDF2 algorithm.
	/// </summary>
	internal class CipherInitializer
	{
        /// <summary>
        /// Length in bytes of a generated salt.
        /// </summary>
        internal const int SALT_LENGTH = 40;
        private const int ITERATIONS = 1000;

        /// <summary>
        /// Constructs new algoritm with specified password.
        /// </summary>
        public CipherInitializer(string password, KeyDerivationAlgorithm derivationAlgorithm)
			: this(EncodingTools.UTF8.GetBytes(password), derivationAlgorithm)
		{ }

        /// <summary>
        /// Constructs new algoritm with specified password.
        /// </summary>
        public CipherInitializer(byte[] password, KeyDerivationAlgorithm derivationAlgorithm)
        {
            _password = password;
            _derivationAlgorithm = derivationAlgorithm;
        }

        private byte[] _password;
        private KeyDerivationAlgorithm _derivationAlgorithm;
        private DeriveBytes _derivator;

		/// <summary>
		/// After reset, new IV/salt will be used.
		/// </summary>
        internal void Reset()
		{
			// Clearing both fields forces a fresh random salt and a new derivator on the next
			// GetBytes call.
			_derivator = null;
			_salt = null;
		}

		private byte[] _salt;

		/// <summary>
		/// Salt used for deriving bytes.
		/// </summary>
		public byte[] Salt
		{
			get
			{
				// The salt is generated lazily with 40 random bytes on first read, so it must be
				// read and stored before or during derivation for decryption to reproduce the key.
				if (_salt == null)
				{
					_salt = new byte[SALT_LENGTH];
					CryptoHelper.CreateRandomNumberGenerator().GetBytes(_salt);
				}
				return _salt;
			}
            set
            {
                _salt = value;
            }
		}

        public byte[] Password
        {
            get { return _password; }
        }
	
        internal int Iterations
        {
            get { return ITERATIONS; }
        }

		/// <summary>
		/// Returns <paramref name="size"/> bytes of key derived from original password.
		/// </summary>
		public byte[] GetBytes(int size)
		{
			if (_derivator == null)
			{
                if (_derivationAlgorithm == KeyDerivationAlgorithm.Pbkdf2)
                {
                    // The derivator is created once and kept, so repeated GetBytes calls continue
                    // one PBKDF2 output stream rather than restarting it; changing Salt afterwards
                    // has no effect until Reset.
                    _derivator = new Rfc2898DeriveBytes(_password, Salt, Iterations);
                }
                else
                {
                    // Any algorithm other than Pbkdf2 fails here, only when bytes are first
                    // requested, not in the constructor.
                    throw new ArgumentException("Algorithm for deriving key is not supported", "algorithm");
                }
			}

			return _derivator.GetBytes(size);
        }
	}
}
