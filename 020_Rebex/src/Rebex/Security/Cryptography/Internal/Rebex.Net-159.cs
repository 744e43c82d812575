/*
 * Wraps Argon2 password hashing for three uses. An instance keeps its inputs and reruns Argon2 on
 * each GetBytes call. The static DeriveKey overloads write raw key bytes into a caller buffer or a
 * new array. The HashPassword and VerifyPassword overloads produce and check encoded hash strings.
 * Each static overload converts its inputs to ArraySegment form and passes them to the fullest
 * overload of its group, which validates them and calls Argon2Core. Salts must be at least 8 bytes
 * and outputs at least 4 bytes; only HashPassword accepts an empty salt, which it replaces with 16
 * random bytes.
 */
using System;

namespace Rebex.Security.Cryptography.Internal
{
    /// <summary>
    /// Derives keys and computes encoded password hashes using Argon2, and verifies passwords against encoded hashes.
    /// </summary>
    public sealed class Argon2DeriveBytes : System.Security.Cryptography.DeriveBytes
    {
        /// <summary>
        /// Message templates that are formatted with the rejected value before being thrown.
        /// </summary>
        private const string CountTooSmallMessage = "Argument 'cb' must specify a length of at least 4 bytes. Current value: {0}.";
        private const string DestinationTooSmallMessage = "The length of 'destination' argument must be at least 4 bytes. Current length: {0} bytes.";
        private const string HashLengthTooSmallMessage = "Argument 'hashLength' must specify a length of at least 4 bytes. Current length: {0} bytes.";
        /// <summary>
        /// Length of the random salt that HashPassword generates when it is given an empty salt.
        /// </summary>
        private const int DefaultSaltLength = 16;

        /// <summary>
        /// Supplies the Argon2 Parameters that every GetBytes call uses.
        /// </summary>
        private readonly Argon2Configuration _configuration;

        /// <summary>
        /// Holds SensitiveMemory&lt;byte&gt;.Empty when the constructor got a null or zero-length
        /// password; _secret and _associatedData follow the same rule.
        /// </summary>
        [SensitiveData]
        private SensitiveMemory<byte> _password;

        [SensitiveData]
        private SensitiveMemory<byte> _secret;

        /// <summary>
        /// Never empty, because the constructor rejects a null salt and any salt shorter than 8
        /// bytes.
        /// </summary>
        [SensitiveData]
        private SensitiveMemory<byte> _salt;

        [SensitiveData]
        private SensitiveMemory<byte> _associatedData;

        /// <summary>
        /// Default (empty) segments that HashPassword and VerifyPassword pass as secret and
        /// associated data, so encoded hashes are computed and checked without either; nothing in
        /// this class assigns them.
        /// </summary>
        [SensitiveData]
        private static ArraySegment<byte> s_noSecret = default(ArraySegment<byte>);

        [SensitiveData]
        private static ArraySegment<byte> s_noAssociatedData = default(ArraySegment<byte>);

        /// <summary>
        /// Checks configuration and salt before assigning any field. Nonempty password, secret and
        /// associated data are stored through ArrayHelper.Clone, and null or empty ones become
        /// SensitiveMemory.Empty.
        /// </summary>
        public Argon2DeriveBytes(Argon2Configuration configuration, byte[] password, byte[] salt, byte[] secret, byte[] associatedData)
        {
            if (configuration == null)
            {
                throw new ArgumentNullException("configuration");
            }
            if (salt == null)
            {
                throw new ArgumentNullException("salt");
            }
            // The minimum salt length is 8 bytes: a 7-byte salt throws and an 8-byte salt is
            // accepted.
            if (salt.Length < 8)
            {
                throw new ArgumentException("salt", "Argument 'salt' must have a length greater than 7 bytes.");
            }
            _configuration = configuration;
            _password = password != null && password.Length != 0 ? (SensitiveMemory<byte>)ArrayHelper.Clone(password) : SensitiveMemory<byte>.Empty;
            _secret = secret != null && secret.Length != 0 ? (SensitiveMemory<byte>)ArrayHelper.Clone(secret) : SensitiveMemory<byte>.Empty;
            _salt = (SensitiveMemory<byte>)ArrayHelper.Clone(salt);
            _associatedData = associatedData != null && associatedData.Length != 0 ? (SensitiveMemory<byte>)ArrayHelper.Clone(associatedData) : SensitiveMemory<byte>.Empty;
        }

        public Argon2DeriveBytes(Argon2Configuration configuration, byte[] password, byte[] salt, byte[] secret) : this(configuration, password, salt, secret, null)
        {
        }

        public Argon2DeriveBytes(Argon2Configuration configuration, byte[] password, byte[] salt) : this(configuration, password, salt, null, null)
        {
        }

        public Argon2Configuration Configuration
        {
            get
            {
                return _configuration;
            }
        }

        /// <summary>
        /// Each call allocates cb bytes and runs the full Argon2 computation over the stored
        /// inputs. Nothing is consumed between calls, so Reset has no position to rewind. For
        /// example, GetBytes(32) returns a new 32-byte key, while GetBytes(3) throws.
        /// </summary>
        public override byte[] GetBytes(int cb)
        {
            if (cb < 4)
            {
                ThrowHelper.ThrowArgumentOutOfRange("cb", cb, CountTooSmallMessage);
            }
            byte[] result = new byte[cb];
            Argon2Core.Compute((Span<byte>)_password, (Span<byte>)_secret, (Span<byte>)_salt, (Span<byte>)_associatedData, _configuration.Parameters, result);
            return result;
        }

        public override void Reset()
        {
        }

        /// <summary>
        /// The fullest DeriveKey overload checks the configuration, a salt of at least 8 bytes and
        /// a destination of at least 4 bytes. Argon2Core then fills the whole destination, so its
        /// length sets the key length, and the method returns that Count (for example 32 for a
        /// 32-byte segment).
        /// </summary>
        public static int DeriveKey(ArraySegment<byte> password, ArraySegment<byte> salt, ArraySegment<byte> secret, ArraySegment<byte> associatedData, ArraySegment<byte> destination, Argon2Configuration configuration)
        {
            if (configuration == null)
            {
                throw new ArgumentNullException("configuration");
            }
            if (salt.Count < 8)
            {
                throw new ArgumentException("salt", "Argument 'salt' must have a length greater than 7 bytes.");
            }
            if (destination.Count < 4)
            {
                throw new ArgumentException("destination", StringHelper.Format(DestinationTooSmallMessage, destination.Count));
            }
            Argon2Core.Compute(password, secret, salt, associatedData, configuration.Parameters, destination);
            return destination.Count;
        }

        /// <summary>
        /// Passes default segments for both the secret and the associated data.
        /// </summary>
        public static int DeriveKey(ArraySegment<byte> password, ArraySegment<byte> salt, ArraySegment<byte> destination, Argon2Configuration configuration)
        {
            ArraySegment<byte> none = default(ArraySegment<byte>);
            return DeriveKey(password, salt, none, none, destination, configuration);
        }

        /// <summary>
        /// Checks hashLength here so the error names hashLength rather than destination; the new
        /// array is then wrapped as the destination segment.
        /// </summary>
        public static byte[] DeriveKey(ArraySegment<byte> password, ArraySegment<byte> salt, int hashLength, Argon2Configuration configuration)
        {
            if (hashLength < 4)
            {
                ThrowHelper.ThrowArgumentOutOfRange("hashLength", hashLength, HashLengthTooSmallMessage);
            }
            byte[] hash = new byte[hashLength];
            ArraySegment<byte> none = default(ArraySegment<byte>);
            DeriveKey(password, salt, none, none, new ArraySegment<byte>(hash), configuration);
            return hash;
        }

        /// <summary>
        /// Only salt is null-checked; a null password becomes an empty array, so a key can be
        /// derived from no password.
        /// </summary>
        public static byte[] DeriveKey(byte[] password, byte[] salt, int hashLength, Argon2Configuration configuration)
        {
            if (salt == null)
            {
                throw new ArgumentNullException("salt");
            }
            return DeriveKey(new ArraySegment<byte>(password ?? ByteArrays.Empty), new ArraySegment<byte>(salt), hashLength, configuration);
        }

        /// <summary>
        /// Computes an encoded password hash. When no salt is given, a random salt is generated.
        /// </summary>
        public static string HashPassword(ArraySegment<byte> password, ArraySegment<byte> salt, int hashLength, Argon2Configuration configuration)
        {
            if (configuration == null)
            {
                throw new ArgumentNullException("configuration");
            }
            if (hashLength < 4)
            {
                ThrowHelper.ThrowArgumentOutOfRange("hashLength", hashLength, HashLengthTooSmallMessage);
            }
            // Uses the given salt unless its Count is 0. For example, Count 16 is used as is,
            // Count 5 throws, and Count 0 (including a default segment) is replaced with 16 new
            // random bytes.
            ArraySegment<byte> actualSalt = salt;
            if (salt.Count < 8)
            {
                if (salt.Count != 0)
                {
                    throw new ArgumentException("salt", "Argument 'salt' must have a length greater than 7 bytes.");
                }
                actualSalt = new ArraySegment<byte>(RandomBytes.Generate(DefaultSaltLength));
            }
            // Uses no secret and no associated data; VerifyPassword passes the same empty values
            // when it checks the hash.
            return Argon2Core.ComputeEncoded(password, s_noSecret, actualSalt, s_noAssociatedData, hashLength, configuration.Parameters);
        }

        public static string HashPassword(string password, ArraySegment<byte> salt, int hashLength, Argon2Configuration configuration)
        {
            // Encodes the string with TextEncodings.Password; a null password becomes a default
            // segment, which is an empty password.
            ArraySegment<byte> passwordBytes = password != null ? new ArraySegment<byte>(TextEncodings.Password.GetBytes(password)) : default(ArraySegment<byte>);
            return HashPassword(passwordBytes, salt, hashLength, configuration);
        }

        /// <summary>
        /// The default salt segment makes the main overload generate a random salt.
        /// </summary>
        public static string HashPassword(ArraySegment<byte> password, int hashLength, Argon2Configuration configuration)
        {
            return HashPassword(password, default(ArraySegment<byte>), hashLength, configuration);
        }

        public static string HashPassword(string password, int hashLength, Argon2Configuration configuration)
        {
            ArraySegment<byte> passwordBytes = password != null ? new ArraySegment<byte>(TextEncodings.Password.GetBytes(password)) : default(ArraySegment<byte>);
            return HashPassword(passwordBytes, default(ArraySegment<byte>), hashLength, configuration);
        }

        public static string HashPassword(byte[] password, byte[] salt, int hashLength, Argon2Configuration configuration)
        {
            ArraySegment<byte> passwordBytes = password != null ? new ArraySegment<byte>(password) : default(ArraySegment<byte>);
            // A null salt becomes a default segment of Count 0, so it leads to random salt
            // generation rather than an exception.
            ArraySegment<byte> saltBytes = salt != null ? new ArraySegment<byte>(salt) : default(ArraySegment<byte>);
            return HashPassword(passwordBytes, saltBytes, hashLength, configuration);
        }

        public static string HashPassword(string password, byte[] salt, int hashLength, Argon2Configuration configuration)
        {
            // Unlike the other string overloads, this one turns a null password into
            // ByteArrays.Empty and then passes it through the byte[] overload.
            return HashPassword(password == null ? ByteArrays.Empty : TextEncodings.Password.GetBytes(password), salt, hashLength, configuration);
        }

        public static string HashPassword(byte[] password, int hashLength, Argon2Configuration configuration)
        {
            ArraySegment<byte> passwordBytes = password != null ? new ArraySegment<byte>(password) : default(ArraySegment<byte>);
            return HashPassword(passwordBytes, default(ArraySegment<byte>), hashLength, configuration);
        }

        /// <summary>
        /// Verifies a password against an encoded password hash.
        /// </summary>
        public static bool VerifyPassword(string encodedHash, ArraySegment<byte> password)
        {
            // Passes the same empty secret and associated data that HashPassword used to compute
            // the hash.
            return Argon2Core.VerifyEncoded(password, s_noSecret, encodedHash, s_noAssociatedData);
        }

        public static bool VerifyPassword(string encodedHash, string password)
        {
            // Uses the same password encoding as the string overloads of HashPassword, so a string
            // hashed there is encoded identically here.
            ArraySegment<byte> passwordBytes = password != null ? new ArraySegment<byte>(TextEncodings.Password.GetBytes(password)) : default(ArraySegment<byte>);
            return VerifyPassword(encodedHash, passwordBytes);
        }

        public static bool VerifyPassword(string encodedHash, byte[] password)
        {
            ArraySegment<byte> passwordBytes = password != null ? new ArraySegment<byte>(password) : default(ArraySegment<byte>);
            return VerifyPassword(encodedHash, passwordBytes);
        }
    }
}
