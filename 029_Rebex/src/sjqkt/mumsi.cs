/*
 * Disposable with two bool methods; mzslu takes bytes and cnqta takes nothing.
 */
using Rebex.Security.Cryptography;

namespace sjqkt;

internal interface mumsi : System.IDisposable
{
	bool mzslu(cwyql<byte> p0);

	bool cnqta();
}
