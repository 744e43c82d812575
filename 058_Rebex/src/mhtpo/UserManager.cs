using FluentValidation;
using System;
using System.Collections.Generic;
using System.Text;
using Spectre.Console;
using Rebex.Security.Cryptography;
using Rebex.SftpServer.Config;
namespace mhtpo
{

    /// <summary>
    /// Provides methods for managing users in a user store.
    /// </summary>
    public class UserManager
    {
        #region constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="UserManager" /> class with the specified 
        /// <see cref="utroa" />.
        /// </summary>
        /// <param name="userValidatorFunc">The factory of the user validator.</param>
        /// <param name="usersConfig">The users configuration.</param>
        /// <param name="userStore">The <see cref="utroa" />.</param>
        public UserManager(Func<IValidator<UserAccount>> userValidatorFunc, tvjke usersConfig, utroa userStore)
        {
            this.config = usersConfig;
            this.validatorFactory = userValidatorFunc ?? throw new ArgumentNullException(v.am(18841));
            this.store = userStore ?? throw new ArgumentNullException(v.am(18863));
        }
        #endregion
        #region methods

        /// <summary>
        /// Gets the user with the given username.
        /// </summary>
        /// <value>
        /// The user with the specified username.
        /// </value>
        public UserAccount this[string username] => this.store[username];

        /// <summary>
        /// Creates a new user and adds it to the store.
        /// </summary>
        /// <param name="user">The <see cref="UserAccount" /> containing the properties of the user to add.</param>
        /// <exception cref="FluentValidation.ValidationException">The validation exception.</exception>
        public void AddUser(UserAccount user)
        {
            // Validation throws on failure before the existence check, so invalid input is
            // reported even for a name that is already taken.
            var result = this.validatorFactory().Validate(user, options: opt => opt.ThrowOnFailures().IncludeRuleSets(stmjz.zkdum));

            // The existence check gives an early, friendly error. The store may still raise
            // DuplicateUserException if the name is taken between the check and the add, and both
            // paths produce the same validation exception.
            if (this.store.lkfxo(user.UserName))
            {
                throw UserAlreadyExists();
            }

            try
            {
                this.store.cilsm(user);
                Serilog.Log.Information(v.am(18853), user.UserName);
            }
            catch (DuplicateUserException)
            {
                throw UserAlreadyExists();
            }

            // Username is escaped because the message is rendered as console markup, where
            // brackets in a name would otherwise be read as styling.
            FluentValidation.ValidationException UserAlreadyExists() => itzhy.mlimm(
                new FluentValidation.ValidationException(new[]{
                    new FluentValidation.Results.ValidationFailure(
                        v.am(18735), v.am(18724), user.UserName)}),

                v.am(18760) + Spectre.Console.StringExtensions.EscapeMarkup(user.UserName) + v.am(18753));
        }

        /// <summary>
        /// Gets all existing users.
        /// </summary>
        /// <returns>A list containing all existing users.</returns>
        public IReadOnlyCollection<UserAccount> GetUsers() => this.store.rtgwy();

        /// <summary>
        /// Determines whether the user with the given username exists.
        /// </summary>
        /// <param name="username">The username of the user to check.</param>
        /// <returns><c>true</c> if the user with the given username exists; otherwise, <c>false</c>.</returns>
        public bool UserExists(string username) => this.store.lkfxo(username);

        /// <summary>
        /// Changes the password of the given user to the given password.
        /// </summary>
        /// <param name="user">The user whose password to change.</param>
        /// <param name="password">The new password of the specified user.</param>
        public void ChangePassword(UserAccount user, string password) => SetPassword(user, password, config.hrvgs, config.pxapn);

        /// <summary>
        /// Gets the user with the given username.
        /// </summary>
        /// <param name="username">The username of the user to retrieve.</param>
        /// <param name="user">When this method returns, contains the user instance containing the data of the user with the specified username, if such user was found; otherwise <c>null</c>.</param>
        /// <returns><c>true</c> if a user with the specified username was found, <c>false</c> otherwise.</returns>
        public bool TryGetUser(string username, out UserAccount user) => this.store.qpjih(username, out user);

        /// <summary>
        /// Deletes the user with the given username from the store.
        /// </summary>
        /// <param name="username">The username of the user to delete.</param>
        /// <returns><c>true</c> if the user account was removed; otherwise <c>false</c>.</returns>
        public bool DeleteUser(string username) => this.store.yvvuz(username);

        /// <summary>
        /// Updates the user information.
        /// </summary>
        /// <param name="user">The <see cref="UserAccount" /> containing the new user information.</param>
        /// <exception cref="FluentValidation.ValidationException">The validation exception.</exception>
        public void UpdateUser(UserAccount user)
        {
            // Updates validate with a different rule set from AddUser and throw on failure before
            // anything is written.
            var result = this.validatorFactory().Validate(user, options: opt => opt.ThrowOnFailures().IncludeRuleSets(stmjz.fogng));

            this.store.wnwpk(user);
        }

        /// <summary>
        /// Authenticates the given user with the given password.
        /// </summary>
        /// <param name="user">The <see cref="UserAccount" /> containing the credentials of the user.</param>
        /// <param name="password">The password to use for authentication.</param>
        /// <returns><c>true</c> if authentication succeeds; otherwise, <c>false</c>.</returns>
        /// <exception cref="FluentValidation.ValidationException"></exception>
        public bool Authenticate(UserAccount user, string password)
        {
            // VerifyPassword throws when no hash is stored, so only accounts with a stored hash
            // reach the upgrade step.
            if (!UserAccount.VerifyPassword(user, password)) return false;

            if (this.config.ldwwq)
            {
                vorqz hashedPassword = user.HashedPassword;
                // The hash is redone when the stored algorithm or salt length differs from the
                // configured ones. The clear password is only available at sign-in, so this is the
                // one place an old hash can be upgraded.
                if (hashedPassword != null && (hashedPassword.exnzj != this.config.hrvgs || hashedPassword.ccczz.Length != this.config.pxapn))
                {
                    Serilog.Log.Debug(v.am(18892), user.UserName, this.config.hrvgs);

                    // The new hash is set and then saved through UpdateUser. If validation fails
                    // there, the exception escapes even though the password matched.
                    SetPassword(user, password, this.config.hrvgs, this.config.pxapn);
                    UpdateUser(user);
                }
            }

            return true;
        }

        /// <summary>
        /// Hashes the password with the given algorithm and a new salt, and returns a tuple containing
        /// the salt in the first portion and the hashed password in the second.
        /// </summary>
        /// <param name="password">The password.</param>
        /// <param name="algorithm">The hashing algorithm used for hashing the password.</param>
        /// <param name="saltLength">The length of the salt.</param>
        /// <param name="saltOrder">The order in which the password and salt are combined.</param>
        /// <returns>A tuple in the form of <![CDATA[(Salt, HashedPassword)]]>.</returns>
        public static System.ValueTuple<byte[], byte[]> HashPassword(string password, Rebex.Security.Cryptography.HashingAlgorithmId algorithm, int saltLength, Rebex.SftpServer.Config.SaltOrder saltOrder)
        {
            // A fresh salt is made on every call, so hashing the same password twice gives
            // different results.
            var salt = okwij.togtl(saltLength);
            byte[] hashedPassword = ComputeHash(password, algorithm, salt, saltOrder);
            return (salt, hashedPassword);
        }

        /// <summary>
        /// Translates a password using the given algorithm into the byte[] and salt form, then
        /// sets the user account to those values
        /// </summary>
        /// <param name="user">User to be updated</param>
        /// <param name="password">password to set account to</param>
        /// <param name="algorithm">algorithm to use for translating the password into byte[]</param>
        /// <param name="saltLength">length of the salt</param>
        public static void SetPassword(UserAccount user, string password, Rebex.Security.Cryptography.HashingAlgorithmId algorithm, int saltLength)
        {
            // New hashes always use the default salt order, whatever order the old hash used. The
            // order is stored with the hash, so verification still combines the parts the same
            // way.
            SaltOrder saltOrder = default(SaltOrder);
            var (salt, hashedPassword) = HashPassword(password, algorithm, saltLength, saltOrder);
            user.HashedPassword = new vorqz(hashedPassword, algorithm, salt, saltOrder);
        }

        #endregion
        #region internals
        /// <summary>
        /// Hashes the provided password using the specified hashing algorithm and salt.
        /// </summary>
        /// <param name="password">The password to be hashed.</param>
        /// <param name="algorithm">The hashing algorithm to use.</param>
        /// <param name="salt">The salt to be used for hashing.</param>
        /// <param name="saltOrder">The order in which the password and salt should be combined.</param>
        /// <returns>The hashed password.</returns>
        /// <exception cref="ArgumentNullException">The <b>password</b> is <see langword="null"/>.</exception>
        /// <exception cref="ArgumentException">The <b>algorithm</b> is not specified.</exception>
        /// <remarks>
        /// This method uses the specified hashing algorithm to hash the password. 
        /// The password and salt are combined in the specified order before being hashed.
        /// </remarks>
        internal static byte[] ComputeHash(string password, Rebex.Security.Cryptography.HashingAlgorithmId algorithm, byte[] salt, Rebex.SftpServer.Config.SaltOrder saltOrder)
        {
            if (password == null) throw new ArgumentNullException(v.am(18952));
            // The default algorithm value means none was chosen and is refused instead of picking
            // one silently.
            if (algorithm == default(HashingAlgorithmId)) throw new ArgumentException(v.am(18941), v.am(18712));

            // Leading and trailing whitespace is trimmed before encoding. For example, " secret "
            // and "secret" give the same hash, so verification and hashing must both go through
            // this method.
            byte[] bytes = System.Text.Encoding.UTF8.GetBytes(password.Trim());

            var alg = new fpskv(algorithm).rdqfj();

            // A salt order outside the two cases adds neither password nor salt to the hash, so
            // the result depends on the algorithm alone.
            switch (saltOrder)
            {
                case Rebex.SftpServer.Config.SaltOrder.PasswordThenSalt:
                    alg.rwmrp(bytes, 0, bytes.Length);
                    alg.rwmrp(salt, 0, salt.Length);
                    break;
                case Rebex.SftpServer.Config.SaltOrder.SaltThenPassword:
                    alg.rwmrp(salt, 0, salt.Length);
                    alg.rwmrp(bytes, 0, bytes.Length);
                    break;
            }

            return alg.rflvd();
        }

        private readonly utroa store;
        private readonly Func<IValidator<UserAccount>> validatorFactory;
        private readonly tvjke config;
        #endregion
    }
}
