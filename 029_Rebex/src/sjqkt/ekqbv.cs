/*
 * Disposable; ayolm and cldnq both take jlxcr and ezusw, and cldnq also takes bytes.
 */
using Rebex.Security.Cryptography;

namespace sjqkt;

internal interface ekqbv : System.IDisposable
{
	bmxte ayolm(jlxcr p0, ezusw p1);

	bool cldnq(jlxcr p0, ezusw p1, cwyql<byte> p2);
}
