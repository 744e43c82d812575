using System;
using System.Security.Principal;
using DasMulli.Win32.ServiceUtils;

namespace Rebex.SftpServer.Users
{
    /// <summary>
    /// An NTAccount or NTAccount-like object.
    /// </summary>
    public sealed class UserAccount
    {
        private UserAccount(string fullname, SecurityIdentifier sid)
        {
            Name = fullname;
            SecurityIdentifier = sid;
            // Only LocalSystem, LocalService and NetworkService count as well known; other
            // well-known SIDs do not.
            IsWellKnown = sid.IsWellKnown(WellKnownSidType.LocalServiceSid) || sid.IsWellKnown(WellKnownSidType.NetworkServiceSid) || sid.IsWellKnown(WellKnownSidType.LocalSystemSid);
            int index = fullname.IndexOf('\\');
            // A name without a backslash has no domain, leaving Domain null despite its
            // non-nullable type.
            if (index == -1)
            {
                Username = fullname;
                Domain = null!;
            }
            else
            {
                Domain = fullname.Substring(0, index);
                // Splits at the first backslash only, e.g. "NT AUTHORITY\SYSTEM" gives domain "NT
                // AUTHORITY" and user "SYSTEM".
                Username = fullname.Substring(index + 1);
            }
        }

        /// <summary>
        /// Gets the account that represents the LocalSystem account.
        /// </summary>
        public static UserAccount Local => _Local;

        /// <summary>
        /// Gets the username.
        /// </summary>
        public string Username { get; }

        /// <summary>
        /// Gets the domain name.
        /// </summary>
        public string Domain { get; }

        /// <summary>
        /// Gets the username and domain name.
        /// </summary>
        public string Name { get; }

        /// <summary>
        /// Gets the uique identifier.
        /// </summary>
        public SecurityIdentifier SecurityIdentifier { get; }

        /// <summary>
        /// Gets whether this is a well-known account, like the LocalSystem account.
        /// </summary>
        public bool IsWellKnown { get; }

        /// <summary>
        /// A shared instance representing the current user account.
        /// </summary>
        public static UserAccount Current => _Current;

        /// <summary>
        /// Returns the credentials for the service login.
        /// </summary>
        public Win32ServiceCredentials GetServiceCredentials() => GetServiceCredentials(() => null);

        /// <summary>
        /// Returns the credentials for the service login.
        /// </summary>
        public Win32ServiceCredentials GetServiceCredentials(Func<string?> passwordProvider)
        {
            // check for well-known accounts
            if (IsWellKnown)
            {
                // Built-in service accounts map to the service manager's predefined credentials,
                // which need no password.
                if (SecurityIdentifier.IsWellKnown(WellKnownSidType.LocalSystemSid))
                    return Win32ServiceCredentials.LocalSystem;
                if (SecurityIdentifier.IsWellKnown(WellKnownSidType.NetworkServiceSid))
                    return Win32ServiceCredentials.NetworkService;
                if (SecurityIdentifier.IsWellKnown(WellKnownSidType.LocalServiceSid))
                    return Win32ServiceCredentials.LocalService;
            }

            // otherwise use the account name with the provided password
            return new Win32ServiceCredentials(Name, passwordProvider());
        }

        /// <summary>
        /// Creates an object representing this user account.
        /// </summary>
        /// <param name="name">The NT user account.</param>
        public static UserAccount Parse(string? name) => TryParse(name, out var result) ? result! : throw new ArgumentException($"Unable to translate '{name}' to a user account.");

        /// <summary>
        /// Attempts to create an object representing a user account.
        /// </summary>
        /// <param name="name">The NT user account.</param>
        /// <param name="result">The resulting user account, if found; otherwise <c>null</c>.</param>
        public static bool TryParse(string? name, out UserAccount? result)
        {
            // Null and empty names throw rather than returning false, unlike names that cannot be
            // resolved.
            if (name is null)
                throw new ArgumentNullException(nameof(name));
            if (name.Length == 0)
                throw new ArgumentException(ExceptionMessages.EmptyString, nameof(name));
            // The case-insensitive alias "localsystem" is mapped to the account name that Windows
            // can translate.
            if (name.ToLowerInvariant() == "localsystem")
                name = "nt authority\\system";
            if (name.StartsWith("filter:"))
                name = name.Substring("filter:".Length);

            // Translating to a SID and back normalizes the name to the casing and domain form
            // Windows reports.
            var username = new NTAccount(name);
            try
            {
                var translatedSid = (SecurityIdentifier)username.Translate(typeof(SecurityIdentifier));
                var translatedName = (NTAccount)translatedSid.Translate(typeof(NTAccount));
                result = new UserAccount(translatedName.Value, translatedSid);
                return true;
            }
            catch (IdentityNotMappedException)
            {
                result = null;
                return false;
            }
            catch (SystemException)
            {
                result = null;
                return false;
            }
        }

        /// <summary>
        /// Resolved once at type initialization; a translation failure here makes the type
        /// unusable.
        /// </summary>
        private static readonly UserAccount _Local = Parse("nt authority\\system");
        /// <summary>
        /// The current account is built directly from the process identity, skipping name
        /// translation.
        /// </summary>
        private static readonly UserAccount _Current = new UserAccount(WindowsIdentity.GetCurrent().Name, WindowsIdentity.GetCurrent().User!);
    }
}
