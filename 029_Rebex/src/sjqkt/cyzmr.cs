/*
 * Groups operations over SshPublicKey, string and native-handle inputs, three of them returning
 * Task<pogqn>, together with an SspiAuthentication factory.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Rebex.Net;
using Rebex.Security.Authentication;
using Rebex.Security.Cryptography;

namespace sjqkt;

internal interface cyzmr
{
	Task ktbif();

	bool ezxng();

	Task<bool> ukpmy(SshPublicKey p0, string p1);

	mqsbz qrqxj();

	Task<pogqn> bgfat(SshPublicKey p0, byte[] p1, byte[] p2, string p3);

	Task<pogqn> oolwm(string p0);

	Task<pogqn> wewrv(System.IntPtr p0);

	xqjer wxphk();

	/// <summary>
	/// Besides returning the SspiAuthentication, uhfgs hands back an ObjectIdentifier through the
	/// out parameter p1.
	/// </summary>
	SspiAuthentication uhfgs(System.Collections.Generic.IEnumerable<ObjectIdentifier> p0, out ObjectIdentifier p1);

	Task<bool> huzyp(string p0, string p1);

	IEnumerable<string> rlyjc();
}
