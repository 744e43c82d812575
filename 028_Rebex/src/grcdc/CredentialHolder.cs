/*
 * Builds one svwcl credential from a user name and password at construction and hands back that
 * same object.
 */
namespace grcdc
{
	internal class CredentialHolder
	{
		private svwcl credential;

		public svwcl GetCredential()
		{
			return credential;
		}

		public CredentialHolder(string userName, string password)
		{
			credential = new svwcl(userName, wltdd.Password, gcrup.Any, password, svcrg.Ssh, null, null, null);
		}
	}
}
