/*
 * Decides whether the credential types a user presented meet that user's password and public-key
 * modes, handing construction to the base policy.
 */
using Brtxvi;
using Rebex.SftpServer.Users;
using akhre = Rebex.SftpServer.Users.AuthenticationMode;
using xCS = Rebex.SftpServer.Users.CredentialType;

namespace blqzs;

[ekjsd(SftpServer2vk.SftpServerLu.Standard)]
[haytg(SftpServer2vk.SftpServerLu.Pro)]
public class StandardAuthenticationPolicy : vujkr
{
	public StandardAuthenticationPolicy(umnfx options, eeanm users, xhfvo events) : base(options, users, events) { }

	protected override bool nexxy(bupov user, xCS credentials)
	{
		var password = credentials.HasFlag(xCS.Password);

		// A required password must have been supplied.
		if (user.lchur == akhre.Required && !password)
			return false;

		var publicKey = credentials.HasFlag(xCS.PublicKey);

		// A required public key must have been supplied.
		if (user.svjuq == akhre.Required && !publicKey)
			return false;

		// After the Required checks, any supplied credential whose mode is not Inherited is
		// enough: a password whose mode is Required returns true here.
		if (password && user.lchur != akhre.Inherited)
			return true;

		if (publicKey && user.svjuq != akhre.Inherited)
			return true;

		// No credentials, or only ones whose mode is Inherited, are rejected.
		return false;
	}
}
