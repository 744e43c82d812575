/*
 * Combines quduj, ppuut and disposal, adding sgfmp, which takes an esqna.
 */
namespace sjqkt;

internal interface fxvyj : quduj, ppuut, System.IDisposable
{
	void sgfmp(esqna p0);
}
