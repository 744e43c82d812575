/*
 * Combines qqwkd, ppuut and disposal, adding bdrvk, which takes a uhnqz.
 */
namespace sjqkt;

internal interface lgxsd : qqwkd, ppuut, System.IDisposable
{
	void bdrvk(uhnqz p0);
}
