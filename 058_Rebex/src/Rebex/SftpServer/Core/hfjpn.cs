/*
 * Manages user accounts with salted password hashes, checks Windows credentials, resolves Windows
 * account names and runs a child process attached to a pseudo console. UserManager validates
 * users, stores them in a UserStore, and creates, checks and upgrades hashes: ApplyPasswordHash
 * draws a fresh salt through CreatePasswordHash, which hashes with ComputePasswordHash.
 * VerifyPassword may rehash and persist through UserUpdate's path in UpdateUser when the settings
 * have changed. WindowsAccount builds its LocalSystem, VirtualService and Current instances once
 * in its static constructor, so an exception there makes the type unusable. PseudoConsoleProcess
 * ties the pseudo console's lifetime to its child process, and process exit, waiting and disposal
 * each dispose the console.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.IO.Pipes;
using System.Runtime.InteropServices;
using System.Security.Principal;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

using DasMulli.Win32.ServiceUtils;
using FluentValidation;
using FluentValidation.Results;
using Microsoft.Win32.SafeHandles;
using Rebex.Security.Cryptography;
using Rebex.SftpServer.Config;
using Rebex.SftpServer.Users;
using Serilog;
using Spectre.Console;

namespace Rebex.SftpServer.Core
{
    /// <summary>
    /// Adds, updates, finds and deletes users through the store, validating with a FluentValidation
    /// validator and hashing passwords according to passwordSettings.
    /// </summary>
    public class UserManager
    {
        private readonly UserStore userStore;

        /// <summary>
        /// The factory is invoked on every AddUser and UpdateUser call, so each validation gets the
        /// validator the factory returns at that moment.
        /// </summary>
        private readonly Func<IValidator<User>> validatorFactory;

        /// <summary>
        /// Unlike the other two dependencies this one is not null-checked here, so a null value
        /// surfaces only when SetPassword or VerifyPassword reads it.
        /// </summary>
        private readonly PasswordHashingSettings passwordSettings;

        public UserManager(Func<IValidator<User>> validatorFactory, PasswordHashingSettings passwordSettings, UserStore userStore)
        {
            this.passwordSettings = passwordSettings;
            this.validatorFactory = validatorFactory ?? throw new ArgumentNullException(af.av(15785));
            this.userStore = userStore ?? throw new ArgumentNullException(af.av(15803));
        }

        public User this[string username] => userStore[username];

        public void AddUser(User user)
        {
            // Trimming happens before validation and the duplicate check and changes the caller's
            // object, so " bob " is stored and compared as "bob".
            user.Name = user.Name.Trim();
            // ThrowOnFailures makes any rule failure in the Create rule set throw a
            // ValidationException, so nothing below runs for an invalid user.
            validatorFactory().Validate(user, options => options.ThrowOnFailures().IncludeRuleSets(UserRuleSets.Create));
            // The pre-check gives the usual duplicate error; the catch below also covers a user
            // inserted between this check and the insert.
            if (userStore.Contains(user.Name))
            {
                throw CreateDuplicateUserException(user);
            }
            try
            {
                userStore.Insert(user);
                Log.Information(af.av(15757), user.Name);
            }
            catch (UserStoreException)
            {
                // Any UserStoreException from the insert is reported as a duplicate name, whatever
                // its cause, and the success log line is skipped.
                throw CreateDuplicateUserException(user);
            }
        }

        public IReadOnlyCollection<User> GetUsers()
        {
            return userStore.GetAll();
        }

        public bool UserExists(string name)
        {
            return userStore.Contains(name);
        }

        /// <summary>
        /// Only replaces PasswordHash on the in-memory user; the caller must call UpdateUser or
        /// AddUser to persist it.
        /// </summary>
        public void SetPassword(User user, string password)
        {
            ApplyPasswordHash(user, password, passwordSettings.HashingAlgorithm, passwordSettings.SaltLength);
        }

        public bool TryGetUser(string name, [NotNullWhen(true)] out User user)
        {
            return userStore.TryGet(name, out user);
        }

        public bool DeleteUser(string name)
        {
            return userStore.Delete(name);
        }

        public void UpdateUser(User user)
        {
            // Validates with the Update rule set; unlike AddUser, the name is not trimmed here.
            validatorFactory().Validate(user, options => options.ThrowOnFailures().IncludeRuleSets(UserRuleSets.Update));
            userStore.Update(user);
        }

        /// <summary>
        /// Returns false without side effects on a wrong password. On success, if hash upgrading is
        /// on, a stored hash whose algorithm or salt length differs from the settings is recomputed
        /// while the plain password is at hand. For example, a 16-byte salt with SaltLength 32 gets
        /// a new 32-byte salt and hash, then is saved. Because UpdateUser validates and stores, a
        /// correct password can still end in an exception.
        /// </summary>
        public bool VerifyPassword(User user, string password)
        {
            if (!User.CheckPassword(user, password))
            {
                return false;
            }
            if (passwordSettings.UpgradeHashes)
            {
                PasswordHash hash = user.PasswordHash;
                // A null stored hash is left alone; only an existing hash made with other settings
                // is replaced.
                if (hash != null && (hash.Algorithm != passwordSettings.HashingAlgorithm || hash.Salt.Length != passwordSettings.SaltLength))
                {
                    Log.Debug(af.av(15770), user.Name, passwordSettings.HashingAlgorithm);
                    ApplyPasswordHash(user, password, passwordSettings.HashingAlgorithm, passwordSettings.SaltLength);
                    UpdateUser(user);
                }
            }
            return true;
        }

        /// <summary>
        /// Returns the tuple as (salt, hash). The salt is random on every call, so hashing the same
        /// password twice gives different pairs.
        /// </summary>
        public static (byte[], byte[]) CreatePasswordHash(string password, HashingAlgorithmId algorithm, int saltLength, SaltOrder saltOrder)
        {
            byte[] salt = SecureRandom.GetBytes(saltLength);
            byte[] hash = ComputePasswordHash(password, algorithm, salt, saltOrder);
            return (salt, hash);
        }

        /// <summary>
        /// Rejects null and empty passwords, then writes a new hash that always uses
        /// SaltThenPassword ordering and the given algorithm and salt length.
        /// </summary>
        public static void ApplyPasswordHash(User user, string password, HashingAlgorithmId algorithm, int saltLength)
        {
            ArgumentNullException.ThrowIfNull(password, af.av(15816));
            if (password == "")
            {
                throw new ArgumentException(af.av(581), af.av(15816));
            }
            SaltOrder saltOrder = SaltOrder.SaltThenPassword;
            (byte[] salt, byte[] hash) = CreatePasswordHash(password, algorithm, saltLength, saltOrder);
            user.PasswordHash = new PasswordHash(hash, algorithm, salt, saltOrder);
        }

        internal static byte[] ComputePasswordHash(string password, HashingAlgorithmId algorithm, byte[] salt, SaltOrder saltOrder)
        {
            if (password == null)
            {
                throw new ArgumentNullException(af.av(15816));
            }
            // The default HashingAlgorithmId value is rejected, so callers must name an algorithm
            // explicitly.
            if (algorithm == default)
            {
                throw new ArgumentException(af.av(559), af.av(560));
            }
            // The password is trimmed before UTF-8 encoding, so "secret " and "secret" produce the
            // same hash; creating and checking both go through here, so they agree.
            byte[] bytes = Encoding.UTF8.GetBytes(password.Trim());
            IHashFunction hashFunction = new HashAlgorithmFactory(algorithm).CreateHash();
            // The order decides the hashed input: with salt S and password bytes P,
            // SaltThenPassword hashes S followed by P, and PasswordThenSalt hashes P followed by
            // S. Existing hashes must be checked with the order they were stored with.
            switch (saltOrder)
            {
                case SaltOrder.PasswordThenSalt:
                    hashFunction.Update(bytes, 0, bytes.Length);
                    hashFunction.Update(salt, 0, salt.Length);
                    break;
                case SaltOrder.SaltThenPassword:
                    hashFunction.Update(salt, 0, salt.Length);
                    hashFunction.Update(bytes, 0, bytes.Length);
                    break;
            }
            return hashFunction.Finish();
        }

        /// <summary>
        /// Wraps a single ValidationFailure carrying the user name. EscapeMarkup keeps brackets in
        /// the name from being read as Spectre.Console markup when the message is rendered.
        /// </summary>
        private static ValidationException CreateDuplicateUserException(User user)
        {
            ValidationException inner = new ValidationException(new ValidationFailure[]
            {
                new ValidationFailure(af.av(541), af.av(532), user.Name)
            });
            return ExceptionHelper.WithMessage(inner, af.av(9402) + user.Name.EscapeMarkup() + af.av(736));
        }
    }

    /// <summary>
    /// Checks Windows credentials with LogonUser and can hand back the resulting access token.
    /// </summary>
    public static class WindowsLogon
    {
        /// <summary>
        /// Win32 LOGON32_LOGON_INTERACTIVE.
        /// </summary>
        private const int LogonInteractive = 2;

        /// <summary>
        /// Win32 LOGON32_LOGON_NETWORK.
        /// </summary>
        private const int LogonNetwork = 8;

        /// <summary>
        /// Only the boolean matters here: any token produced is disposed at once.
        /// </summary>
        public static bool ValidateCredentials(WindowsAccount account, string password, PasswordAuthMode mode)
        {
            bool result = TryLogon(account, password, mode, out SafeAccessTokenHandle token);
            if (token != null)
            {
                token.Dispose();
            }
            return result;
        }

        /// <summary>
        /// Only the two Windows password modes are accepted; any other mode throws. On success the
        /// caller owns the returned token and must dispose it.
        /// </summary>
        public static bool TryLogon(WindowsAccount account, string password, PasswordAuthMode mode, out SafeAccessTokenHandle token)
        {
            int logonType;
            switch (mode)
            {
                case PasswordAuthMode.WindowsInteractive:
                    logonType = LogonInteractive;
                    break;
                case PasswordAuthMode.WindowsNetwork:
                    logonType = LogonNetwork;
                    break;
                default:
                    throw new ArgumentException(af.av(717) + mode + af.av(10094));
            }
            // Provider 0 selects the default logon provider.
            if (!NativeMethods.Advapi32.LogonUser(account.UserName, account.Domain, password, logonType, 0, out IntPtr handle))
            {
                NativeMethods.Win32Error error = (NativeMethods.Win32Error)Marshal.GetLastWin32Error();
                switch (error)
                {
                    // A wrong password or an account restriction is a normal rejection and gives
                    // false with a null token. Every other error throws a Win32Exception.
                    case NativeMethods.Win32Error.LogonFailure:
                    case NativeMethods.Win32Error.AccountRestriction:
                        token = null;
                        return false;
                    default:
                        throw new Win32Exception((int)error);
                }
            }
            // When the account is the one the process already runs as, the handle is closed and
            // success is returned with a null token, so callers must accept a null token on
            // success.
            if (WindowsIdentity.GetCurrent().Name == account.FullName)
            {
                NativeMethods.Kernel32.CloseHandle(handle);
                token = null;
                return true;
            }
            token = new SafeAccessTokenHandle(handle);
            return true;
        }
    }

    /// <summary>
    /// Immutable description of a Windows account: its full name split into domain and user name,
    /// its SID and whether it counts as a service account.
    /// </summary>
    public sealed class WindowsAccount
    {
        private const string ServiceSidPrefix = "S-1-5-80-";

        public static readonly SecurityIdentifier VirtualServiceSid = new SecurityIdentifier(af.av(728));

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static readonly WindowsAccount localSystem;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static readonly WindowsAccount virtualService;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string userName;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string domain;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string fullName;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly SecurityIdentifier sid;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly bool isServiceAccount;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static readonly WindowsAccount current;

        public static WindowsAccount LocalSystem => localSystem;

        public static WindowsAccount VirtualService => virtualService;

        public string UserName => userName;

        public string Domain => domain;

        public string FullName => fullName;

        public SecurityIdentifier Sid => sid;

        public bool IsServiceAccount => isServiceAccount;

        /// <summary>
        /// A SID counts as a service account if it is the virtual service SID, a well-known local
        /// service, network service or local system SID, or its string form starts with the given
        /// prefix.
        /// </summary>
        private static bool IsServiceSid(SecurityIdentifier sid)
        {
            return sid == VirtualServiceSid || sid.IsWellKnown(WellKnownSidType.LocalServiceSid) || sid.IsWellKnown(WellKnownSidType.NetworkServiceSid) || sid.IsWellKnown(WellKnownSidType.LocalSystemSid) || sid.Value.StartsWith(af.av(641));
        }

        public static WindowsAccount Current => current;

        /// <summary>
        /// Resolves LocalSystem by name and captures the identity the process runs under. Any
        /// exception here surfaces as a TypeInitializationException on first use of the type.
        /// </summary>
        static WindowsAccount()
        {
            localSystem = FromName(af.av(9430));
            virtualService = new WindowsAccount(af.av(685), VirtualServiceSid, true);
            WindowsIdentity identity = WindowsIdentity.GetCurrent();
            SecurityIdentifier user = identity.User;
            if (user == null)
            {
                throw new InvalidOperationException(af.av(678));
            }
            current = new WindowsAccount(identity.Name, user, IsServiceSid(user));
        }

        private WindowsAccount(string fullName, SecurityIdentifier sid, bool isServiceAccount)
        {
            this.fullName = fullName;
            this.sid = sid;
            this.isServiceAccount = isServiceAccount;
            int index = fullName.IndexOf('\\');
            if (index == -1)
            {
                userName = fullName;
                domain = null;
                return;
            }
            domain = fullName.Substring(0, index);
            userName = fullName.Substring(index + 1);
        }

        public Win32ServiceCredentials GetServiceCredentials(string serviceName)
        {
            // Without a password provider, a regular account gets a null password.
            return GetServiceCredentials(serviceName, () => null);
        }

        /// <summary>
        /// A regular account uses its full name and the password from the provider, which is
        /// invoked only in that case. A virtual service account gets a name built from a prefix and
        /// serviceName. The three well-known SIDs map to predefined credentials, and any other
        /// service SID uses its full name with no password.
        /// </summary>
        public Win32ServiceCredentials GetServiceCredentials(string serviceName, Func<string> passwordProvider)
        {
            if (!IsServiceAccount)
            {
                return new Win32ServiceCredentials(FullName, passwordProvider());
            }
            if (Sid == VirtualServiceSid)
            {
                return new Win32ServiceCredentials(af.av(667) + serviceName, null);
            }
            if (Sid.IsWellKnown(WellKnownSidType.LocalSystemSid))
            {
                return Win32ServiceCredentials.LocalSystem;
            }
            if (Sid.IsWellKnown(WellKnownSidType.NetworkServiceSid))
            {
                return Win32ServiceCredentials.NetworkService;
            }
            if (Sid.IsWellKnown(WellKnownSidType.LocalServiceSid))
            {
                return Win32ServiceCredentials.LocalService;
            }
            return new Win32ServiceCredentials(FullName, null);
        }

        public static WindowsAccount FromName(string name)
        {
            if (!TryFromName(name, out WindowsAccount account))
            {
                throw new ArgumentException(af.av(879) + name + af.av(887));
            }
            return account;
        }

        /// <summary>
        /// Null and empty names throw instead of returning false. An alias is replaced, the virtual
        /// service name returns the shared instance, and other names are translated to a SID and
        /// back. The round trip gives the system's spelling of the name as FullName.
        /// </summary>
        public static bool TryFromName(string name, [NotNullWhen(true)] out WindowsAccount account)
        {
            if (name == null)
            {
                throw new ArgumentNullException(af.av(880));
            }
            if (name.Length == 0)
            {
                throw new ArgumentException(af.av(843), af.av(880));
            }
            if (string.Equals(name, af.av(813), StringComparison.InvariantCultureIgnoreCase))
            {
                name = af.av(9430);
            }
            if (string.Equals(name, af.av(685), StringComparison.InvariantCultureIgnoreCase))
            {
                account = VirtualService;
                return true;
            }
            // A matching prefix is removed by cutting the first two characters before translation.
            if (name.StartsWith(af.av(801)))
            {
                name = name.Substring(2);
            }
            NTAccount ntAccount = new NTAccount(name);
            try
            {
                SecurityIdentifier securityIdentifier = (SecurityIdentifier)ntAccount.Translate(typeof(SecurityIdentifier));
                NTAccount resolvedAccount = (NTAccount)securityIdentifier.Translate(typeof(NTAccount));
                account = new WindowsAccount(resolvedAccount.Value, securityIdentifier, IsServiceSid(securityIdentifier));
                return true;
            }
            catch (IdentityNotMappedException)
            {
                account = null;
                return false;
            }
            catch (SystemException)
            {
                account = null;
                return false;
            }
        }
    }

    /// <summary>
    /// Runs a child process whose console is a pseudo console. The caller writes keystrokes to
    /// Input and reads terminal output from Output.
    /// </summary>
    public sealed class PseudoConsoleProcess : IChildProcess, IResizableTerminal, IDisposable
    {
        private readonly PseudoConsole pseudoConsole;

        /// <summary>
        /// Set to 1 with Interlocked.Exchange so cleanup runs once even if Dispose is called
        /// concurrently.
        /// </summary>
        private int disposed;

        private readonly ChildProcess process;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly PipeStream input;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly PipeStream output;

        public ProcessExitCode? ExitCode => process.ExitCode;

        public PipeStream Input => input;

        public PipeStream Output => output;

        private PseudoConsoleProcess(PseudoConsole pseudoConsole, ChildProcess process, PipeStream input, PipeStream output)
        {
            this.pseudoConsole = pseudoConsole;
            this.process = process;
            this.input = input;
            this.output = output;
        }

        /// <summary>
        /// Options, FileName and Account are required. A preset AccessToken is not supported and
        /// throws.
        /// </summary>
        public static PseudoConsoleProcess Start(ProcessSpawnOptions options)
        {
            if (options == null)
            {
                throw new ArgumentNullException(af.av(802));
            }
            if (options.FileName == null)
            {
                throw new ArgumentNullException(af.av(823));
            }
            if (options.Account == null)
            {
                throw new ArgumentNullException(af.av(783));
            }
            if (options.AccessToken != null)
            {
                throw new NotSupportedException(af.av(770));
            }
            // Two pipes with 524288-byte (512 KiB) buffers. The pseudo console reads inputRead and
            // writes outputWrite, while this object keeps inputWrite as Input and outputRead as
            // Output.
            NativePipe.Create(out SafePipeHandle outputRead, out SafePipeHandle outputWrite, 524288);
            NativePipe.Create(out SafePipeHandle inputRead, out SafePipeHandle inputWrite, 524288);
            PipeStream inputStream = new AnonymousPipeClientStream(PipeDirection.Out, inputWrite);
            PipeStream outputStream = new AnonymousPipeClientStream(PipeDirection.In, outputRead);
            PseudoConsole pseudoConsole = new PseudoConsole(options.Columns, options.Rows, inputRead, outputWrite);
            ProcessStartOptions startOptions = new ProcessStartOptions(options.FileName)
            {
                Arguments = options.Arguments,
                PseudoConsoleHandle = pseudoConsole.Handle,
                Exited = exitCode =>
                {
                    pseudoConsole.Dispose();
                    options.Exited?.Invoke(exitCode);
                },
                EnvironmentVariables = options.EnvironmentVariables
            };
            ChildProcess process = ChildProcess.Start(startOptions, true, null);
            return new PseudoConsoleProcess(pseudoConsole, process, inputStream, outputStream);
        }

        /// <summary>
        /// Disposes the pseudo console after the process exits. Together with the exit callback and
        /// Dispose, the console can be disposed more than once along these paths.
        /// </summary>
        public async Task<ProcessExitCode> WaitForExitAsync()
        {
            ProcessExitCode exitCode = await process.WaitForExitAsync().ConfigureAwait(false);
            pseudoConsole.Dispose();
            return exitCode;
        }

        public void Resize(short columns, short rows)
        {
            pseudoConsole.Resize(columns, rows);
        }

        /// <summary>
        /// Kills the process only if it has no exit code yet, then releases the process and the
        /// pseudo console.
        /// </summary>
        public void Dispose()
        {
            if (Interlocked.Exchange(ref disposed, 1) == 0)
            {
                if (!process.ExitCode.HasValue)
                {
                    process.Kill();
                }
                process.Dispose();
                pseudoConsole.Dispose();
            }
        }
    }
}
