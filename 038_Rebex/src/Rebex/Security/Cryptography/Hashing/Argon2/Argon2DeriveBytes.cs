using System;
using System.Security.Cryptography;

namespace Rebex.Security.Cryptography.Hashing.Argon2
{
    /// <summary>
    /// Hashing using Argon2 algorithms.
    /// </summary>
    internal class Argon2DeriveBytes
        : DeriveBytes
    {
        private readonly Argon2Configuration _argon2Configuration;
        private readonly byte[] _message, _key, _salt, _additionalData;

        /// <summary>
        /// Creates a new Argon2 derived key.
        /// </summary>
        /// <param name="argon2Configuration">Configuration of Argon2 algorithm - amount of memory used, number of iterations etc.</param>
        /// <param name="message">The message to hash.</param>
        /// <param name="key">Optional parameter - key - a pepper that can be passed securely.</param>
        /// <param name="salt">Optional parameter - salt - a salt for hashing.</param>
        /// <param name="additionalData">Optional parameter - arbitrary additional data, typically use for message authentication or versioning.</param>
        public Argon2DeriveBytes(
            Argon2Configuration argon2Configuration,
            byte[] message,
            byte[] key,
            byte[] salt,
            byte[] additionalData)
        {
            // Only the configuration is checked; message, key, salt and additional data are passed
            // through without checks.
            if (argon2Configuration == null)
            {
                throw new ArgumentNullException(nameof(argon2Configuration));
            }

            _argon2Configuration = argon2Configuration;

            // The arrays are kept by reference, so changing them after construction changes later
            // GetBytes results.
            _message = message;
            _key = key;
            _salt = salt;
            _additionalData = additionalData;
        }

        /// <summary>
        /// Creates a new Argon2 derived key.
        /// </summary>
        /// <param name="argon2Configuration">Configuration of Argon2 algorithm - amount of memory used, number of iterations etc.</param>
        /// <param name="message">The message to hash.</param>
        /// <param name="key">Optional parameter - key - a pepper that can be passed securely.</param>
        /// <param name="salt">Optional parameter - salt - a salt for hashing.</param>
        public Argon2DeriveBytes(
            Argon2Configuration argon2Configuration,
            byte[] message,
            byte[] key,
            byte[] salt)
            : this(argon2Configuration, message, key, salt, null) { }

        /// <summary>
        /// Creates a new Argon2 derived key.
        /// </summary>
        /// <param name="argon2Configuration">Configuration of Argon2 algorithm - amount of memory used, number of iterations etc.</param>
        /// <param name="message">The message to hash.</param>
        /// <param name="salt">Optional parameter - salt - a salt for hashing.</param>
        public Argon2DeriveBytes(
            Argon2Configuration argon2Configuration,
            byte[] message,
            byte[] salt)
            : this(argon2Configuration, message, null, salt, null) { }

        /// <summary>
        /// Creates a new Argon2 derived key.
        /// </summary>
        /// <param name="argon2Configuration">Configuration of Argon2 algorithm - amount of memory used, number of iterations etc.</param>
        /// <param name="message">The message to hash.</param>
        public Argon2DeriveBytes(
            Argon2Configuration argon2Configuration,
            byte[] message)
            : this(argon2Configuration, message, null, null, null) { }

        /// <inheritdoc />
        public override byte[] GetBytes(int cb)
        {
            // Every call hashes the whole input again from the stored fields, so repeated calls
            // with the same count return identical bytes rather than continuing a stream as other
            // DeriveBytes implementations do.
            var hash = new byte[cb];
            // Key, salt and additional data may be null here, because the shorter constructors
            // pass null for whatever they omit.
            Argon2Core.HashMessage(_message, _key, _salt, _additionalData, _argon2Configuration, hash);
            return hash;
        }

        /// <inheritdoc />
        public override void Reset()
        {
            // nothing to do
        }
    }
}
