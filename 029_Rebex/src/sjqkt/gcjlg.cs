/*
 * Disposable; ldusl returns bytes for an int, sowmp a uint, and dvefz maps one uint to another.
 */
namespace sjqkt;

internal interface gcjlg : System.IDisposable
{
	cwyql<byte> ldusl(int p0);

	uint sowmp();

	uint dvefz(uint p0);
}
