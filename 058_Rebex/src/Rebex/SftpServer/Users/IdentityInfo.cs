using System;
using System.Security.Principal;

using DasMulli.Win32.ServiceUtils;

namespace Rebex.SftpServer.Users
{
	/// <summary>
	/// Stores information about a Windows account identity.
	/// </summary>
	public sealed class IdentityInfo
	{
		#region NETBIOS Name

		private IdentityInfo(String fullName, SecurityIdentifier sid)
		{
			FullName = fullName;
			Sid = sid;
			// Marks LocalService, NetworkService and LocalSystem so that service credentials can
			// map them to their built-in forms.
			UserNameIndicatesWellKnownIdentity = sid.IsWellKnown(WellKnownSidType.LocalServiceSid)
				|| sid.IsWellKnown(WellKnownSidType.NetworkServiceSid)
				|| sid.IsWellKnown(WellKnownSidType.LocalSystemSid);

			var domain_name_delim_index = fullName.IndexOf('\\');
			if (domain_name_delim_index == -1)
			{
				UserName = fullName;
				DomainName = null;
				return;
			}

			DomainName = fullName.Substring(0, domain_name_delim_index);
			UserName = fullName.Substring(domain_name_delim_index + 1);
		}

		/// <summary>
		/// Authenticating user's name.
		/// </summary>
		public String UserName { get; }

		/// <summary>
		/// Authentication domain's name, <c>null</c> if the account name has no domain part.
		/// </summary>
		public String DomainName { get; }

		/// <summary>
		/// Full account name, including the domain part.
		/// </summary>
		public String FullName { get; }

		/// <summary>
		/// Security identifier of the account.
		/// </summary>
		public SecurityIdentifier Sid { get; }

		/// <summary>
		/// <c>true</c> if the object denotes a well-known service identity (LocalSystem, LocalService or NetworkService).
		/// </summary>
		public Boolean UserNameIndicatesWellKnownIdentity { get; }

		#endregion

		#region Retrievals

		/// <summary>
		/// Runs with a null password, which fits the well-known identities.
		/// </summary>
		public Win32ServiceCredentials RetrieveServiceCredentials() => RetrieveServiceCredentials(() => null);

		public Win32ServiceCredentials RetrieveServiceCredentials(Func<String> obtainPassword)
		{
			// The well-known accounts map to built-in credentials and need no password, so
			// obtainPassword is only called for other accounts.
			if (UserNameIndicatesWellKnownIdentity)
			{
				if (Sid.IsWellKnown(System.Security.Principal
					   .WellKnownSidType.LocalSystemSid))
					return Win32ServiceCredentials.LocalSystem;

				if (Sid.IsWellKnown(System.Security.Principal
					   .WellKnownSidType.NetworkServiceSid))
					return Win32ServiceCredentials.NetworkService;

				if (Sid.IsWellKnown(System.Security.Principal
					    .WellKnownSidType.LocalServiceSid))
					return Win32ServiceCredentials.LocalService;
			}

			return new Win32ServiceCredentials(FullName, obtainPassword());
		}

		/// <exception cref="ArgumentException">The identity was not found.</exception>
		public static IdentityInfo Retrieve(String name)
		{
			if (TryRetrieve(name, out var identityInfo)) return identityInfo;
			throw new ArgumentException($"Identity \"{name}\" not found / not accessible by Windows.");
		}

		/// <summary>
		/// Null or empty names throw; an account that cannot be resolved returns false.
		/// </summary>
		public static Boolean TryRetrieve(String name, out IdentityInfo identityInfo)
		{
			if (name == null)
				throw new ArgumentNullException(nameof(name));
			if (name.Length == 0)
				throw new ArgumentException("Username can not be empty", nameof(name));

			// A lone "." stands for the BUILTIN domain, and a ".\" prefix is dropped before the
			// name is resolved.
			if (name.ToLowerInvariant() == ".")
				name = "BUILTIN";
			if (name.StartsWith(@".\"))
				name = name.Substring(2);

			var account = new NTAccount(name);
			try
			{
				// The round trip through the SID turns the input into the canonical account name
				// Windows stores.
				var sid = (SecurityIdentifier)account.Translate(typeof(SecurityIdentifier));
				var ntAccount = (NTAccount)sid.Translate(typeof(NTAccount));
				identityInfo = new IdentityInfo(ntAccount.Value, sid);
				return true;
			}
			catch (IdentityNotMappedException)
			{
				identityInfo = null;
				return false;
			}
			catch (SystemException)
			{
				identityInfo = null;
				return false;
			}
		}

		#endregion
	}
}
