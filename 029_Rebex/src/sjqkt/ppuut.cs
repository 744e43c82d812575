/*
 * Disposable; exposes an nwkqz and two byte cwyql properties, and sgjqn returns a wrmcd.
 */
namespace sjqkt;

internal interface ppuut : System.IDisposable
{
	nwkqz iuldp { get; }

	wrmcd sgjqn();

	cwyql<byte> bgirp { get; }

	cwyql<byte> naarz { get; }
}
