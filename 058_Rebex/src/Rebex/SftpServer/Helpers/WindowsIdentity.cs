using System;
using System.Diagnostics.CodeAnalysis;
using System.Security.Principal;
using DasMulli.Win32.ServiceUtils;
using Microsoft.Win32.SafeHandles;
using Rebex.SftpServer.Users;

namespace Rebex.SftpServer.Helpers
{
	public sealed class WindowsIdentity
	{
		private const string VirtualServiceSidPrefix = "S-1-5-80-";

		public static readonly SecurityIdentifier Everyone = new("S-1-1-0");

		public static WindowsIdentity LocalService
		{
			get => LocalServiceDefinition;
		}

		public static WindowsIdentity LocalServiceByName
		{
			get => _localServiceByName;
		}

		public string Name
		{
			get => _name;
		}

		public string? Domain
		{
			get => _domain;
		}

		public string QualifiedName
		{
			get => _qualifiedName;
		}

		public SecurityIdentifier Sid
		{
			get => _sid;
		}

		public bool IsVirtual
		{
			get => _virtual;
		}

		private static bool IsVirtualAccount(SecurityIdentifier sid)
		{
			// Everyone stands in for a name-only service account, so it counts as passwordless
			// along with the built-in service accounts and NT SERVICE SIDs.
			return sid == Everyone || sid.IsWellKnown(WellKnownSidType.LocalServiceSid)
									|| sid.IsWellKnown(WellKnownSidType.NetworkServiceSid)
									||
									sid.IsWellKnown(WellKnownSidType.LocalSystemSid) || sid.Value.StartsWith(VirtualServiceSidPrefix);
		}

		private WindowsIdentity(string fullname, SecurityIdentifier sid, bool passwordless)
		{
			_qualifiedName = fullname;
			_sid = sid;
			_virtual = passwordless;

			// Only the first backslash splits, so "DOM\a\b" gives domain "DOM" and name "a\b";
			// with none, Domain is null.
			var separatorIdx = fullname.IndexOf('\\');
			if (separatorIdx == -1)
			{
				_name = fullname;
				_domain = null;
			}
			else
			{
				_domain = fullname.Substring(0, separatorIdx);
				_name = fullname.Substring(separatorIdx + 1);
			}
		}


		private readonly string _name;
		private readonly string? _domain;
		private readonly string _qualifiedName;

		private readonly SecurityIdentifier _sid;
		private readonly bool _virtual;

		/// <summary>
		/// Gets a new definition of <see cref="WindowsIdentity"/> which represents the LocalService.
		/// </summary>
		private static readonly WindowsIdentity LocalServiceDefinition = GetByName("LocalService");

		/// <summary>
		/// Gets a passwordless definition of <see cref="WindowsIdentity"/> which is recognized by its name
		/// and carries the <see cref="Everyone"/> SID.
		/// </summary>
		private static readonly WindowsIdentity _localServiceByName = new("LOCALSERVICE",
			Everyone,
			true);

		private static readonly WindowsIdentity _current;

		/// <summary>
		/// Also runs during type initialization; a current token without a user SID fails every use
		/// of this type.
		/// </summary>
		static WindowsIdentity()
		{
			var current = System.Security.Principal.WindowsIdentity.GetCurrent();
			var currentSid = current.User;
			if (currentSid == null)
			{
				throw new InvalidOperationException("Failed to resolve Windows Identity of the current user.");
			}

			_current = new WindowsIdentity(current.Name, currentSid, IsVirtualAccount(currentSid));
		}

		/// <summary>
		/// Gets the identity of the current user.
		/// </summary>
		public static WindowsIdentity Current
		{
			get => _current;
		}

		/// <summary>
		/// Creates Win32ServiceCredentials based on the given service name and data in this type, without a password.
		/// </summary>
		/// <param name="serviceName">The name of the service.</param>
		public Win32ServiceCredentials GetWindowsCredentials(string serviceName)
		{
			return GetWindowsCredentials(serviceName, () => null);
		}

		/// <summary>
		/// Creates Win32ServiceCredentials based on the given service name and data in this type.
		/// </summary>
		/// <param name="serviceName">The name of the service.</param>
		/// <param name="passwordProvider">The password provider.</param>
		public Win32ServiceCredentials GetWindowsCredentials(string serviceName, Func<string?> passwordProvider)
		{
			if (IsVirtual)
			{
				// The Everyone SID marks an identity known only by name, so the account is built
				// from the service name instead of QualifiedName.
				if (Sid == Everyone)
				{
					// it is virtual, and can be resolved only via service NAME not by username
					return new Win32ServiceCredentials($"NT SERVICE\\{serviceName}", null);
				}

				if (Sid.IsWellKnown(WellKnownSidType.LocalSystemSid))
				{
					// can only be used directly
					return Win32ServiceCredentials.LocalSystem;
				}

				if (Sid.IsWellKnown(WellKnownSidType.NetworkServiceSid))
				{
					return Win32ServiceCredentials.NetworkService;
				}

				if (Sid.IsWellKnown(WellKnownSidType.LocalServiceSid))
				{
					// can only be used directly
					return Win32ServiceCredentials.LocalService;
				}

				// Other virtual accounts, such as NT SERVICE ones, take no password.
				return new Win32ServiceCredentials(QualifiedName, null);
			}

			// The provider is only called for non-virtual accounts, so it is never asked for a
			// password it does not need.
			return new Win32ServiceCredentials(QualifiedName, passwordProvider());
		}

		/// <summary>
		/// Translates account name into <see cref="WindowsIdentity"/> definition.
		/// </summary>
		/// <param name="accountName">Server account name e.g. "NT Authority\LocalService"</param>
		public static WindowsIdentity GetByName(string accountName)
		{
			if (!TryGetByName(accountName, out var def))
			{
				throw new ArgumentException($"The provided account name `{accountName}` is not resolvable.");
			}

			return def;
		}

		/// <summary>
		/// Tries to translate account name into ready to use windows identity definition.
		/// </summary>
		/// <param name="accountName">Server account name e.g. "NT Authority\LocalService"</param>
		/// <param name="identity">If translatable, the translated identity definition.</param>
		public static bool TryGetByName(string accountName, [NotNullWhen(true)] out WindowsIdentity? identity)
		{
			if (accountName == null)
			{
				throw new ArgumentNullException(nameof(accountName));
			}

			if (accountName.Length == 0)
			{
				throw new ArgumentException("Cannot be empty string", nameof(accountName));
			}

			// "Everyone" is normalized to its SID so both spellings reach the same branch.
			if (string.Equals(accountName, "Everyone", StringComparison.InvariantCultureIgnoreCase))
			{
				accountName = "S-1-1-0";
			}

			if (string.Equals(accountName, "S-1-1-0", StringComparison.InvariantCultureIgnoreCase))
			{
				identity = LocalServiceByName;
				return true;
			}

			if (accountName.StartsWith(@"NT SERVICE\"))
			{
				// Removes the whole prefix, so "NT SERVICE\x" becomes "x"
				// before translation.
				accountName = accountName.Substring(@"NT SERVICE\".Length);
			}

			var reference = new NTAccount(accountName);
			try
			{
				// Translating to a SID and back yields the canonical DOMAIN\name, which
				// QualifiedName and the logon caller comparison rely on.
				var sid = (SecurityIdentifier) reference.Translate(typeof(SecurityIdentifier));
				var account = (NTAccount) sid.Translate(typeof(NTAccount));
				identity = new WindowsIdentity(account.Value, sid, IsVirtualAccount(sid));
			}
			catch (IdentityNotMappedException)
			{
				identity = null;
				return false;
			}
			catch (SystemException)
			{
				identity = null;
				return false;
			}

			return true;
		}
	}
}
