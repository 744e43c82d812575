/*
 * Owner contract for rlhrg, which checks bjsgc, logs via gvrqo, then raises kswbc.
 */
namespace oflwg;

using Rebex.Net;

internal interface rwxnt
{
	void kswbc(TlsClientHelloReceivedEventArgs p0);

	bool bjsgc { get; }

	ezhml gvrqo { get; }
}
