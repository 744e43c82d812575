// Written from its callers (053's Pop3 and 013's Imap GSSAPI logins): the parameters of a GSSAPI (SSPI) login.
namespace Rebex.Net
{
	/// <summary>
	/// What a GSSAPI login hands to the SSPI context: the package, the target (service principal), user, password, domain.
	/// </summary>
	public class GssApiProvider
	{
		private readonly object[] _parameters;

		private GssApiProvider(params object[] parameters)
		{
			_parameters = parameters;
		}

		/// <summary>A provider of the SSPI <paramref name="package"/> (Negotiate, Kerberos, NTLM).</summary>
		public static GssApiProvider GetSspiProvider(string package, string targetName, string userName, string password, string domain)
		{
			return new GssApiProvider(package, targetName, userName, password, domain);
		}

		/// <summary>Parameter 0: package, 1: target, 2: user, 3: password, 4: domain.</summary>
		internal object GetParameter(int index)
		{
			return _parameters[index];
		}
	}
}
